/*
 * Defines a migration item that selects service items from the source database and gives each
 * selected column a display caption. GetStatement returns one SQL SELECT over RSE, filtered by a
 * @COMPANYID parameter. Its aliased columns carry the code, name, unit, prices and discounts, plus
 * 27 user-defined attribute values. Init names the item, and SetColumnCaptions maps aliases to
 * resource captions, so the SQL aliases and the caption keys must be changed together. Both
 * overrides call their base version first and then write into the shared Properties object.
 */
using Hercules.Obj.INF.DataObjects.MasterData;
using Hercules.Obj.INF.DataObjects.StDb;
using Hercules.Obj.INF.DataObjects.Stocks;
using Hercules.Obj.INF.DataObjects.Sys;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
	/// <summary>
	/// The third attribute argument is a plain string equal to the class name, so renaming the
	/// class does not update it.
	/// </summary>
	[sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfServices")]
	public class sedfServices : sedfEntityBase<sedfMasterProperties>
	{
		/// <summary>
		/// Every UDA column is a correlated scalar subquery filtered on AAID, DEFTYPE, DOMAINTYPE 6
		/// and DOMAINID = RSE.ID. Each such filter must therefore match at most one row, or SQL
		/// Server raises an error when the query runs. The FYE join picks the highest ID among the
		/// company's state-3 rows. IIF and ICV are then matched only on that FYE, so price rows of
		/// other FYE rows are never read.
		/// </summary>
		protected override string GetStatement()
		{
			// Rows come only from RSE for the given company with MAYTRANSACT = 1. Prices are those
			// of the last FYE in state 3. The other joins are LEFT, so an item with no unit, no FYE
			// row in state 3 or no price row is still returned, with its price columns null or
			// defaulted.
			return "SELECT \r\n" +
				   "  RSE.ID AS HEMIGRKEY\r\n" +
				   " ,RSE.ABBREVIATION AS HECODE\r\n" +
				   " ,RSE.[NAME] AS HENAME\r\n" +
				   " ,RSE.FULLDESCRIPTION AS HEDETAILEDDESCR\r\n" +
				   " ,RSE.MEUIDBASIC AS HEAMSNTID\r\n" +
				   " ,MEU.[NAME] AS HEAMSNTNAME\r\n" +
				   " ,RSE.REMARKS AS HECOMMENTS\r\n" +
				   " ,Abs(IIF.DISCOUNT) HEDISCOUNT\r\n" +
				   " ,(case Abs(IIF.MAXDISCOUNT) when 0 then null else Abs(IIF.MAXDISCOUNT) end) HEMAXDISCOUNT\r\n" +
				   " ,ISNULL(ICV.LASTCOSTPRICE,0) AS HEPURCHASEPRICE\r\n" +
				   " ,ISNULL([IIF].RETAILPRICE,0) AS HERETAILPRICE\r\n" +
				   " ,ISNULL([IIF].GROSSPRICE,0) HEWHOLESALESPRICE\r\n" +
				   " ,IsNull(IIF.GROSSMARKUP,0)  AS HEWHOLESALESMARKUP\r\n" +
				   " ,IsNull(IIF.RETAILMARKUP,0)  AS HERETAILMARKUP\r\n" +
				   " ,IIF.COST AS HESTDCOST \r\n" +
				   "	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFBOOL01\r\n" +
				   "	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFBOOL02\r\n" +
				   "	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFBOOL03\r\n" +
				   "	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFBOOL04\r\n" +
				   "	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFDATE01 \r\n" +
				   "	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFDATE02\r\n" +
				   "	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFDATE03 \r\n" +
				   "	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFDATE04 \r\n" +
				   "	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM01 \r\n" +
				   "	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM02\r\n" +
				   "	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM03\r\n" +
				   "	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM04\r\n" +
				   "	,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM05\r\n" +
				   "	,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM06\r\n" +
				   "	,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFNUM07\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT01\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT02\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT03\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT04\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=5 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT05\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=6 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT06\r\n" +
				   "	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=7 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFTEXT07\r\n" +
				   "	,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV [UDV] ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=1 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFARRAY01NAME\r\n" +
				   "	,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV [UDV] ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=2 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFARRAY02NAME\r\n" +
				   "	,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV [UDV] ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=3 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFARRAY03NAME\r\n" +
				   "	,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV [UDV] ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=4 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFARRAY04NAME\r\n" +
				   "	,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV [UDV] ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=5 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=6 AND UDA.DOMAINID=RSE.ID ) AS HEUSERDEFARRAY05NAME\r\n" +
				   " FROM EliteUser.RSE RSE\r\n" +
				   " LEFT JOIN EliteUser.MEU MEU  ON RSE.MEUIDBASIC=MEU.ID\r\n" +
				   " LEFT JOIN EliteUser.FYE FYE ON RSE.COMID=FYE.COMID AND FYE.STATE=3 AND FYE.ID = (SELECT MAX(ID) FROM EliteUser.FYE LASTFYE WHERE LASTFYE.COMID=RSE.COMID AND LASTFYE.STATE=3)\r\n" +
				   " LEFT JOIN EliteUser.[IIF] [IIF]  ON RSE.ID=IIF.ITEID AND FYE.ID=IIF.FYEID\r\n" +
				   " LEFT JOIN EliteUser.ICV ICV ON RSE.ID=ICV.INIID AND FYE.ID=ICV.FYEID AND ICV.SCOID=0\r\n" +
				   " WHERE \r\n" +
				   " RSE.COMID = @COMPANYID AND\r\n" +
				   " RSE.MAYTRANSACT = 1";
		}

		/// <summary>
		/// Sets the name and resource description shown for this migration item after the base
		/// defaults are in place.
		/// </summary>
		public override void Init()
		{
			// Because base.Init runs first, the two assignments below overwrite any Name or
			// Description the base sets, not the other way round.
			base.Init();
			Properties.Name = "Services";
			Properties.Description = seResources.sServices;
		}

		/// <summary>
		/// Adds one caption per column alias in GetStatement, and the keys must match those aliases
		/// exactly. Adding a key twice, here or in the base, makes Add throw if Captions is a
		/// dictionary.
		/// </summary>
		protected override void SetColumnCaptions()
		{
			base.SetColumnCaptions();
			// The migration key is RSE.ID, which is also the DOMAINID that every user-defined
			// subquery is correlated on.
			Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			Properties.Captions.Add("HECODE", seCaptions.sCode);
			Properties.Captions.Add("HENAME", seCaptions.sName);
			Properties.Captions.Add("HEDETAILEDDESCR", seCaptions.sDetailDescr);
			// HEAMSNTNAME is selected but gets no caption here.
			Properties.Captions.Add("HEAMSNTID", seCaptions.sAMsntId);
			Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
			// The query applies Abs to DISCOUNT, so a stored -10 and a stored 10 both arrive here
			// as 10.
			Properties.Captions.Add("HEDISCOUNT", seCaptions.sDiscount);
			// Unlike HEDISCOUNT, a zero maximum becomes null in the query: a MAXDISCOUNT of -5
			// gives 5, while 0 gives null rather than 0.
			Properties.Captions.Add("HEMAXDISCOUNT", seCaptions.sMaxdiscount);
			// This value comes from ICV, not IIF, and only from the SCOID = 0 row of the chosen
			// FYE. With no state-3 FYE the join finds nothing, and ISNULL turns the value into 0.
			// The retail and wholesale prices and both markups default to 0 in the same way.
			Properties.Captions.Add("HEPURCHASEPRICE", seCaptions.sPurchaseprice);
			Properties.Captions.Add("HERETAILPRICE", seCaptions.sRetailprice);
			Properties.Captions.Add("HEWHOLESALESPRICE", seCaptions.sWholesalesprice);
			Properties.Captions.Add("HEWHOLESALESMARKUP", seCaptions.sWholesalesmarkup);
			Properties.Captions.Add("HERETAILMARKUP", seCaptions.sRetailmarkup);
			// HESTDCOST has no ISNULL in the query, so it is null rather than 0 when no IIF row
			// matches.
			Properties.Captions.Add("HESTDCOST", seCaptions.sStdCost);
			// Each BOOL value reads LOGICALVAL with DEFTYPE 3. It is 0 when the UDA row holds a
			// null, but null when no UDA row exists for that AAID, since ISNULL sits inside the
			// subquery.
			Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
			Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
			Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
			Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
			// The date columns read DATEVAL with DEFTYPE 6 and have no default, so absent values
			// stay null.
			Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
			Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
			Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
			Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
			Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
			Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
			Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
			Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
			// NUM05 to NUM07 read PERCENTVAL with DEFTYPE 5 for AAID 1 to 3, not NUMBERVAL, so
			// their numbering does not follow AAID: NUM05 pairs with AAID 1.
			Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
			Properties.Captions.Add("HEUSERDEFNUM06", seCaptions.sUserdefnum06);
			Properties.Captions.Add("HEUSERDEFNUM07", seCaptions.sUserdefnum07);
			// TEXT01 to TEXT07 read ALPHANUMVAL with DEFTYPE 2 for AAID 1 to 7, with no default.
			Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
			Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
			Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
			Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
			Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
			Properties.Captions.Add("HEUSERDEFTEXT06", seCaptions.sUserdeftext06);
			Properties.Captions.Add("HEUSERDEFTEXT07", seCaptions.sUserdeftext07);
			// The five array captions share one format string, with the two-digit slot number
			// filling its placeholder.
			Properties.Captions.Add("HEUSERDEFARRAY01NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, "01"));
			// Each array column returns UDV.NAME through an inner join on ARRAYIDVAL. A UDA row
			// whose ARRAYIDVAL matches no UDV row gives null. If it matches several UDV rows, the
			// scalar subquery fails.
			Properties.Captions.Add("HEUSERDEFARRAY02NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, "02"));
			Properties.Captions.Add("HEUSERDEFARRAY03NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, "03"));
			Properties.Captions.Add("HEUSERDEFARRAY04NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, "04"));
			Properties.Captions.Add("HEUSERDEFARRAY05NAME", string.Format(seCaptions.sCstmBrUserDefArrayName, "05"));
		}
	}
}
