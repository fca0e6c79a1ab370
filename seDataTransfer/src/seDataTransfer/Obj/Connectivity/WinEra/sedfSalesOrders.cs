/*
 * Supplies the sales-order source for one migration item: a SQL query that returns order lines and
 * document-charge rows in one result, plus display captions keyed by the same column names.
 * GetStatement builds the rowset and SetColumnCaptions labels its columns. Both are protected
 * overrides, so the inherited sedfSalesOrdersBase code decides when they run. Charge rows reuse
 * their order's header identifiers through a join on HEMIGRKEY, so a charge lines up with its
 * order under the same key. The attribute on the class carries the item's registration values.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra;

/// <summary>
/// The three attribute arguments are passed as literal values. The second selects the source system
/// type from sedfSystemType. The third repeats the class name as a string, so renaming the class
/// leaves that string unchanged.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSalesOrders")]
public class sedfSalesOrders : sedfSalesOrdersBase
{
	protected override string GetStatement()
	{
		// The first SELECT returns every PL_SalesOrders row unchanged, and UNION ALL then appends
		// one row per joined document charge, keeping duplicates. UNION ALL matches columns by
		// position and takes their names from the first SELECT, so both lists must keep the same
		// count and order. A column added to one part needs a NULL placeholder in the same slot of
		// the other. Charge rows take branch, dates and charge values from PL_DocumentCharges,
		// warehouses, HEDCSRID and billing customer from the order, and NULL for every item, price
		// and line-value field.
		return "SELECT \r\n       HEMIGRKEY\r\n      ,HECMBRID\r\n      ,HECBWHID\r\n      ,HECBWHID2\r\n      ,HEDCSRID\r\n      ,HEOFFICIALDATE\r\n      ,HEENTRYDATE\r\n      ,HEEXECUTIONDATE\r\n      ,HEBILLCSTMID\r\n      ,HEBILLCSBRID\r\n      ,HEPMMTID\r\n      ,HEAGNTID\r\n      ,HECOLLAGNTID\r\n      ,HEDOCNUM\r\n      ,HEDOCCODE\r\n      ,HETRANSCURRID\r\n      ,HEEXRATEBOOK\r\n      ,HEEXRATEENTITY\r\n      ,HEVTSTID\r\n      ,HEVTEXID\r\n      ,HETPURID\r\n      ,HESHPMID\r\n      ,HETRMNID\r\n      ,HEJUSTIFICATION\r\n      ,HEJUSTIFICATION2\r\n      ,HEREMARKS\r\n      ,HEISOFFICIAL\r\n      ,HEORDEREDSPLRID\r\n      ,HEORDEREDSBPRID\r\n      ,HESHIPTOTRADERTYPE\r\n      ,HESHIPTOTRADERID\r\n      ,HESHIPTOTRADERBRID\r\n      ,HEENTITYDESCR\r\n      ,HESTREET\r\n      ,HESTREETNUMBER\r\n      ,HEPOSTALCODE\r\n      ,HECITY\r\n      ,HEPREFECTURE\r\n      ,HEREGION\r\n      ,HECNTRID\r\n      ,HEEMAIL\r\n      ,HEPHONE1\r\n      ,HEPHONE2\r\n      ,HESHIPTOVOUCHERNO\r\n      ,HEDISPATCHDATETIME\r\n      ,HESHIPTOJUSTIFICATION\r\n      ,HEUSERDEFTEXT01\r\n      ,HEUSERDEFTEXT02\r\n      ,HEUSERDEFTEXT03\r\n      ,HEUSERDEFTEXT04\r\n      ,HEUSERDEFTEXT05\r\n      ,HEUSERDEFNUM01\r\n      ,HEUSERDEFNUM02\r\n      ,HEUSERDEFNUM03\r\n      ,HEUSERDEFNUM04\r\n      ,HEUSERDEFNUM05\r\n      ,HEUSERDEFDATE01\r\n      ,HEUSERDEFDATE02\r\n      ,HEUSERDEFDATE03\r\n      ,HEUSERDEFDATE04\r\n      ,HEUSERDEFDATE05\r\n      ,HEUSERDEFARRAY01CODE\r\n      ,HEUSERDEFARRAY02CODE\r\n      ,HEUSERDEFARRAY03CODE\r\n      ,HEUSERDEFARRAY04CODE\r\n      ,HEUSERDEFARRAY05CODE\r\n      ,HEUSERDEFARRAY01NAME\r\n      ,HEUSERDEFARRAY02NAME\r\n      ,HEUSERDEFARRAY03NAME\r\n      ,HEUSERDEFARRAY04NAME\r\n      ,HEUSERDEFARRAY05NAME\r\n      ,HEUSERDEFBOOL01\r\n      ,HEUSERDEFBOOL02\r\n      ,HEUSERDEFBOOL03\r\n      ,HEUSERDEFBOOL04\r\n      ,HEUSERDEFBOOL05\r\n      ,HETDISCVAL\r\n      ,HETRADERDISCOUNTVAL\r\n      ,HEISADDITIONALCHARGE\r\n      ,HEADCHADDITIONALCHARGEID\r\n      ,HEADCHPERCENTAGE\r\n      ,HEADCHVALUE\r\n      ,HEADCHVATVALUE\r\n      ,HESCANCODE\r\n      ,HEITEMID\r\n      ,HEITEMCODE\r\n      ,HEITEMDESCRIPTION\r\n      ,HELINENUM\r\n      ,HEINVENTORYATTRIBUTE1\r\n      ,HEINVENTORYATTRIBUTE2\r\n      ,HEINVENTORYATTRIBUTE3\r\n      ,HEAQTY\r\n      ,HEBQTY\r\n      ,HEPRICE\r\n      ,HECENLCBWHID\r\n      ,HECENLCBWHID2\r\n      ,HELINETYPE\r\n      ,HECENLVTCTID\r\n      ,HECENLLINEDISCOUNTVALUE\r\n      ,HECENLLINEDISCOUNTVALUE2\r\n      ,HECENLLINEDISCOUNTVALUE3\r\n      ,HECENLLINEDISCOUNTVALUE4\r\n      ,HECENLLINEDISCOUNTVALUE5\r\n      ,HECENLITEMDISCOUNTVALUE\r\n      ,HECENLNETVALUE\r\n      ,HECENLVATVALUE\r\n      ,HECENLTOTALVALUE\r\n      ,HECENLUSERDEFTEXT01\r\n      ,HECENLUSERDEFTEXT02\r\n      ,HECENLUSERDEFTEXT03\r\n      ,HECENLUSERDEFTEXT04\r\n      ,HECENLUSERDEFTEXT05\r\n      ,HECENLUSERDEFNUM01\r\n      ,HECENLUSERDEFNUM02\r\n      ,HECENLUSERDEFNUM03\r\n      ,HECENLUSERDEFNUM04\r\n      ,HECENLUSERDEFNUM05\r\n      ,HECENLUSERDEFDATE01\r\n      ,HECENLUSERDEFDATE02\r\n      ,HECENLUSERDEFDATE03\r\n      ,HECENLUSERDEFDATE04\r\n      ,HECENLUSERDEFDATE05\r\n      ,HECENLUSERDEFARRAY01CODE\r\n      ,HECENLUSERDEFARRAY02CODE\r\n      ,HECENLUSERDEFARRAY03CODE\r\n      ,HECENLUSERDEFARRAY04CODE\r\n      ,HECENLUSERDEFARRAY05CODE\r\n      ,HECENLUSERDEFARRAY01NAME\r\n      ,HECENLUSERDEFARRAY02NAME\r\n      ,HECENLUSERDEFARRAY03NAME\r\n      ,HECENLUSERDEFARRAY04NAME\r\n      ,HECENLUSERDEFARRAY05NAME\r\n  FROM PL_SalesOrders\r\nUNION ALL\r\nSELECT \r\n CHA.HEMIGRKEY\r\n,CHA.HECMBRID\r\n,SALDOC.HECBWHID\r\n,SALDOC.HECBWHID2\r\n,SALDOC.HEDCSRID\r\n,CHA.HEOFFICIALDATE\r\n,CHA.HEENTRYDATE\r\n,NULL AS HEEXECUTIONDATE\r\n,SALDOC.HEBILLCSTMID\r\n,SALDOC.HEBILLCSBRID\r\n,NULL AS HEPMMTID\r\n,NULL AS HEAGNTID\r\n,NULL AS HECOLLAGNTID\r\n,NULL AS HEDOCNUM\r\n,NULL AS HEDOCCODE\r\n,NULL AS HETRANSCURRID\r\n,NULL AS HEEXRATEBOOK\r\n,NULL AS HEEXRATEENTITY\r\n,NULL AS HEVTSTID\r\n,NULL AS HEVTEXID\r\n,NULL AS HETPURID\r\n,NULL AS HESHPMID\r\n,NULL AS HETRMNID\r\n,NULL AS HEJUSTIFICATION\r\n,NULL AS HEJUSTIFICATION2\r\n,NULL AS HEREMARKS\r\n,NULL AS HEISOFFICIAL\r\n,NULL AS HEORDEREDSPLRID\r\n,NULL AS HEORDEREDSBPRID\r\n,NULL AS HESHIPTOTRADERTYPE\r\n,NULL AS HESHIPTOTRADERID\r\n,NULL AS HESHIPTOTRADERBRID\r\n,NULL AS HEENTITYDESCR\r\n,NULL AS HESTREET\r\n,NULL AS HESTREETNUMBER\r\n,NULL AS HEPOSTALCODE\r\n,NULL AS HECITY\r\n,NULL AS HEPREFECTURE\r\n,NULL AS HEREGION\r\n,NULL AS HECNTRID\r\n,NULL AS HEEMAIL\r\n,NULL AS HEPHONE1\r\n,NULL AS HEPHONE2\r\n,NULL AS HESHIPTOVOUCHERNO\r\n,NULL AS HEDISPATCHDATETIME\r\n,NULL AS HESHIPTOJUSTIFICATION\r\n,NULL AS HEUSERDEFTEXT01\r\n,NULL AS HEUSERDEFTEXT02\r\n,NULL AS HEUSERDEFTEXT03\r\n,NULL AS HEUSERDEFTEXT04\r\n,NULL AS HEUSERDEFTEXT05\r\n,NULL AS HEUSERDEFNUM01\r\n,NULL AS HEUSERDEFNUM02\r\n,NULL AS HEUSERDEFNUM03\r\n,NULL AS HEUSERDEFNUM04\r\n,NULL AS HEUSERDEFNUM05\r\n,NULL AS HEUSERDEFDATE01\r\n,NULL AS HEUSERDEFDATE02\r\n,NULL AS HEUSERDEFDATE03\r\n,NULL AS HEUSERDEFDATE04\r\n,NULL AS HEUSERDEFDATE05\r\n,NULL AS HEUSERDEFARRAY01CODE\r\n,NULL AS HEUSERDEFARRAY02CODE\r\n,NULL AS HEUSERDEFARRAY03CODE\r\n,NULL AS HEUSERDEFARRAY04CODE\r\n,NULL AS HEUSERDEFARRAY05CODE\r\n,NULL AS HEUSERDEFARRAY01NAME\r\n,NULL AS HEUSERDEFARRAY02NAME\r\n,NULL AS HEUSERDEFARRAY03NAME\r\n,NULL AS HEUSERDEFARRAY04NAME\r\n,NULL AS HEUSERDEFARRAY05NAME\r\n,NULL AS HEUSERDEFBOOL01\r\n,NULL AS HEUSERDEFBOOL02\r\n,NULL AS HEUSERDEFBOOL03\r\n,NULL AS HEUSERDEFBOOL04\r\n,NULL AS HEUSERDEFBOOL05\r\n,NULL AS HETDISCVAL\r\n,NULL AS HETRADERDISCOUNTVAL\r\n,CHA.HEISADDITIONALCHARGE\r\n,CHA.HEADCHADDITIONALCHARGEID\r\n,NULL AS HEADCHPERCENTAGE\r\n,CHA.HEADCHVALUE\r\n,CHA.HEADCHVATVALUE\r\n,NULL AS HESCANCODE\r\n,NULL AS HEITEMID\r\n,NULL AS HEITEMCODE\r\n,NULL AS HEITEMDESCRIPTION\r\n,999999+CHA.HECHARGELINEID AS HELINENUM\r\n,NULL AS HEINVENTORYATTRIBUTE1\r\n,NULL AS HEINVENTORYATTRIBUTE2\r\n,NULL AS HEINVENTORYATTRIBUTE3\r\n,NULL AS HEAQTY\r\n,NULL AS HEBQTY\r\n,NULL AS HEPRICE\r\n,NULL AS HECENLCBWHID\r\n,NULL AS HECENLCBWHID2\r\n,NULL AS HELINETYPE\r\n,NULL AS HECENLVTCTID\r\n,NULL AS HECENLLINEDISCOUNTVALUE\r\n,NULL AS HECENLLINEDISCOUNTVALUE2\r\n,NULL AS HECENLLINEDISCOUNTVALUE3\r\n,NULL AS HECENLLINEDISCOUNTVALUE4\r\n,NULL AS HECENLLINEDISCOUNTVALUE5\r\n,NULL AS HECENLITEMDISCOUNTVALUE\r\n,NULL AS HECENLNETVALUE\r\n,NULL AS HECENLVATVALUE\r\n,NULL AS HECENLTOTALVALUE\r\n,NULL AS HECENLUSERDEFTEXT01\r\n,NULL AS HECENLUSERDEFTEXT02\r\n,NULL AS HECENLUSERDEFTEXT03\r\n,NULL AS HECENLUSERDEFTEXT04\r\n,NULL AS HECENLUSERDEFTEXT05\r\n,NULL AS HECENLUSERDEFNUM01\r\n,NULL AS HECENLUSERDEFNUM02\r\n,NULL AS HECENLUSERDEFNUM03\r\n,NULL AS HECENLUSERDEFNUM04\r\n,NULL AS HECENLUSERDEFNUM05\r\n,NULL AS HECENLUSERDEFDATE01\r\n,NULL AS HECENLUSERDEFDATE02\r\n,NULL AS HECENLUSERDEFDATE03\r\n,NULL AS HECENLUSERDEFDATE04\r\n,NULL AS HECENLUSERDEFDATE05\r\n,NULL AS HECENLUSERDEFARRAY01CODE\r\n,NULL AS HECENLUSERDEFARRAY02CODE\r\n,NULL AS HECENLUSERDEFARRAY03CODE\r\n,NULL AS HECENLUSERDEFARRAY04CODE\r\n,NULL AS HECENLUSERDEFARRAY05CODE\r\n,NULL AS HECENLUSERDEFARRAY01NAME\r\n,NULL AS HECENLUSERDEFARRAY02NAME\r\n,NULL AS HECENLUSERDEFARRAY03NAME\r\n,NULL AS HECENLUSERDEFARRAY04NAME\r\n,NULL AS HECENLUSERDEFARRAY05NAME\r\nFROM PL_DocumentCharges  CHA\r\n  INNER JOIN (\r\n    SELECT DISTINCT HEMIGRKEY,HECBWHID,HECBWHID2,HEDCSRID,HEBILLCSTMID,HEBILLCSBRID \r\n    FROM PL_SalesOrders \r\n  ) SALDOC ON CHA.HEMIGRKEY=SALDOC.HEMIGRKEY";
	}

	/// <summary>
	/// Fills Properties.Captions with a display label per column name. The keys are spelled exactly
	/// like the query's column names, including the AS aliases in the charge part, so a renamed
	/// column in GetStatement needs the same rename here.
	/// </summary>
	protected override void SetColumnCaptions()
	{
		// The inherited captions are added first, and every entry below goes into the same
		// Properties.Captions collection after them.
		base.SetColumnCaptions();
		// HEMIGRKEY is the one column both query parts take from their own tables and the one the
		// charge join matches on, so this label covers order and charge rows alike.
		base.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
		base.Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
		// Both warehouse columns, like HEDCSRID and the billing customer and branch, are values
		// that charge rows copy from their order through the DISTINCT subquery rather than from
		// the charge table.
		base.Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
		base.Properties.Captions.Add("HECBWHID2", seCaptions.sCompWarehouseID2);
		base.Properties.Captions.Add("HEBILLCSBRID", seCaptions.sCsbrID);
		base.Properties.Captions.Add("HEDCSRID", seCaptions.sDescription);
		// HEENTRYDATE is filled on charge rows from the charge table, while HEEXECUTIONDATE
		// labelled just below is always NULL on charge rows.
		base.Properties.Captions.Add("HEENTRYDATE", seCaptions.sEntryDate);
		base.Properties.Captions.Add("HEBILLCSTMID", seCaptions.sCstmID);
		base.Properties.Captions.Add("HEEXECUTIONDATE", seCaptions.sExecutionDate);
		base.Properties.Captions.Add("HEBILLSPLRID", seCaptions.sSplrID);
		base.Properties.Captions.Add("HEBILLSBPRID", seCaptions.sSupplierBranchID);
		// Payment, agent, document number, currency, exchange rates and VAT-status columns come
		// only from PL_SalesOrders rows; the charge part supplies NULL for each of them.
		base.Properties.Captions.Add("HEPMMTID", seCaptions.sPaymentDocID);
		base.Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
		base.Properties.Captions.Add("HECOLLAGNTID", seCaptions.sCollAgntID);
		base.Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
		base.Properties.Captions.Add("HETRANSCURRID", seCaptions.sCurrencyID);
		base.Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
		base.Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
		base.Properties.Captions.Add("HEVTSTID", seCaptions.sVtstID);
		base.Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
		base.Properties.Captions.Add("HETPURID", seCaptions.sTransportPurpose);
		base.Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
		base.Properties.Captions.Add("HETRMNID", seCaptions.sTransportMean);
		base.Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sDocJustification);
		base.Properties.Captions.Add("HEJUSTIFICATION2", seCaptions.sDocJustification2);
		base.Properties.Captions.Add("HEREMARKS", seCaptions.sRemarks);
		base.Properties.Captions.Add("HEISOFFICIAL", seCaptions.sIsOfficial);
		base.Properties.Captions.Add("HEORDEREDSPLRID", seCaptions.sOrderedSplID);
		base.Properties.Captions.Add("HEORDEREDSBPRID", seCaptions.sOrderedSplBrID);
		// The ship-to and address block is header data that charge rows leave entirely NULL, so
		// any filter on these columns excludes charge rows.
		base.Properties.Captions.Add("HESHIPTOTRADERTYPE", seCaptions.sShipToTraderType);
		base.Properties.Captions.Add("HESHIPTOTRADERID", seCaptions.sShipToTrdrID);
		base.Properties.Captions.Add("HESHIPTOTRADERBRID", seCaptions.sShipToTrdrBrID);
		base.Properties.Captions.Add("HEENTITYDESCR", seCaptions.sEntityDescr);
		base.Properties.Captions.Add("HESTREET", seCaptions.sStreet);
		base.Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
		base.Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
		base.Properties.Captions.Add("HECITY", seCaptions.sCity);
		base.Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);
		base.Properties.Captions.Add("HEREGION", seCaptions.sRegion);
		base.Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
		base.Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
		base.Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
		base.Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
		base.Properties.Captions.Add("HESHIPTOVOUCHERNO", seCaptions.sShipToVoucher);
		base.Properties.Captions.Add("HEDISPATCHDATETIME", seCaptions.sDispatchDatetime);
		base.Properties.Captions.Add("HESHIPTOJUSTIFICATION", seCaptions.sShipToJustification);
		// The five-slot user-defined groups (text, number, date, array code, array name and bool)
		// are labelled slot by slot with matching caption members. Every one of them is NULL on
		// charge rows.
		base.Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
		base.Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
		base.Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
		base.Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
		base.Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
		base.Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
		base.Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
		base.Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
		base.Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
		base.Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
		base.Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
		base.Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
		base.Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
		base.Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
		base.Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
		base.Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
		base.Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
		base.Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
		base.Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
		base.Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
		base.Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
		base.Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
		base.Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
		base.Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
		base.Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
		base.Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
		base.Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
		base.Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
		base.Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
		base.Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
		// Both discount totals are NULL on charge rows and are filled only from PL_SalesOrders.
		base.Properties.Captions.Add("HETDISCVAL", seCaptions.sTotalDiscount);
		base.Properties.Captions.Add("HETRADERDISCOUNTVAL", seCaptions.sTrdrDiscVal);
		// These are the additional-charge columns the charge part fills from PL_DocumentCharges
		// (ID, value and VAT value). HEADCHPERCENTAGE stays NULL there and has a value only on
		// PL_SalesOrders rows.
		base.Properties.Captions.Add("HEADCHADDITIONALCHARGEID", seCaptions.sAdchID);
		base.Properties.Captions.Add("HEADCHPERCENTAGE", seCaptions.sAdchPerc);
		base.Properties.Captions.Add("HEADCHVALUE", seCaptions.sAdditionChargesVal);
		base.Properties.Captions.Add("HEADCHVATVALUE", seCaptions.sAdditionChargesVatVal);
		base.Properties.Captions.Add("HESCANCODE", seCaptions.sScanCode);
		base.Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
		base.Properties.Captions.Add("HEITEMDESCRIPTION", seCaptions.sItemName);
		// HELINENUM labels both order lines and charge rows. Because of the 999999 offset in the
		// query, charge-row numbers start at 1000000 for HECHARGELINEID 1.
		base.Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
		base.Properties.Captions.Add("HEINVENTORYATTRIBUTE1", seCaptions.sInvAttr1);
		base.Properties.Captions.Add("HEINVENTORYATTRIBUTE2", seCaptions.sInvAttr2);
		base.Properties.Captions.Add("HEINVENTORYATTRIBUTE3", seCaptions.sInvAttr3);
		base.Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
		base.Properties.Captions.Add("HESRNMID", seCaptions.sSrnmID);
		// The two quantity columns and the inventory attributes above are NULL on charge rows,
		// since a charge carries no item.
		base.Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
		base.Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
		// From here on, labels are built as sCentLine, one space, then the base caption, so
		// HECENLCBWHID shows the sCentLine text followed by the sCompWarehouseID text. This keeps
		// line-level columns distinct from header columns that reuse the same base caption, such
		// as HECBWHID.
		base.Properties.Captions.Add("HECENLCBWHID", seCaptions.sCentLine + " " + seCaptions.sCompWarehouseID);
		base.Properties.Captions.Add("HECENLCBWHID2", seCaptions.sCentLine + " " + seCaptions.sCompWarehouseID2);
		base.Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
		base.Properties.Captions.Add("HECENLVTCTID", seCaptions.sCentLine + " " + seCaptions.sVatClassesID);
		// The five line-discount columns map in order to sDiscVal through sDiscVal5, with the
		// unsuffixed column paired with sDiscVal.
		base.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE", seCaptions.sCentLine + " " + seCaptions.sDiscVal);
		base.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE2", seCaptions.sCentLine + " " + seCaptions.sDiscVal2);
		base.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE3", seCaptions.sCentLine + " " + seCaptions.sDiscVal3);
		base.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE4", seCaptions.sCentLine + " " + seCaptions.sDiscVal4);
		base.Properties.Captions.Add("HECENLLINEDISCOUNTVALUE5", seCaptions.sCentLine + " " + seCaptions.sDiscVal5);
		base.Properties.Captions.Add("HECENLITEMDISCOUNTVALUE", seCaptions.sCentLine + " " + seCaptions.sItemDiscVal);
		// Net, VAT and total line values are NULL on charge rows. A charge's amounts are carried
		// in HEADCHVALUE and HEADCHVATVALUE instead.
		base.Properties.Captions.Add("HECENLNETVALUE", seCaptions.sCentLine + " " + seCaptions.sNetValue);
		base.Properties.Captions.Add("HECENLVATVALUE", seCaptions.sCentLine + " " + seCaptions.sVatValue);
		base.Properties.Captions.Add("HECENLTOTALVALUE", seCaptions.sCentLine + " " + seCaptions.sTotalValue);
		// The line-level user-defined fields mirror the header groups above, each with the
		// sCentLine prefix, so header and line labels for the same slot read differently.
		base.Properties.Captions.Add("HECENLUSERDEFTEXT01", seCaptions.sCentLine + " " + seCaptions.sUserdeftext01);
		base.Properties.Captions.Add("HECENLUSERDEFTEXT02", seCaptions.sCentLine + " " + seCaptions.sUserdeftext02);
		base.Properties.Captions.Add("HECENLUSERDEFTEXT03", seCaptions.sCentLine + " " + seCaptions.sUserdeftext03);
		base.Properties.Captions.Add("HECENLUSERDEFTEXT04", seCaptions.sCentLine + " " + seCaptions.sUserdeftext04);
		base.Properties.Captions.Add("HECENLUSERDEFTEXT05", seCaptions.sCentLine + " " + seCaptions.sUserdeftext05);
		base.Properties.Captions.Add("HECENLUSERDEFNUM01", seCaptions.sCentLine + " " + seCaptions.sUserdefnum01);
		base.Properties.Captions.Add("HECENLUSERDEFNUM02", seCaptions.sCentLine + " " + seCaptions.sUserdefnum02);
		base.Properties.Captions.Add("HECENLUSERDEFNUM03", seCaptions.sCentLine + " " + seCaptions.sUserdefnum03);
		base.Properties.Captions.Add("HECENLUSERDEFNUM04", seCaptions.sCentLine + " " + seCaptions.sUserdefnum04);
		base.Properties.Captions.Add("HECENLUSERDEFNUM05", seCaptions.sCentLine + " " + seCaptions.sUserdefnum05);
		base.Properties.Captions.Add("HECENLUSERDEFDATE01", seCaptions.sCentLine + " " + seCaptions.sUserdefdate01);
		base.Properties.Captions.Add("HECENLUSERDEFDATE02", seCaptions.sCentLine + " " + seCaptions.sUserdefdate02);
		base.Properties.Captions.Add("HECENLUSERDEFDATE03", seCaptions.sCentLine + " " + seCaptions.sUserdefdate03);
		base.Properties.Captions.Add("HECENLUSERDEFDATE04", seCaptions.sCentLine + " " + seCaptions.sUserdefdate04);
		base.Properties.Captions.Add("HECENLUSERDEFDATE05", seCaptions.sCentLine + " " + seCaptions.sUserdefdate05);
		// Array code and name captions use the sUserDeffArray members, the same ones the header
		// array columns use, so both levels share base wording apart from the prefix.
		base.Properties.Captions.Add("HECENLUSERDEFARRAY01CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray01Code);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY02CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray02Code);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY03CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray03Code);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY04CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray04Code);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY05CODE", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray05Code);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY01NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray01Name);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY02NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray02Name);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY03NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray03Name);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY04NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray04Name);
		base.Properties.Captions.Add("HECENLUSERDEFARRAY05NAME", seCaptions.sCentLine + " " + seCaptions.sUserDeffArray05Name);
		// CENLCLASSTYPECODE and CENLCLASSCATCODE are keyed without the HE prefix that the other
		// keys carry, so a column meant to use these labels must carry exactly those names.
		base.Properties.Captions.Add("CENLCLASSTYPECODE", seCaptions.sCentLine + " " + seCaptions.sClassTypeCode);
		base.Properties.Captions.Add("CENLCLASSCATCODE", seCaptions.sCentLine + " " + seCaptions.sClassCatCode);
		base.Properties.Captions.Add("HECENLWEIGHT", seCaptions.sCentLine + " " + seCaptions.sWeight);
		base.Properties.Captions.Add("HECENLGROSSWEIGHT", seCaptions.sCentLine + " " + seCaptions.sGrossWeight);
		base.Properties.Captions.Add("HECENLSURFACE", seCaptions.sCentLine + " " + seCaptions.sSurface);
		base.Properties.Captions.Add("HECENLVOLUME", seCaptions.sCentLine + " " + seCaptions.sVolume);
		// The last entry follows the same prefixed pattern. Any new column needs its own key added
		// here in the same way, because this method builds captions only from these explicit
		// calls.
		base.Properties.Captions.Add("HECENLCOMMENT", seCaptions.sCentLine + " " + seCaptions.sComment);
	}
}
