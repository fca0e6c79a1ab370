/*
 * Defines the migration entity for warehouse documents read from PL_WHAREHOUSEDOCUMENTS. Its query
 * returns flat rows that carry document header fields, ship-to address fields, user-defined fields
 * and per-line item fields side by side. Init sets the entity's display name and description after
 * the base initialisation. SetColumnCaptions then attaches a caption to the selected columns,
 * keyed by the exact column names used in the query. Unlike the Manager entities, it derives
 * directly from the generic entity base with master properties rather than from a per-entity base
 * class.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers the entity under the WinEra system type. Because the name is given with nameof,
    /// the registered name follows the class name if the class is renamed.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, nameof(sedfWharehouseDocuments))]
    public class sedfWharehouseDocuments : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Columns are selected by their own names with no aliases. Each caption key in
        /// SetColumnCaptions must therefore match one of these names exactly, and a column added
        /// here needs a matching entry there to get a caption from this class.
        /// </summary>
        protected override String GetStatement()
        {
            // Header columns such as HEMIGRKEY, HEDOCCODE and HEDOCNUM come first. Ship-to and
            // header user-defined fields follow, and the line fields start at HELINENUM.
            // CENLCLASSTYPECODE and CENLCLASSCATCODE are the only selected columns without the HE
            // prefix, and their caption keys below use the same unprefixed names.
            return @"SELECT HEMIGRKEY
      ,HECMBRID
      ,HEDCSRID
      ,HEDOCCODE
      ,HEDOCNUM
      ,HEOFFICIALDATE
      ,HEENTRYDATE
      ,HECBWHID
      ,HECBWHID2
      ,HEJUSTIFICATION
      ,HEJUSTIFICATION2
      ,HEISOFFICIAL
      ,HEEXECUTIONDATE
      ,HEREMARKS
      ,HESHIPTOTRADERTYPE
      ,HESHIPTOTRADERID
      ,HESHIPTOTRADERBRID
      ,HEENTITYDESCR
      ,HESTREET
      ,HESTREETNUMBER
      ,HEPOSTALCODE
      ,HECITY
      ,HEPREFECTURE
      ,HEREGION
      ,HECNTRID
      ,HEEMAIL
      ,HEPHONE1
      ,HEPHONE2
      ,HETRMNID
      ,HESHIPTOJUSTIFICATION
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
      ,HEINVENTORYATTRIBUTE1
      ,HEINVENTORYATTRIBUTE2
      ,HEINVENTORYATTRIBUTE3
      ,HELOTNID
      ,HESRNMID
      ,HEAQTY
      ,HEBQTY
      ,HEPRICE
      ,HECENLCBWHID
      ,HECENLCBWHID2
      ,HECMPSID
      ,HELINETYPE
      ,HEITEMCODE
      ,HEITEMDESCRIPTION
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
      ,CENLCLASSTYPECODE
      ,CENLCLASSCATCODE
      ,HECENLWEIGHT
      ,HECENLGROSSWEIGHT
      ,HECENLSURFACE
      ,HECENLVOLUME
      ,HECENLCOMMENT
      ,HEUID
      ,HEMARK
  FROM PL_WHAREHOUSEDOCUMENTS";
        }

        /// <summary>
        /// The name and description are assigned after base.Init, so these values take precedence
        /// over anything the base initialisation sets for them.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Strips the prefix from the class name, so "sedfWharehouseDocuments" becomes
            // "WharehouseDocuments". Replace removes every occurrence of "sedf", not only a
            // leading one. The description that follows comes from the seResources strings.
            Properties.Name = nameof(sedfWharehouseDocuments).Replace("sedf", String.Empty);
            Properties.Description = seResources.sWharehouseEntries;
        }


        /// <summary>
        /// Base captions are added first, then one entry per column of this entity. The groups
        /// follow the query order: header, ship-to, header user-defined fields, item and line
        /// fields, quantities and price, and finally the line-level fields.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Header captions use the shared caption strings directly, with no prefix. HEDCSRID is
            // shown with the general description caption.
            Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            Properties.Captions.Add("HEUID", seCaptions.sUID);
            Properties.Captions.Add("HEMARK", seCaptions.sMark);
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HECMPSID", seCaptions.sSpecification);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HECBWHID2", seCaptions.sCompWarehouseID2);
            Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
            Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            Properties.Captions.Add("HEEXECUTIONDATE", seCaptions.sExecutionDate);
            Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);
            Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
            Properties.Captions.Add("HEREMARKS", seCaptions.sRemarks);
            Properties.Captions.Add("HEISOFFICIAL", seCaptions.sIsOfficial);

            // Ship-to trader and address captions, one per address column.
            Properties.Captions.Add("HESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            Properties.Captions.Add("HESHIPTOTRADERID", seCaptions.sShipToTrdrID);
            Properties.Captions.Add("HESHIPTOTRADERBRID", seCaptions.sShipToTrdrBrID);
            Properties.Captions.Add("HEENTITYDESCR", seCaptions.sEntityDescr);
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            Properties.Captions.Add("HECITY", seCaptions.sCity);
            Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);
            Properties.Captions.Add("HEREGION", seCaptions.sRegion);
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
            Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
            Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
            Properties.Captions.Add("HEDISPATCHDATETIME", seCaptions.sDispatchDatetime);
            Properties.Captions.Add("HESHIPTOJUSTIFICATION", seCaptions.sShipToJustification);

            // Header user-defined captions for five text, number, date, array code, array name and
            // boolean slots each. The same strings are reused further down with the line prefix
            // for the HECENLUSERDEF columns, so the two sets differ only by that prefix.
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

            // Item and line identification captions. HEITEMDESCRIPTION uses the item name caption,
            // and HELOTNID and HESRNMID each get their own caption.
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE1", seCaptions.sInvAttr1);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE2", seCaptions.sInvAttr2);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE3", seCaptions.sInvAttr3);
            Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
            Properties.Captions.Add("HESRNMID", seCaptions.sSrnmID);

            // The two quantity columns, HEAQTY and HEBQTY, get separate captions, followed by the
            // price.
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);

            // Line-level captions are built from sCentLine, a space character and the base
            // caption. String plus char concatenation yields a string, so if sCentLine were "Line"
            // and sCompWarehouseID were "Warehouse", the caption would be "Line Warehouse". This
            // keeps each line column distinct from its header namesake, such as HECBWHID versus
            // HECENLCBWHID.
            Properties.Captions.Add("HECENLCBWHID", seCaptions.sCentLine + ' ' + seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HECENLCBWHID2", seCaptions.sCentLine + ' ' + seCaptions.sCompWarehouseID2);
            // HELINETYPE is the one caption in this block added without the sCentLine prefix.
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            Properties.Captions.Add("HECENLUSERDEFTEXT01", seCaptions.sCentLine + ' ' + seCaptions.sUserdeftext01);
            Properties.Captions.Add("HECENLUSERDEFTEXT02", seCaptions.sCentLine + ' ' + seCaptions.sUserdeftext02);
            Properties.Captions.Add("HECENLUSERDEFTEXT03", seCaptions.sCentLine + ' ' + seCaptions.sUserdeftext03);
            Properties.Captions.Add("HECENLUSERDEFTEXT04", seCaptions.sCentLine + ' ' + seCaptions.sUserdeftext04);
            Properties.Captions.Add("HECENLUSERDEFTEXT05", seCaptions.sCentLine + ' ' + seCaptions.sUserdeftext05);
            Properties.Captions.Add("HECENLUSERDEFNUM01", seCaptions.sCentLine + ' ' + seCaptions.sUserdefnum01);
            Properties.Captions.Add("HECENLUSERDEFNUM02", seCaptions.sCentLine + ' ' + seCaptions.sUserdefnum02);
            Properties.Captions.Add("HECENLUSERDEFNUM03", seCaptions.sCentLine + ' ' + seCaptions.sUserdefnum03);
            Properties.Captions.Add("HECENLUSERDEFNUM04", seCaptions.sCentLine + ' ' + seCaptions.sUserdefnum04);
            Properties.Captions.Add("HECENLUSERDEFNUM05", seCaptions.sCentLine + ' ' + seCaptions.sUserdefnum05);
            Properties.Captions.Add("HECENLUSERDEFDATE01", seCaptions.sCentLine + ' ' + seCaptions.sUserdefdate01);
            Properties.Captions.Add("HECENLUSERDEFDATE02", seCaptions.sCentLine + ' ' + seCaptions.sUserdefdate02);
            Properties.Captions.Add("HECENLUSERDEFDATE03", seCaptions.sCentLine + ' ' + seCaptions.sUserdefdate03);
            Properties.Captions.Add("HECENLUSERDEFDATE04", seCaptions.sCentLine + ' ' + seCaptions.sUserdefdate04);
            Properties.Captions.Add("HECENLUSERDEFDATE05", seCaptions.sCentLine + ' ' + seCaptions.sUserdefdate05);
            // The line array code and name captions pair the prefix with the same array strings
            // used for the header columns HEUSERDEFARRAY01CODE to HEUSERDEFARRAY05NAME.
            Properties.Captions.Add("HECENLUSERDEFARRAY01CODE", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY02CODE", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY03CODE", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY04CODE", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY05CODE", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray05Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY01NAME", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY02NAME", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY03NAME", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY04NAME", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY05NAME", seCaptions.sCentLine + ' ' + seCaptions.sUserDeffArray05Name);
            // These two keys have no HE prefix so that they match the unprefixed CENLCLASSTYPECODE
            // and CENLCLASSCATCODE columns in the query. Adding the prefix here would leave those
            // columns without a caption from this class.
            Properties.Captions.Add("CENLCLASSTYPECODE", seCaptions.sCentLine + ' ' + seCaptions.sClassTypeCode);
            Properties.Captions.Add("CENLCLASSCATCODE", seCaptions.sCentLine + ' ' + seCaptions.sClassCatCode);
            // The physical measures of a line (weight, gross weight, surface and volume) each get
            // the line prefix in front of their general caption.
            Properties.Captions.Add("HECENLWEIGHT", seCaptions.sCentLine + ' ' + seCaptions.sWeight);
            Properties.Captions.Add("HECENLGROSSWEIGHT", seCaptions.sCentLine + ' ' + seCaptions.sGrossWeight);
            Properties.Captions.Add("HECENLSURFACE", seCaptions.sCentLine + ' ' + seCaptions.sSurface);
            Properties.Captions.Add("HECENLVOLUME", seCaptions.sCentLine + ' ' + seCaptions.sVolume);
            // The last caption pairs the line prefix with the general comment caption for
            // HECENLCOMMENT, the final line column of the query before HEUID and HEMARK, which are
            // captioned with the header group.
            Properties.Captions.Add("HECENLCOMMENT", seCaptions.sCentLine + ' ' + seCaptions.sComment);


        }
    }
}
