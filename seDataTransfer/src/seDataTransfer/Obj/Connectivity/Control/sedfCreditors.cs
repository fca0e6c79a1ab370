/*
 * Supplies the Control source's creditor read. GetStatement returns one SQL SELECT over the
 * EliteUser tables that yields a row per creditor address, with trader, currency, tax office and
 * occupation data plus user-defined fields. SetColumnCaptions extends the inherited caption map
 * with extra column keys. The class keeps no state of its own, and both methods override members
 * of sedfCreditorsBase. The attribute tags the class with "Hercules", sedfSystemType.Control and
 * the key sedfCreditors, and the query text carries a @COMPANYID parameter that must be bound
 * before it runs.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Security.Cryptography;

namespace seDataTransfer.Obj.Connectivity.Control
{
    /// <summary>
    /// Registered under the key "sedfCreditors". The captions and behaviour shared with other
    /// creditor entities come from sedfCreditorsBase.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCreditors")]
    public class sedfCreditors : sedfCreditorsBase
    {
        protected override string GetStatement()
        {
            // Only CDA rows with NATURE=2 are read. TADALL joins one 'PRIMARY' row built from TRD,
            // with ADDRESSTYPE -1, plus one row per TAD address, so a creditor with n extra
            // addresses appears n+1 times. The UNION removes rows that are exactly alike. PHONE3
            // exists only on the primary row. Address types -1, 0, 1, 2 and 3 map to 2, 1, 5, 3
            // and 6, and any other value maps to 1. Each UDA subquery must match at most one row,
            // or SQL Server raises an error. The ISNULL sits inside the subquery, so a creditor
            // with no UDA row still gets NULL, not 0, for HEUSERDEFBOOLxx. Rows are ordered by
            // creditor code, so the addresses of one creditor stay together.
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
	,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=4 AND UDA.DOMAINID=CDA.ID ) AS HEUSERDEFDATE04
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
			  SELECT  CAST(TAD.ID AS VARCHAR), TAD.TRDID, TAD.ABBREVIATION, TAD.NAME, ISNULL(ADDRESSTYPE, 0) ADDRESSTYPE, CNT.ID CNTID, CNT.NAME CNTNAME, 
					 TAD.PHONE1, TAD.PHONE2,NULL AS PHONE3, TAD.EMAIL, TAD.FAX, TAD.ZIPCODE, TAD.CITY, TAD.STREET, TAD.STRNUMBER, GEP.ID GEPID, GEP.NAME GEPNAME
			  FROM EliteUser.TAD TAD 
			  LEFT JOIN EliteUser.TRD TRD ON TAD.TRDID=TRD.ID
			  LEFT JOIN EliteUser.CNT CNT ON TAD.CNTID=CNT.ID
			  LEFT JOIN EliteUser.GEP GEP ON TRD.GEPID=GEP.ID
			) TADALL ON TADALL.TRDID=TRD.ID
	LEFT JOIN ( SELECT DISTINCT COMID FROM EliteUser.FYE WHERE STATE=3 ) FYE ON CDA.COMID=FYE.COMID
WHERE 
	CDA.NATURE=2 AND CDA.COMID=@COMPANYID
ORDER BY HECODE";
        }
        /// <summary>
        /// Base captions are added first. Any key added here that the base already defines makes
        /// Dictionary.Add throw, so captions stay unique across both classes.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // HEMIGRKEY carries CDA.ID and HETRADERID carries TRD.ID, so both repeat on every
            // address row of one creditor and neither is unique per row.
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HETRADERID", seCaptions.sTraderid);
            // HETFFCID is TRD.DOYID taken straight from the trader, so it can hold a value while
            // HETFFCNAME is NULL when DOY has no matching row.
            this.Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
            this.Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            this.Properties.Captions.Add("HEPHONE3", seCaptions.sPhone3);
            // HEUSERDEFBOOL01 to 04 are each filled from the UDA row with DEFTYPE=3 and AAID equal
            // to the key's number; for example, BOOL03 reads AAID=3, and a stored NULL LOGICALVAL
            // comes back as 0.
            this.Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            this.Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            this.Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            this.Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            this.Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            // The statement also returns HEUSERDEFDATE01 to 03 from DATEVAL, and this method adds
            // no caption for them.
            this.Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            this.Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            // HEUSERDEFNUM07 is PERCENTVAL for AAID=3, so it holds a percentage, unlike NUM01 to
            // 04, which read NUMBERVAL.
            this.Properties.Captions.Add("HEUSERDEFNUM07", seCaptions.sUserdefnum07);
            this.Properties.Captions.Add("HEWARNMSG", seCaptions.sWarningMessage);
            // HEUSERDEFTEXT06 and 07 come from ALPHANUMVAL with AAID 6 and 7, in the same way that
            // 01 to 05 use AAID 1 to 5.
            this.Properties.Captions.Add("HEUSERDEFTEXT06", seCaptions.sUserdeftext06);
            this.Properties.Captions.Add("HEUSERDEFTEXT07", seCaptions.sUserdeftext07);
            // These four keys do not take the HE prefix used by the SQL aliases, so a column must
            // be named exactly like this for the caption to apply.
            this.Properties.Captions.Add("SupsActiveDate", seCaptions.sSupsActiveDate);
            this.Properties.Captions.Add("TrdrActiveDate", seCaptions.sTrdrActiveDate);
            this.Properties.Captions.Add("TrdsCode", seCaptions.sTrdsCode);
            this.Properties.Captions.Add("TrdsDescription", seCaptions.sTrdsDescr);
            // The statement's occupation column is HEOCCUPATIONNAME, taken from OCP.NAME, and it
            // is NULL when TRD.OCPID finds no OCP row.
            this.Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
            this.Properties.Captions.Add("HESUPPTAXATIONDATA", seCaptions.sSuppTaxationData);
            this.Properties.Captions.Add("HESUPPRECONCILE", seCaptions.sPreconcile);
            this.Properties.Captions.Add("HESUPPRECONCILEDIM", seCaptions.sPreconciledim);
            this.Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            this.Properties.Captions.Add("HEPMMTID", seCaptions.sPaymentID);
            this.Properties.Captions.Add("HEPAYMENTSTATUS", seCaptions.sPaymentSatus);
            this.Properties.Captions.Add("HECREDITORCASH", seCaptions.sCreditorCash);
            // Because this is the last Add, a duplicate key here throws only after every earlier
            // caption is already in the map, so the failure leaves the map partly filled.
            this.Properties.Captions.Add("HEPMMTNAME", seCaptions.sPaymentName);
        }
    }
}
