/*
 * Exports debtor accounts (CDA rows with NATURE 1 for @COMPANYID) with their trader, tax office,
 * occupation, currency and user-defined field values, sorted by account abbreviation. The query
 * returns one row per debtor per address, not one row per debtor. The address list joins the
 * trader's own primary address with every branch address of that trader. SetColumnCaptions adds
 * labels for many of the returned columns on top of whatever the base class adds.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
  [Obj.Connectivity.Base.sedfMigrationItem("Hercules", Obj.Connectivity.Base.sedfSystemType.Control, "sedfDebtors")]
  public class sedfDebtors : Obj.Connectivity.Entities.sedfDebtorsBase
  {
    /// <summary>
    /// Row fan-out example: a debtor whose trader has two TAD branch rows yields three rows: one
    /// marked 'PRIMARY' with ADDRESSTYPE -1, then one per branch. A debtor with no trader still
    /// yields one row, with every address column NULL.
    /// </summary>
    protected override string GetStatement()
    {
      // In the address list, the primary row's ID is prefixed with 'T', so it cannot equal a
      // stringified TAD ID. UNION also removes identical rows. Branch rows have no third phone, so
      // HEPHONE3 is NULL for them. The phone type column is the constant 2 for phones 1 to 3 and 4
      // for the fax, which is returned as phone 4. CAST to VARCHAR without a length uses SQL
      // Server's default of 30 characters.
      return @"SELECT 
	 CDA.ID AS HEMIGRKEY
	,TRD.ID AS HETRADERID
	,CDA.ABBREVIATION AS HECODE 
	,TRD.[NAME] AS HENAME
	,TRD.AFM AS HETIN
    ,TRD.DOYID AS HETFFCID
     ,DOY.[NAME] AS HETFFCNAME
	 ,2 AS HEPHONETYPE1
	,TADALL.PHONE1 AS HEPHONE1
	 ,2 AS HEPHONETYPE2
	,TADALL.PHONE2 AS HEPHONE2
	 ,2 AS HEPHONETYPE3
    ,TADALL.PHONE3 AS HEPHONE3
	, 4 AS HEPHONETYPE4
	,TADALL.FAX AS HEPHONE4
	,TRD.REMARKS AS HECOMMENTS
	,(CASE TADALL.ADDRESSTYPE WHEN -1 THEN 2 WHEN 0 THEN 1 WHEN 1 THEN 5 WHEN 2 THEN 3 WHEN 3 THEN 6 ELSE 1 END) AS HETRDSADDRESSSTATUS
	,TADALL.ABBREVIATION AS HEBRANCHCODE
	,TADALL.NAME AS HETRBRNAME
	,TADALL.EMAIL AS HEEMAIL
	,TADALL.ZIPCODE AS HEPOSTALCODE
	,TADALL.STREET AS HESTREET
	,TADALL.STRNUMBER AS HESTREETNUMBER
	,CUR.ID AS HECURRID
	,CDA.VATSTATUS AS HEVTSTID
	,OCP.NAME AS HEOCCUPATIONNAME
    ,TADALL.CNTNAME AS HECOUNTRYNAME
	,TADALL.CITY HECITY 
	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFBOOL01
	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFBOOL02
	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFBOOL03
	,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFBOOL04
	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFDATE01 
	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFDATE02
	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFDATE03 
	,(SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFDATE04 
	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM01 
	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM02
	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM03
	,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM04
	,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM05
	,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM06
	,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFNUM07
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT01
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT02
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT03
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT04
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=5 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT05
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=6 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT06
	,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=7 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFTEXT07
,CDA.SLMID AS HESALESMANID
FROM 
	EliteUser.CDA CDA
	LEFT JOIN EliteUser.CUR CUR ON CDA.CURID=CUR.ID
	LEFT JOIN EliteUser.TRD TRD ON CDA.TRDID=TRD.ID
	LEFT JOIN EliteUser.OCP OCP ON TRD.OCPID=OCP.ID
	LEFT JOIN EliteUser.DOY DOY ON TRD.DOYID=DOY.ID
	LEFT JOIN 
			( SELECT 'T' + CAST(TRD.ID AS VARCHAR) ID, TRD.ID TRDID, 'PRIMARY' ABBREVIATION, 'PRIMARY' NAME, -1 ADDRESSTYPE, CNT.ID CNTID, CNT.NAME CNTNAME, 
					 PHONE1, PHONE2, PHONE3,EMAIL, FAX, ZIPCODE, CITY, STREET, STRNUMBER, GEP.ID GEPID, GEP.NAME GEPNAME 
			  FROM EliteUser.TRD TRD 
			  LEFT JOIN EliteUser.CNT CNT ON TRD.CNTID=CNT.ID
			  LEFT JOIN EliteUser.GEP GEP ON TRD.GEPID=GEP.ID
			  UNION 
			  SELECT CAST(TAD.ID AS VARCHAR) ID, TAD.TRDID, TAD.ABBREVIATION, TAD.NAME, ISNULL(ADDRESSTYPE, 0) ADDRESSTYPE, CNT.ID CNTID, CNT.NAME CNTNAME, 
					 TAD.PHONE1, TAD.PHONE2, NULL AS PHONE3,TAD.EMAIL, TAD.FAX, TAD.ZIPCODE, TAD.CITY, TAD.STREET, TAD.STRNUMBER, GEP.ID GEPID, GEP.NAME GEPNAME 
			  FROM EliteUser.TAD TAD 
			  LEFT JOIN EliteUser.TRD TRD ON TAD.TRDID=TRD.ID
			  LEFT JOIN EliteUser.CNT CNT ON TAD.CNTID=CNT.ID
			  LEFT JOIN EliteUser.GEP GEP ON TRD.GEPID=GEP.ID
			) TADALL ON TADALL.TRDID=TRD.ID
WHERE 
	CDA.NATURE=1 AND 
	CDA.COMID=@COMPANYID
ORDER BY CDA.ABBREVIATION";
    }

    protected override void SetColumnCaptions()
    {
      base.SetColumnCaptions();
      // HEMIGRKEY carries the raw CDA.ID. HETRADERID carries the trader ID, which can be NULL when
      // no trader is linked.
      Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
      Properties.Captions.Add("HETRADERID", seCaptions.sTraderid);
      Properties.Captions.Add("HETIN", seCaptions.sTIN);
      Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
      Properties.Captions.Add("HETFFCNAME", seCaptions.sTffcName);
      Properties.Captions.Add("HEPHONETYPE1", seCaptions.sPhoneType1);
      Properties.Captions.Add("HEPHONETYPE2", seCaptions.sPhoneType2);
      Properties.Captions.Add("HEPHONETYPE3", seCaptions.sPhoneType3);
      Properties.Captions.Add("HEPHONE3", seCaptions.sPhone3);
      Properties.Captions.Add("HEPHONETYPE4", seCaptions.sPhoneType4);
      Properties.Captions.Add("HEPHONE4", seCaptions.sPhone4);
      // The status is remapped from the address type: -1 (primary) becomes 2, 0 becomes 1, 1
      // becomes 5, 2 becomes 3, and 3 becomes 6. Any other value becomes 1, including NULL when
      // the debtor has no trader. A branch row with a NULL type is first turned into 0, so it gets
      // 1.
      Properties.Captions.Add("HETRDSADDRESSSTATUS", seCaptions.sTrdrsAddressStatus);
      Properties.Captions.Add("HEBRANCHCODE", seCaptions.sBranchCode);
      Properties.Captions.Add("HETRBRNAME", seCaptions.sTrbrName);
      Properties.Captions.Add("HESTREET", seCaptions.sStreet);
      Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
      Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
      Properties.Captions.Add("HEOCCUPATIONNAME", seCaptions.sOccupationName);
      Properties.Captions.Add("HECOUNTRYNAME", seCaptions.sCountryName);
      // Each user-defined column comes from its own scalar subquery on UDA, matched by slot
      // (AAID), value kind (DEFTYPE) and DOMAINTYPE 4 for this account. The ISNULL in the boolean
      // subqueries applies only when a UDA row exists. With no row, the value is NULL, not 0. If
      // more than one UDA row matches, SQL Server raises an error for the whole query.
      Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
      Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
      Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
      Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
      Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
      Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
      Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
      Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
      Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
      Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
      Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
      Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
      // HEUSERDEFNUM05 to 07 come from the percentage values (DEFTYPE 5, slots 1 to 3), not from
      // further numeric slots. HEUSERDEFNUM01 to 04 come from NUMBERVAL slots 1 to 4.
      Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
      Properties.Captions.Add("HEUSERDEFNUM06", seCaptions.sUserdefnum06);
      Properties.Captions.Add("HEUSERDEFNUM07", seCaptions.sUserdefnum07);
      Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
      Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
      Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
      Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
      // Text slots run from 1 to 7, against 4 slots each for booleans, dates and numbers.
      Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
      Properties.Captions.Add("HEUSERDEFTEXT06", seCaptions.sUserdeftext06);
      Properties.Captions.Add("HEUSERDEFTEXT07", seCaptions.sUserdeftext07);
      Properties.Captions.Add("HESALESMANID", seCaptions.sSalesmanid);
    }
  }

}
