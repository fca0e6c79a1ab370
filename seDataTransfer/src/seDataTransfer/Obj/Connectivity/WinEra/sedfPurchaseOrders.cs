/*
 * Supplies the WinEra source side of the purchase-order migration: a SQL statement that yields one
 * flat row set of order lines plus document charges, and a caption for each column key.
 * GetStatement reads the listed columns of PL_PurchasesOrders as they are. It then appends each
 * charge from PL_DocumentCharges as an extra row that borrows a few header fields from its order
 * and leaves item and line columns NULL. SetColumnCaptions first lets the base class register its
 * captions, then adds captions keyed by the column names the statement returns. Both methods are
 * protected overrides of sedfPurchasesOrdersBase, so the base class decides when they run and what
 * it does with the SQL and the captions.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Tags the class with a label string, the WinEra system type and its own class name as a
    /// string. The class adds no fields of its own and only overrides the statement and caption
    /// hooks of sedfPurchasesOrdersBase.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfPurchaseOrders")]
    public class sedfPurchaseOrders : sedfPurchasesOrdersBase
    {
        /// <summary>
        /// Returns a fixed verbatim string with no parameters, so every call yields the same SQL.
        /// Two SELECTs are joined by UNION ALL, which keeps every row from both sides, duplicates
        /// included; with no ORDER BY, row order is whatever the database returns. The charge
        /// branch uses an INNER JOIN, so a charge whose HEMIGRKEY matches no row in
        /// PL_PURCHASESORDERS is left out. The DISTINCT subquery gives one PURDOC row per distinct
        /// combination of its five columns. A charge therefore appears once when every line of its
        /// order shares those values, and once per combination otherwise.
        /// </summary>
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECMBRID
                                 ,HECBWHID
                                 ,HECBWHID2
                                 ,HEDCSRID
                                 ,HEOFFICIALDATE
                                 ,HEENTRYDATE
                                 ,HEEXECUTIONDATE
                                 ,HEBILLSPLRID
                                 ,HEBILLSBPRID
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
                        FROM PL_PurchasesOrders
UNION ALL
  SELECT 
       CHA.HEMIGRKEY
      ,CHA.HECMBRID
      ,PURDOC.HECBWHID
      ,PURDOC.HECBWHID2
      ,PURDOC.HEDCSRID
      ,CHA.HEOFFICIALDATE
      ,CHA.HEENTRYDATE
      ,NULL AS HEEXECUTIONDATE
      ,PURDOC.HEBILLSPLRID
      ,NULL AS HEBILLSBPRID
      ,NULL AS HEPMMTID
      ,NULL AS HEAGNTID
      ,NULL AS HECOLLAGNTID
      ,CHA. HEDOCNUM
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
      ,999999+HECHARGELINEID AS HELINENUM
      ,NULL AS HEINVENTORYATTRIBUTE1
      ,NULL AS HEINVENTORYATTRIBUTE2
      ,NULL AS HEINVENTORYATTRIBUTE3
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
  FROM PL_DocumentCharges  CHA
  INNER JOIN (
    SELECT DISTINCT HEMIGRKEY,HECBWHID,HECBWHID2,HEDCSRID,HEBILLSPLRID 
	FROM PL_PURCHASESORDERS 
 ) PURDOC ON CHA.HEMIGRKEY=PURDOC.HEMIGRKEY";
        }

        /// <summary>
        /// Registers display captions in Properties.Captions, each keyed by a column name, with the
        /// caption text taken from seCaptions. It returns nothing. Its only effect is the entries
        /// it adds on top of whatever the base class registers.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Kept ahead of the adds below so the base class's captions are in place first.
            // Removing this call would drop whatever captions the base class registers.
            base.SetColumnCaptions();
            // The key is the column name exactly as written in the select list of GetStatement,
            // here the key column that the charge branch also joins on.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            // The branch and the two warehouse keys. In charge rows the branch comes from the
            // charge itself, while both warehouse values come from the order through PURDOC.
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HECBWHID2", seCaptions.sCompWarehouseID2);
            // The phone and ship-to voucher, dispatch and justification columns are NULL in every
            // charge row.
            Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
            Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
            Properties.Captions.Add("HESHIPTOVOUCHERNO", seCaptions.sShipToVoucher);
            Properties.Captions.Add("HEDISPATCHDATETIME", seCaptions.sDispatchDatetime);
            Properties.Captions.Add("HESHIPTOJUSTIFICATION", seCaptions.sShipToJustification);
            // Five numbered user-defined text fields at header level, followed by numeric, date,
            // array code, array name and boolean groups of five each. Every one of them is NULL in
            // charge rows.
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
            // Array code and array name captions map 01 to 05 in order, using the sUserDeffArray
            // members of seCaptions as they are spelled there.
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
            // The boolean group closes the header user-defined fields. Like the groups above it,
            // it is always NULL in charge rows.
            Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            // Header discount totals, both NULL in charge rows.
            Properties.Captions.Add("HETDISCVAL", seCaptions.sTotalDiscount);
            Properties.Captions.Add("HETRADERDISCOUNTVAL", seCaptions.sTrdrDiscVal);
            // In charge rows HEADCHADDITIONALCHARGEID, HEADCHVALUE and HEADCHVATVALUE carry the
            // charge's own values from CHA, while HEADCHPERCENTAGE is always NULL.
            Properties.Captions.Add("HEADCHADDITIONALCHARGEID", seCaptions.sAdchID);
            Properties.Captions.Add("HEADCHPERCENTAGE", seCaptions.sAdchPerc);
            Properties.Captions.Add("HEADCHVALUE", seCaptions.sAdditionChargesVal);
            Properties.Captions.Add("HEADCHVATVALUE", seCaptions.sAdditionChargesVatVal);
            // The scan code, item code and item description are NULL in charge rows, so those rows
            // carry no item.
            Properties.Captions.Add("HESCANCODE", seCaptions.sScanCode);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
            // Order lines and charges share this one column. Order lines keep their stored number,
            // while charges hold 999999 plus their charge line id.
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            // The three inventory attribute columns are NULL in charge rows.
            Properties.Captions.Add("HEINVENTORYATTRIBUTE1", seCaptions.sInvAttr1);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE2", seCaptions.sInvAttr2);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE3", seCaptions.sInvAttr3);
            Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
            Properties.Captions.Add("HESRNMID", seCaptions.sSrnmID);
            // The two quantity columns are NULL in charge rows, as is the price column selected
            // next to them.
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            // Captions for the HECENL columns are built from sCentLine, one space and the caption
            // text of the matching field. For example, HECENLCBWHID reads as the sCentLine text, a
            // space, then the sCompWarehouseID text. This keeps each of them distinct from the
            // caption of the header field with the same base text.
            Properties.Captions.Add("HECENLCBWHID", seCaptions.sCentLine + " " + seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HECENLCBWHID2", seCaptions.sCentLine + " " + seCaptions.sCompWarehouseID2);
            // HELINETYPE takes a plain caption with no sCentLine prefix, unlike the line-level
            // columns around it.
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            Properties.Captions.Add("HECENLVTCTID", seCaptions.sCentLine + " " + seCaptions.sVatClassesID);
            // The five line discount values map in order to sDiscVal and then sDiscVal2 through
            // sDiscVal5, each with the same prefix. All five are NULL in charge rows.
            Properties.Captions.Add("HECENLLINEDISCOUNTVALUE", seCaptions.sCentLine + " " + seCaptions.sDiscVal);
            Properties.Captions.Add("HECENLLINEDISCOUNTVALUE2", seCaptions.sCentLine + " " + seCaptions.sDiscVal2);
            Properties.Captions.Add("HECENLLINEDISCOUNTVALUE3", seCaptions.sCentLine + " " + seCaptions.sDiscVal3);
            Properties.Captions.Add("HECENLLINEDISCOUNTVALUE4", seCaptions.sCentLine + " " + seCaptions.sDiscVal4);
            Properties.Captions.Add("HECENLLINEDISCOUNTVALUE5", seCaptions.sCentLine + " " + seCaptions.sDiscVal5);
            Properties.Captions.Add("HECENLITEMDISCOUNTVALUE", seCaptions.sCentLine + " " + seCaptions.sItemDiscVal);
            // Net, VAT and total values at line level. Charge rows leave all three NULL and carry
            // their amounts in HEADCHVALUE and HEADCHVATVALUE instead.
            Properties.Captions.Add("HECENLNETVALUE", seCaptions.sCentLine + " " + seCaptions.sNetValue);
            Properties.Captions.Add("HECENLVATVALUE", seCaptions.sCentLine + " " + seCaptions.sVatValue);
            Properties.Captions.Add("HECENLTOTALVALUE", seCaptions.sCentLine + " " + seCaptions.sTotalValue);
            // The line-level user-defined groups reuse the header caption texts with the sCentLine
            // prefix, one five-member group per kind, in the same order as the header groups. All
            // of them are NULL in charge rows.
            Properties.Captions.Add("HECENLUSERDEFTEXT01", seCaptions.sCentLine + " " + seCaptions.sUserdeftext01);
            Properties.Captions.Add("HECENLUSERDEFTEXT02", seCaptions.sCentLine + " " + seCaptions.sUserdeftext02);
            Properties.Captions.Add("HECENLUSERDEFTEXT03", seCaptions.sCentLine + " " + seCaptions.sUserdeftext03);
            Properties.Captions.Add("HECENLUSERDEFTEXT04", seCaptions.sCentLine + " " + seCaptions.sUserdeftext04);
            Properties.Captions.Add("HECENLUSERDEFTEXT05", seCaptions.sCentLine + " " + seCaptions.sUserdeftext05);
            Properties.Captions.Add("HECENLUSERDEFNUM01", seCaptions.sCentLine + " " + seCaptions.sUserdefnum01);
            Properties.Captions.Add("HECENLUSERDEFNUM02", seCaptions.sCentLine + " " + seCaptions.sUserdefnum02);
            Properties.Captions.Add("HECENLUSERDEFNUM03", seCaptions.sCentLine + " " + seCaptions.sUserdefnum03);
            Properties.Captions.Add("HECENLUSERDEFNUM04", seCaptions.sCentLine + " " + seCaptions.sUserdefnum04);
            Properties.Captions.Add("HECENLUSERDEFNUM05", seCaptions.sCentLine + " " + seCaptions.sUserdefnum05);
            Properties.Captions.Add("HECENLUSERDEFDATE01", seCaptions.sCentLine + " " + seCaptions.sUserdefdate01);
            Properties.Captions.Add("HECENLUSERDEFDATE02", seCaptions.sCentLine + " " + seCaptions.sUserdefdate02);
            Properties.Captions.Add("HECENLUSERDEFDATE03", seCaptions.sCentLine + " " + seCaptions.sUserdefdate03);
            Properties.Captions.Add("HECENLUSERDEFDATE04", seCaptions.sCentLine + " " + seCaptions.sUserdefdate04);
            Properties.Captions.Add("HECENLUSERDEFDATE05", seCaptions.sCentLine + " " + seCaptions.sUserdefdate05);
            Properties.Captions.Add("HECENLUSERDEFARRAY01CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY02CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY03CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY04CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY05CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray05Code);
            Properties.Captions.Add("HECENLUSERDEFARRAY01NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY02NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY03NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY04NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HECENLUSERDEFARRAY05NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray05Name);
            // In charge rows HEDCSRID and HEBILLSPLRID come from PURDOC, and HEENTRYDATE and
            // HEDOCNUM come from CHA. Every other column captioned from here to the end of the
            // method is NULL in charge rows.
            Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
            Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
            Properties.Captions.Add("HEEXECUTIONDATE", seCaptions.sExecutionDate);
            Properties.Captions.Add("HEBILLSPLRID", seCaptions.sSplrID);
            Properties.Captions.Add("HEBILLSBPRID", seCaptions.sSupplierBranchID);
            Properties.Captions.Add("HEPMMTID", seCaptions.sPaymentMethodId);
            Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
            Properties.Captions.Add("HECOLLAGNTID", seCaptions.sCollAgntID);
            Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            // The currency and both exchange rates are NULL in charge rows.
            Properties.Captions.Add("HETRANSCURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
            Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            Properties.Captions.Add("HEVTSTID", seCaptions.sVtstID);
            Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            Properties.Captions.Add("HETPURID", seCaptions.sTransportPurpose);
            Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
            Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);
            // The two justification columns and the remarks are NULL in charge rows.
            Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
            Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
            Properties.Captions.Add("HEREMARKS", seCaptions.sRemarks);
            Properties.Captions.Add("HEISOFFICIAL", seCaptions.sIsOfficial);
            Properties.Captions.Add("HEORDEREDSPLRID", seCaptions.sOrderedSplID);
            Properties.Captions.Add("HEORDEREDSBPRID", seCaptions.sOrderedSplBrID);
            // The ship-to trader type, trader and trader branch are NULL in charge rows.
            Properties.Captions.Add("HESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
            Properties.Captions.Add("HESHIPTOTRADERID", seCaptions.sShipToTrdrID);
            Properties.Captions.Add("HESHIPTOTRADERBRID", seCaptions.sShipToTrdrBrID);
            Properties.Captions.Add("HEENTITYDESCR", seCaptions.sEntityDescr);
            // The address and contact columns run through HEEMAIL. All are NULL in charge rows,
            // since only order lines carry them.
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            Properties.Captions.Add("HECITY", seCaptions.sCity);
            Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);
            Properties.Captions.Add("HEREGION", seCaptions.sRegion);
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
        }
    }
}
