/*
 * Describes one WinEra migration source for the Hercules target as a single flat read of
 * PL_CompositionDocuments. Columns prefixed HECENL get captions prefixed with the central-line
 * caption, and the other HE columns use the plain shared caption. The attribute registers the
 * class by name, GetStatement supplies the query, Init sets the entity name and description, and
 * SetColumnCaptions maps column names to display captions. Each override calls its base first, so
 * the base setup is in place before these values are assigned or these entries added.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base.Attributes;
using Poseidon.Libs.Base.Enums;
using Poseidon.Libs.Db.Base;
using Poseidon.Libs.Db.Interfaces;
using Poseidon.Libs.Db.Models;
using Poseidon.Libs.Db.Services.Interfaces;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers the class as a migration item for the Hercules target and the WinEra system type,
    /// under a string equal to the class name, so keep the two in step if either is renamed.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCompositionDocuments")]
    public class sedfCompositionDocuments : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Returns a fixed query with no WHERE or ORDER BY, so every row of the table is read, in
        /// whatever order the server returns them.
        /// </summary>
        override protected string GetStatement()
        {
            // Columns are selected by their source names with no aliases, so the result columns
            // carry exactly these names, and these are the keys SetColumnCaptions uses;
            // header-style columns come first, then the line-level HELINENUM and HECENL columns.
            return @"SELECT HEMIGRKEY
      ,HECMBRID
      ,HECBWHID
      ,HEDCSRID
      ,HEOFFICIALDATE
      ,HEENTRYDATE
      ,HEJUSTIFICATION
      ,HEJUSTIFICATION2
      ,HEREMARKS
      ,HEISOFFICIAL
      ,HECMPSID
      ,HEAQTY
      ,HEBQTY
      ,HEINVENTORYATTRIBUTE1
      ,HEINVENTORYATTRIBUTE2
      ,HEINVENTORYATTRIBUTE3
      ,HEUSERDEFTEXT01
      ,HEUSERDEFTEXT02
      ,HEUSERDEFTEXT03
      ,HEUSERDEFTEXT04
      ,HEUSERDEFTEXT05
      ,HEUSERDEFNUM01
      ,HEUSERDEFNUM02
      ,HEUSERDEFNUM03
      ,HEUSERDEFNUM04
      ,HEUSERDEFNUM05
      ,HEUSERDEFDATE01
      ,HEUSERDEFDATE02
      ,HEUSERDEFDATE03
      ,HEUSERDEFDATE04
      ,HEUSERDEFDATE05
      ,HEUSERDEFARRAY01CODE
      ,HEUSERDEFARRAY02CODE
      ,HEUSERDEFARRAY03CODE
      ,HEUSERDEFARRAY04CODE
      ,HEUSERDEFARRAY05CODE
      ,HEUSERDEFARRAY01NAME
      ,HEUSERDEFARRAY02NAME
      ,HEUSERDEFARRAY03NAME
      ,HEUSERDEFARRAY04NAME
      ,HEUSERDEFARRAY05NAME
      ,HEUSERDEFBOOL01
      ,HEUSERDEFBOOL02
      ,HEUSERDEFBOOL03
      ,HEUSERDEFBOOL04
      ,HEUSERDEFBOOL05
      ,HELINENUM
      ,HECENLINVENTORYATTRIBUTE1
      ,HECENLINVENTORYATTRIBUTE2
      ,HECENLINVENTORYATTRIBUTE3
      ,HELOTNID
      ,HESRNMID
      ,HEMATERIALCMPSID
      ,HECENLAQTY
      ,HECENLBQTY
      ,HECENLUSERDEFTEXT01
      ,HECENLUSERDEFTEXT02
      ,HECENLUSERDEFTEXT03
      ,HECENLUSERDEFTEXT04
      ,HECENLUSERDEFTEXT05
      ,HECENLUSERDEFNUM01
      ,HECENLUSERDEFNUM02
      ,HECENLUSERDEFNUM03
      ,HECENLUSERDEFNUM04
      ,HECENLUSERDEFNUM05
      ,HECENLUSERDEFDATE01
      ,HECENLUSERDEFDATE02
      ,HECENLUSERDEFDATE03
      ,HECENLUSERDEFDATE04
      ,HECENLUSERDEFDATE05
      ,HECENLUSERDEFARRAY01CODE
      ,HECENLUSERDEFARRAY02CODE
      ,HECENLUSERDEFARRAY03CODE
      ,HECENLUSERDEFARRAY04CODE
      ,HECENLUSERDEFARRAY05CODE
      ,HECENLUSERDEFARRAY01NAME
      ,HECENLUSERDEFARRAY02NAME
      ,HECENLUSERDEFARRAY03NAME
      ,HECENLUSERDEFARRAY04NAME
      ,HECENLUSERDEFARRAY05NAME
      ,HECENLWEIGHT
      ,HECENLGROSSWEIGHT
      ,HECENLSURFACE
      ,HECENLVOLUME
      ,HECENLCOMMENT
  FROM PL_CompositionDocuments";
        }
        /// <summary>
        /// Base initialization runs first, and only then are Name and Description overwritten, so
        /// these two values replace anything the base assigned to them.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // The entity name drops the sedf prefix that the class name and the attribute string
            // both carry.
            Properties.Name = "CompositionDocuments";
            // The description comes from the resource class rather than a literal, so it follows
            // whatever text that resource holds.
            Properties.Description = seResources.sCompositionEntries;
        }
        /// <summary>
        /// Add is called once per key with no check for an existing entry, and each key appears
        /// only once in this method, so new columns should get keys that repeat neither this list
        /// nor the base's entries.
        /// </summary>
        override protected void SetColumnCaptions()
        {
            // Called before any Add here, so whatever the base puts into Captions is already
            // present when these entries are appended.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            // Line-level captions are composed as the central-line caption, one space, then the
            // shared caption: with sCentLine "A" and sInvAttr1 "B" the result is "A B". The same
            // pattern repeats for every prefixed key below.
            Properties.Captions.Add("HECENLINVENTORYATTRIBUTE1", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sInvAttr1));
            Properties.Captions.Add("HECENLINVENTORYATTRIBUTE2", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sInvAttr2));
            Properties.Captions.Add("HECENLINVENTORYATTRIBUTE3", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sInvAttr3));
            Properties.Captions.Add("HECENLAQTY", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sAQty));
            Properties.Captions.Add("HECENLBQTY", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sBQty));
            // Header keys take the shared caption unchanged, so HECMBRID, HECBWHID and the others
            // below show no central-line prefix.
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HECMPSID", seCaptions.sSpecification);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HECBWHID2", seCaptions.sCompWarehouseID2);
            Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
            Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            Properties.Captions.Add("HEEXECUTIONDATE", seCaptions.sExecutionDate);                  // Not Exists
            Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);                         // Not Exists
            Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
            Properties.Captions.Add("HEREMARKS", seCaptions.sRemarks);
            Properties.Captions.Add("HEISOFFICIAL", seCaptions.sIsOfficial);
            Properties.Captions.Add("HESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);            // Not Exists
            Properties.Captions.Add("HESHIPTOTRADERID", seCaptions.sShipToTrdrID);                  // Not Exists
            Properties.Captions.Add("HESHIPTOTRADERBRID", seCaptions.sShipToTrdrBrID);              // Not Exists
            Properties.Captions.Add("HEENTITYDESCR", seCaptions.sEntityDescr);                      // Not Exists
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);                                // Not Exists
            Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);                    // Not Exists
            Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);                        // Not Exists
            Properties.Captions.Add("HECITY", seCaptions.sCity);                                    // Not Exists
            Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);                        // Not Exists
            Properties.Captions.Add("HEREGION", seCaptions.sRegion);                                // Not Exists
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);                             // Not Exists
            Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);                                  // Not Exists
            Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);                                // Not Exists
            Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);                                // Not Exists
            Properties.Captions.Add("HEDISPATCHDATETIME", seCaptions.sDispatchDatetime);            // Not Exists
            Properties.Captions.Add("HESHIPTOJUSTIFICATION", seCaptions.sShipToJustification);      // Not Exists
            // User-defined header slots come in five numbered keys per kind (text, number, date,
            // array code, array name, bool), matching the five-per-kind columns in the query.
            Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
            Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
            // From here the keys are line-level, and HEAQTY and HEBQTY use the same shared
            // captions as HECENLAQTY and HECENLBQTY, differing only by the missing central-line
            // prefix.
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE1", seCaptions.sInvAttr1);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE2", seCaptions.sInvAttr2);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE3", seCaptions.sInvAttr3);
            Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
            Properties.Captions.Add("HESRNMID", seCaptions.sSrnmID);
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
            // The central-line warehouse captions follow the same prefix-and-space format as the
            // other line-level keys.
            Properties.Captions.Add("HECENLCBWHID", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sCompWarehouseID));
            Properties.Captions.Add("HECENLCBWHID2", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sCompWarehouseID2));
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);                            // Not Exists
            // Line-level user-defined slots mirror the header slots above one for one, each with
            // the central-line prefix added through the same format string.
            Properties.Captions.Add("HECENLUSERDEFTEXT01", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdeftext01));
            Properties.Captions.Add("HECENLUSERDEFTEXT02", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdeftext02));
            Properties.Captions.Add("HECENLUSERDEFTEXT03", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdeftext03));
            Properties.Captions.Add("HECENLUSERDEFTEXT04", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdeftext04));
            Properties.Captions.Add("HECENLUSERDEFTEXT05", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdeftext05));
            Properties.Captions.Add("HECENLUSERDEFNUM01", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefnum01));
            Properties.Captions.Add("HECENLUSERDEFNUM02", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefnum02));
            Properties.Captions.Add("HECENLUSERDEFNUM03", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefnum03));
            Properties.Captions.Add("HECENLUSERDEFNUM04", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefnum04));
            Properties.Captions.Add("HECENLUSERDEFNUM05", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefnum05));
            Properties.Captions.Add("HECENLUSERDEFDATE01", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefdate01));
            Properties.Captions.Add("HECENLUSERDEFDATE02", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefdate02));
            Properties.Captions.Add("HECENLUSERDEFDATE03", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefdate03));
            Properties.Captions.Add("HECENLUSERDEFDATE04", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefdate04));
            Properties.Captions.Add("HECENLUSERDEFDATE05", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserdefdate05));
            Properties.Captions.Add("HECENLUSERDEFARRAY01CODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray01Code));
            Properties.Captions.Add("HECENLUSERDEFARRAY02CODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray02Code));
            Properties.Captions.Add("HECENLUSERDEFARRAY03CODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray03Code));
            Properties.Captions.Add("HECENLUSERDEFARRAY04CODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray04Code));
            Properties.Captions.Add("HECENLUSERDEFARRAY05CODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray05Code));
            Properties.Captions.Add("HECENLUSERDEFARRAY01NAME", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray01Name));
            Properties.Captions.Add("HECENLUSERDEFARRAY02NAME", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray02Name));
            Properties.Captions.Add("HECENLUSERDEFARRAY03NAME", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray03Name));
            Properties.Captions.Add("HECENLUSERDEFARRAY04NAME", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray04Name));
            Properties.Captions.Add("HECENLUSERDEFARRAY05NAME", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sUserDeffArray05Name));
            // These two keys carry no HE prefix, unlike every other key in this file, so only a
            // column named exactly CENLCLASSTYPECODE or CENLCLASSCATCODE matches them.
            Properties.Captions.Add("CENLCLASSTYPECODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sClassTypeCode));
            Properties.Captions.Add("CENLCLASSCATCODE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sClassCatCode));
            // Weight, gross weight, surface, volume and comment captions close the list, each
            // again prefixed with the central-line caption in the same format.
            Properties.Captions.Add("HECENLWEIGHT", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sWeight));
            Properties.Captions.Add("HECENLGROSSWEIGHT", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sGrossWeight));
            Properties.Captions.Add("HECENLSURFACE", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sSurface));
            Properties.Captions.Add("HECENLVOLUME", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sVolume));
            Properties.Captions.Add("HECENLCOMMENT", string.Format("{0} {1}", seCaptions.sCentLine, seCaptions.sComment));
        }


    }
}
