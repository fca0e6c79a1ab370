/*
 * Supplies the source query and the column captions for migrating sales entries of the WinEra
 * system type. GetStatement builds one SQL text whose result stacks the rows of PL_SalesDocuments
 * with one row per additional charge from PL_DocumentCharges. The charge rows borrow a few header
 * fields from their sales document and leave the rest NULL. SetColumnCaptions keeps the base class
 * captions and then labels columns by the names that query yields, so renaming a column in the
 * first SELECT means renaming its caption key too. Both methods are overrides, and the base class
 * decides when and how often they run.
 */
using Poseidon.Reports;
using Hercules.Obj.INF;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{    
    /// <summary>
    /// Tags the class with three values: the string Hercules, the WinEra system type, and the base
    /// class name written as a string. The last one is a plain string literal, so renaming
    /// sedfSalesEntriesBase does not update it.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSalesEntriesBase")]    
    public class sedfSalesEntries : sedfSalesEntriesBase
    {
        #region ReadData

        /// <summary>
        /// Returns the SQL text only; it runs nothing and holds no state, so every call yields the
        /// same string. The first branch reads PL_SalesDocuments as is, one result row per stored
        /// row. The second branch adds one row for each row of PL_DocumentCharges whose HEMIGRKEY
        /// also occurs in PL_SalesDocuments; a charge with no such key drops out of the inner join.
        /// The subquery is SELECT DISTINCT over six columns. If the sales rows of one key differ in
        /// warehouse, description or billing customer, the subquery gives several rows for that
        /// key, and the charge is repeated once per distinct combination.
        /// </summary>
        protected override string GetStatement()
        {
            // UNION ALL pairs the two branches by position, not by name, so both lists must keep
            // the same count and order of columns. Adding a column to one branch only shifts every
            // later value into the wrong column, or fails the query on a count or type mismatch.
            // Result column names come from the first branch, so the AS aliases in the second
            // branch serve only the reader, and each bare NULL takes the type of the matching
            // first-branch column. Charge line numbers are 999999 plus HECHARGELINEID: id 1
            // becomes 1000000 and id 3 becomes 1000002. UNION ALL keeps duplicate rows.
            return
            @"SELECT HEMIGRKEY
                                 ,HECMBRID
                                 ,HECBWHID
                                 ,HECBWHID2
                                 ,HEDCSRID
                                 ,HEOFFICIALDATE
                                 ,HEENTRYDATE
                                 ,HEEXECUTIONDATE
                                 ,HEBILLCSTMID
                                 ,HEBILLCSBRID
                                 ,HEPMMTID
                                 ,HEAGNTID
                                 ,HECOLLAGNTID
                                 ,HEDOCNUM
                                 ,HEDOCCODE
                                 ,HETRANSCURRID
                                 ,HEEXRATEBOOK
                                 ,HEEXRATEENTITY
                                 ,HEVTSTID
                                 ,HEVTEXID
                                 ,HETPURID
                                 ,HESHPMID
                                 ,HETRMNID
                                 ,HEJUSTIFICATION
                                 ,HEJUSTIFICATION2
                                 ,HEREMARKS
                                 ,HEISOFFICIAL
                                 ,HEORDEREDSPLRID
                                 ,HEORDEREDSBPRID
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
                                 ,HESHIPTOVOUCHERNO
                                 ,HEDISPATCHDATETIME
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
                                 ,HETDISCVAL
                                 ,HETRADERDISCOUNTVAL
                                 ,HEISADDITIONALCHARGE
                                 ,HEADCHADDITIONALCHARGEID
                                 ,HEADCHPERCENTAGE
                                 ,HEADCHVALUE
                                 ,HEADCHVATVALUE
                                 ,HESCANCODE
                                 ,HEITEMID
                                 ,HEITEMCODE
                                 ,HEITEMDESCRIPTION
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
                                 ,HELINETYPE
                                 ,HECENLVTCTID
                                 ,HECENLLINEDISCOUNTVALUE
                                 ,HECENLLINEDISCOUNTVALUE2
                                 ,HECENLLINEDISCOUNTVALUE3
                                 ,HECENLLINEDISCOUNTVALUE4
                                 ,HECENLLINEDISCOUNTVALUE5
                                 ,HECENLITEMDISCOUNTVALUE
                                 ,HECENLNETVALUE
                                 ,HECENLVATVALUE
                                 ,HECENLTOTALVALUE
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
                                 ,HECMPSID
                                 ,CENLCLASSTYPECODE
                                 ,CENLCLASSCATCODE
                                 ,HECENLWEIGHT
                                 ,HECENLGROSSWEIGHT
                                 ,HECENLSURFACE
                                 ,HECENLVOLUME
                                 ,HECENLCOMMENT
                                 ,HEUID
                                 ,HEMARK
                           FROM PL_SalesDocuments
                            UNION ALL
 SELECT 
   CHA.HEMIGRKEY
  ,CHA.HECMBRID
  ,SALDOC.HECBWHID
  ,SALDOC.HECBWHID2
  ,SALDOC.HEDCSRID
  ,CHA.HEOFFICIALDATE
  ,CHA.HEENTRYDATE
  ,NULL AS HEEXECUTIONDATE
  ,SALDOC.HEBILLCSTMID
  ,SALDOC.HEBILLCSBRID
  ,NULL AS HEPMMTID
  ,NULL AS HEAGNTID
  ,NULL AS HECOLLAGNTID
  ,CHA.HEDOCNUM
  ,CHA.HEDOCCODE
  ,NULL AS HETRANSCURRID
  ,NULL AS HEEXRATEBOOK
  ,NULL AS HEEXRATEENTITY
  ,NULL AS HEVTSTID
  ,NULL AS HEVTEXID
  ,NULL AS HETPURID
  ,NULL AS HESHPMID
  ,NULL AS HETRMNID
  ,NULL AS HEJUSTIFICATION
  ,NULL AS HEJUSTIFICATION2
  ,NULL AS HEREMARKS
  ,NULL AS HEISOFFICIAL
  ,NULL AS HEORDEREDSPLRID
  ,NULL AS HEORDEREDSBPRID
  ,NULL AS HESHIPTOTRADERTYPE
  ,NULL AS HESHIPTOTRADERID
  ,NULL AS HESHIPTOTRADERBRID
  ,NULL AS HEENTITYDESCR
  ,NULL AS HESTREET
  ,NULL AS HESTREETNUMBER
  ,NULL AS HEPOSTALCODE
  ,NULL AS HECITY
  ,NULL AS HEPREFECTURE
  ,NULL AS HEREGION
  ,NULL AS HECNTRID
  ,NULL AS HEEMAIL
  ,NULL AS HEPHONE1
  ,NULL AS HEPHONE2
  ,NULL AS HESHIPTOVOUCHERNO
  ,NULL AS HEDISPATCHDATETIME
  ,NULL AS HESHIPTOJUSTIFICATION
  ,NULL AS HEUSERDEFTEXT01
  ,NULL AS HEUSERDEFTEXT02
  ,NULL AS HEUSERDEFTEXT03
  ,NULL AS HEUSERDEFTEXT04
  ,NULL AS HEUSERDEFTEXT05
  ,NULL AS HEUSERDEFNUM01
  ,NULL AS HEUSERDEFNUM02
  ,NULL AS HEUSERDEFNUM03
  ,NULL AS HEUSERDEFNUM04
  ,NULL AS HEUSERDEFNUM05
  ,NULL AS HEUSERDEFDATE01
  ,NULL AS HEUSERDEFDATE02
  ,NULL AS HEUSERDEFDATE03
  ,NULL AS HEUSERDEFDATE04
  ,NULL AS HEUSERDEFDATE05
  ,NULL AS HEUSERDEFARRAY01CODE
  ,NULL AS HEUSERDEFARRAY02CODE
  ,NULL AS HEUSERDEFARRAY03CODE
  ,NULL AS HEUSERDEFARRAY04CODE
  ,NULL AS HEUSERDEFARRAY05CODE
  ,NULL AS HEUSERDEFARRAY01NAME
  ,NULL AS HEUSERDEFARRAY02NAME
  ,NULL AS HEUSERDEFARRAY03NAME
  ,NULL AS HEUSERDEFARRAY04NAME
  ,NULL AS HEUSERDEFARRAY05NAME
  ,NULL AS HEUSERDEFBOOL01
  ,NULL AS HEUSERDEFBOOL02
  ,NULL AS HEUSERDEFBOOL03
  ,NULL AS HEUSERDEFBOOL04
  ,NULL AS HEUSERDEFBOOL05
  ,NULL AS HETDISCVAL
  ,NULL AS HETRADERDISCOUNTVAL
  ,CHA.HEISADDITIONALCHARGE
  ,CHA.HEADCHADDITIONALCHARGEID
  ,NULL AS HEADCHPERCENTAGE
  ,CHA.HEADCHVALUE
  ,CHA.HEADCHVATVALUE
  ,NULL AS HESCANCODE
  ,NULL AS HEITEMID
  ,NULL AS HEITEMCODE
  ,NULL AS HEITEMDESCRIPTION
  ,999999+CHA.HECHARGELINEID AS HELINENUM
  ,NULL AS HEINVENTORYATTRIBUTE1
  ,NULL AS HEINVENTORYATTRIBUTE2
  ,NULL AS HEINVENTORYATTRIBUTE3
  ,NULL AS HELOTNID
  ,NULL AS HESRNMID
  ,NULL AS HEAQTY
  ,NULL AS HEBQTY
  ,NULL AS HEPRICE
  ,NULL AS HECENLCBWHID
  ,NULL AS HECENLCBWHID2
  ,NULL AS HELINETYPE
  ,NULL AS HECENLVTCTID
  ,NULL AS HECENLLINEDISCOUNTVALUE
  ,NULL AS HECENLLINEDISCOUNTVALUE2
  ,NULL AS HECENLLINEDISCOUNTVALUE3
  ,NULL AS HECENLLINEDISCOUNTVALUE4
  ,NULL AS HECENLLINEDISCOUNTVALUE5
  ,NULL AS HECENLITEMDISCOUNTVALUE
  ,NULL AS HECENLNETVALUE
  ,NULL AS HECENLVATVALUE
  ,NULL AS HECENLTOTALVALUE
  ,NULL AS HECENLUSERDEFTEXT01
  ,NULL AS HECENLUSERDEFTEXT02
  ,NULL AS HECENLUSERDEFTEXT03
  ,NULL AS HECENLUSERDEFTEXT04
  ,NULL AS HECENLUSERDEFTEXT05
  ,NULL AS HECENLUSERDEFNUM01
  ,NULL AS HECENLUSERDEFNUM02
  ,NULL AS HECENLUSERDEFNUM03
  ,NULL AS HECENLUSERDEFNUM04
  ,NULL AS HECENLUSERDEFNUM05
  ,NULL AS HECENLUSERDEFDATE01
  ,NULL AS HECENLUSERDEFDATE02
  ,NULL AS HECENLUSERDEFDATE03
  ,NULL AS HECENLUSERDEFDATE04
  ,NULL AS HECENLUSERDEFDATE05
  ,NULL AS HECENLUSERDEFARRAY01CODE
  ,NULL AS HECENLUSERDEFARRAY02CODE
  ,NULL AS HECENLUSERDEFARRAY03CODE
  ,NULL AS HECENLUSERDEFARRAY04CODE
  ,NULL AS HECENLUSERDEFARRAY05CODE
  ,NULL AS HECENLUSERDEFARRAY01NAME
  ,NULL AS HECENLUSERDEFARRAY02NAME
  ,NULL AS HECENLUSERDEFARRAY03NAME
  ,NULL AS HECENLUSERDEFARRAY04NAME
  ,NULL AS HECENLUSERDEFARRAY05NAME
  ,NULL AS HECMPSID
  ,NULL AS CENLCLASSTYPECODE
  ,NULL AS CENLCLASSCATCODE
  ,NULL AS HECENLWEIGHT
  ,NULL AS HECENLGROSSWEIGHT
  ,NULL AS HECENLSURFACE
  ,NULL AS HECENLVOLUME
  ,NULL AS HECENLCOMMENT
  ,NULL AS HEUID
  ,NULL AS HEMARK
 FROM PL_DocumentCharges CHA
 INNER JOIN (
 SELECT DISTINCT HEMIGRKEY,HECBWHID,HECBWHID2,HEDCSRID,HEBILLCSTMID,HEBILLCSBRID
 FROM PL_SalesDocuments 
 ) SALDOC ON CHA.HEMIGRKEY=SALDOC.HEMIGRKEY";
        }
        #endregion

        #region [ CAPTIONS ]

        /// <summary>
        /// Fills Properties.Captions with one caption per result column, keyed by the exact column
        /// name the query returns. A key that matches no column, or a column whose name is spelled
        /// differently, gets no caption from here. Line-level columns, the ones with CENL in their
        /// name, are labelled by joining seCaptions.sCentLine, a single space and the field
        /// caption.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Keeps the captions the base class sets and adds the ones below after them. Dropping
            // this call would leave only the entries listed in this method.
            base.SetColumnCaptions();
            // HEMARK and HEUID are the last two columns of the query, and charge rows carry NULL
            // in both.
            this.Properties.Captions.Add("HEMARK", seCaptions.sMark);
            this.Properties.Captions.Add("HEUID", seCaptions.sUID);
            // HEBILLCSBRID is one of the six columns the DISTINCT subquery takes from
            // PL_SalesDocuments, so on charge rows it holds the billing branch of the matching
            // sales document.
            this.Properties.Captions.Add("HEBILLCSBRID", seCaptions.sCsbrID);

            // HEMIGRKEY is the column the charge branch joins on. A charge row keeps its own
            // HEMIGRKEY from PL_DocumentCharges, which by the join condition equals the sales
            // document key. That shared key is what places a charge beside the lines of the same
            // document.
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            // On charge rows, HECBWHID and HECBWHID2 come from the joined sales document rather
            // than from the charge table.
            this.Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            // HECMPSID sits near the end of the select list but is captioned here; caption order
            // need not follow column order, since each caption is keyed by name.
            this.Properties.Captions.Add("HECMPSID", seCaptions.sSpecification);
            this.Properties.Captions.Add("HECBWHID2", seCaptions.sCompWarehouseID2);
            // On charge rows HEBILLCSTMID is also taken from the sales document, so charges keep
            // the billing customer of the document they belong to.
            this.Properties.Captions.Add("HEBILLCSTMID", seCaptions.sCstmID);
            // HEDCSRID is captioned with sDescription, as written; on charge rows its value also
            // comes from the sales document.
            this.Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
            // HEENTRYDATE is filled on both kinds of rows, on charge rows from the charge table.
            // HEOFFICIALDATE, HEDOCCODE and HEISADDITIONALCHARGE are returned by the query but get
            // no caption in this override.
            this.Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            // HEEXECUTIONDATE is NULL on every charge row.
            this.Properties.Captions.Add("HEEXECUTIONDATE", seCaptions.sExecutionDate);
            this.Properties.Captions.Add("HEBILLSPLRID", seCaptions.sSplrID);
            this.Properties.Captions.Add("HEBILLSBPRID", seCaptions.sSupplierBranchID);
            // HEPMMTID, HEAGNTID and HECOLLAGNTID are NULL on charge rows.
            this.Properties.Captions.Add("HEPMMTID", seCaptions.sPaymentDocID);
            this.Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
            this.Properties.Captions.Add("HECOLLAGNTID", seCaptions.sCollAgntID);
            // On charge rows HEDOCNUM, like HEDOCCODE, comes from the charge table itself, not
            // from the joined sales document.
            this.Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            // Currency and both exchange rates are NULL on charge rows.
            this.Properties.Captions.Add("HETRANSCURRID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
            this.Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            // HEVTSTID and HEVTEXID are NULL on charge rows.
            this.Properties.Captions.Add("HEVTSTID", seCaptions.sVtstID);
            this.Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            this.Properties.Captions.Add("HETPURID", seCaptions.sTransportPurpose);
            this.Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
            this.Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);
            this.Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
            this.Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
            this.Properties.Captions.Add("HEREMARKS", seCaptions.sRemarks);
            // On charge rows HEISOFFICIAL is NULL, not false.
            this.Properties.Captions.Add("HEISOFFICIAL", seCaptions.sIsOfficial);
            this.Properties.Captions.Add("HEORDEREDSPLRID", seCaptions.sOrderedSplID);
            this.Properties.Captions.Add("HEORDEREDSBPRID", seCaptions.sOrderedSplBrID);
            // The ship-to block, from HESHIPTOTRADERTYPE down to HESHIPTOJUSTIFICATION, is NULL
            // for every charge row.
            this.Properties.Captions.Add("HESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            this.Properties.Captions.Add("HESHIPTOTRADERID", seCaptions.sShipToTrdrID);
            this.Properties.Captions.Add("HESHIPTOTRADERBRID", seCaptions.sShipToTrdrBrID);
            this.Properties.Captions.Add("HEENTITYDESCR", seCaptions.sEntityDescr);
            this.Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            this.Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            this.Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            this.Properties.Captions.Add("HECITY", seCaptions.sCity);
            this.Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);
            this.Properties.Captions.Add("HEREGION", seCaptions.sRegion);
            this.Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            this.Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
            this.Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
            this.Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
            this.Properties.Captions.Add("HESHIPTOVOUCHERNO", seCaptions.sShipToVoucher);
            this.Properties.Captions.Add("HEDISPATCHDATETIME", seCaptions.sDispatchDatetime);
            this.Properties.Captions.Add("HESHIPTOJUSTIFICATION", seCaptions.sShipToJustification);
            // The header user-defined fields come only from PL_SalesDocuments: five each of text,
            // number, date, array code, array name and boolean. Charge rows carry NULL in all
            // thirty.
            this.Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            this.Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            this.Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            this.Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            this.Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            this.Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            this.Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            this.Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            this.Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            this.Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            this.Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            this.Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            this.Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            this.Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            this.Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            this.Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            this.Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            this.Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            this.Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            this.Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
            this.Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            this.Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            this.Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            this.Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            this.Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            // Both discount totals are NULL on charge rows.
            this.Properties.Captions.Add("HETDISCVAL", seCaptions.sTotalDiscount);
            this.Properties.Captions.Add("HETRADERDISCOUNTVAL", seCaptions.sTrdrDiscVal);
            // These four captions cover the charge fields. On charge rows
            // HEADCHADDITIONALCHARGEID, HEADCHVALUE and HEADCHVATVALUE come from
            // PL_DocumentCharges, while HEADCHPERCENTAGE is NULL. On sales rows all four come from
            // PL_SalesDocuments.
            this.Properties.Captions.Add("HEADCHADDITIONALCHARGEID", seCaptions.sAdchID);
            this.Properties.Captions.Add("HEADCHPERCENTAGE", seCaptions.sAdchPerc);
            this.Properties.Captions.Add("HEADCHVALUE", seCaptions.sAdditionChargesVal);
            this.Properties.Captions.Add("HEADCHVATVALUE", seCaptions.sAdditionChargesVatVal);
            // Scan code, item id, item code and item description are NULL on charge rows.
            this.Properties.Captions.Add("HESCANCODE", seCaptions.sScanCode);
            this.Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            this.Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            this.Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
            // HELINENUM is stored as is on sales rows. On charge rows it is computed as 999999
            // plus HECHARGELINEID, so charge line id 2 gives 1000001. The two ranges do not
            // overlap as long as item line numbers stay below 1000000.
            this.Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            this.Properties.Captions.Add("HEINVENTORYATTRIBUTE1", seCaptions.sInvAttr1);
            this.Properties.Captions.Add("HEINVENTORYATTRIBUTE2", seCaptions.sInvAttr2);
            this.Properties.Captions.Add("HEINVENTORYATTRIBUTE3", seCaptions.sInvAttr3);
            this.Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
            this.Properties.Captions.Add("HESRNMID", seCaptions.sSrnmID);
            // Quantities and price are NULL on charge rows.
            this.Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            this.Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            this.Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
            // Each HECENL caption is built at run time by joining sCentLine, one space and the
            // field caption, so it changes with either caption. All HECENL columns are NULL on
            // charge rows.
            this.Properties.Captions.Add("HECENLCBWHID", seCaptions.sCentLine + " " + seCaptions.sCompWarehouseID);
            this.Properties.Captions.Add("HECENLCBWHID2", seCaptions.sCentLine + " " + seCaptions.sCompWarehouseID2);
            // HELINETYPE uses the plain field caption without the sCentLine prefix, and it is also
            // NULL on charge rows.
            this.Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            this.Properties.Captions.Add("HECENLVTCTID", seCaptions.sCentLine + " " + seCaptions.sVatClassesID);
            this.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE", seCaptions.sCentLine + " " + seCaptions.sDiscVal);
            this.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE2", seCaptions.sCentLine + " " + seCaptions.sDiscVal2);
            this.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE3", seCaptions.sCentLine + " " + seCaptions.sDiscVal3);
            this.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE4", seCaptions.sCentLine + " " + seCaptions.sDiscVal4);
            this.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE5", seCaptions.sCentLine + " " + seCaptions.sDiscVal5);
            this.Properties.Captions.Add("HECENLITEMDISCOUNTVALUE", seCaptions.sCentLine + " " + seCaptions.sItemDiscVal);
            this.Properties.Captions.Add("HECENLNETVALUE", seCaptions.sCentLine + " " + seCaptions.sNetValue);
            this.Properties.Captions.Add("HECENLVATVALUE", seCaptions.sCentLine + " " + seCaptions.sVatValue);
            this.Properties.Captions.Add("HECENLTOTALVALUE", seCaptions.sCentLine + " " + seCaptions.sTotalValue);
            this.Properties.Captions.Add("HECENLUSERDEFTEXT01", seCaptions.sCentLine + " " + seCaptions.sUserdeftext01);
            this.Properties.Captions.Add("HECENLUSERDEFTEXT02", seCaptions.sCentLine + " " + seCaptions.sUserdeftext02);
            this.Properties.Captions.Add("HECENLUSERDEFTEXT03", seCaptions.sCentLine + " " + seCaptions.sUserdeftext03);
            this.Properties.Captions.Add("HECENLUSERDEFTEXT04", seCaptions.sCentLine + " " + seCaptions.sUserdeftext04);
            this.Properties.Captions.Add("HECENLUSERDEFTEXT05", seCaptions.sCentLine + " " + seCaptions.sUserdeftext05);
            this.Properties.Captions.Add("HECENLUSERDEFNUM01", seCaptions.sCentLine + " " + seCaptions.sUserdefnum01);
            this.Properties.Captions.Add("HECENLUSERDEFNUM02", seCaptions.sCentLine + " " + seCaptions.sUserdefnum02);
            this.Properties.Captions.Add("HECENLUSERDEFNUM03", seCaptions.sCentLine + " " + seCaptions.sUserdefnum03);
            this.Properties.Captions.Add("HECENLUSERDEFNUM04", seCaptions.sCentLine + " " + seCaptions.sUserdefnum04);
            this.Properties.Captions.Add("HECENLUSERDEFNUM05", seCaptions.sCentLine + " " + seCaptions.sUserdefnum05);
            this.Properties.Captions.Add("HECENLUSERDEFDATE01", seCaptions.sCentLine + " " + seCaptions.sUserdefdate01);
            this.Properties.Captions.Add("HECENLUSERDEFDATE02", seCaptions.sCentLine + " " + seCaptions.sUserdefdate02);
            this.Properties.Captions.Add("HECENLUSERDEFDATE03", seCaptions.sCentLine + " " + seCaptions.sUserdefdate03);
            this.Properties.Captions.Add("HECENLUSERDEFDATE04", seCaptions.sCentLine + " " + seCaptions.sUserdefdate04);
            this.Properties.Captions.Add("HECENLUSERDEFDATE05", seCaptions.sCentLine + " " + seCaptions.sUserdefdate05);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY01CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray01Code);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY02CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray02Code);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY03CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray03Code);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY04CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray04Code);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY05CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray05Code);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY01NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray01Name);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY02NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray02Name);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY03NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray03Name);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY04NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray04Name);
            this.Properties.Captions.Add("HECENLUSERDEFARRAY05NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray05Name);
            // CENLCLASSTYPECODE and CENLCLASSCATCODE have no HE prefix in the query, and their
            // keys are written the same way, so they still match by name.
            this.Properties.Captions.Add("CENLCLASSTYPECODE", seCaptions.sCentLine + " " + seCaptions.sClassTypeCode);
            this.Properties.Captions.Add("CENLCLASSCATCODE", seCaptions.sCentLine + " " + seCaptions.sClassCatCode);
            this.Properties.Captions.Add("HECENLWEIGHT", seCaptions.sCentLine + " " + seCaptions.sWeight);
            this.Properties.Captions.Add("HECENLGROSSWEIGHT", seCaptions.sCentLine + " " + seCaptions.sGrossWeight);
            this.Properties.Captions.Add("HECENLSURFACE", seCaptions.sCentLine + " " + seCaptions.sSurface);
            this.Properties.Captions.Add("HECENLVOLUME", seCaptions.sCentLine + " " + seCaptions.sVolume);
            // HECENLCOMMENT is the last line-level column; HEUID and HEMARK follow it in the query
            // and are captioned at the start of this method.
            this.Properties.Captions.Add("HECENLCOMMENT", seCaptions.sCentLine + " " + seCaptions.sComment);
        }

        #endregion
    }
}
