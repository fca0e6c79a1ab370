/*
 * Builds a migration entity whose SQL returns one or more rows per address of each trader linked
 * to the company in @COMPANYID. The trader's own TRD record counts as one address, and each TAD
 * row adds another. Each row carries the trader fields, the address fields, lookup names and
 * user-defined attribute values. Init names the entity and sets its description. SetColumnCaptions
 * maps every column alias of that query to a display caption. Both overrides call the base version
 * first and then add their own settings to Properties. The caption keys repeat the query aliases,
 * so an alias renamed in GetStatement needs the same change in SetColumnCaptions.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    /// <summary>
    /// Tags the class with a "Hercules" key, the Control system type and a string equal to the
    /// class name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfTraders")]
    public class sedfTraders : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Returns the SQL statement
        /// </summary>
         
        protected override string GetStatement()
        {
            // The derived table TADALL is a UNION ALL. Its first branch turns every TRD row into a
            // primary address with ADDRESSTYPE -1 and no payment number. Its second branch adds
            // every TAD row, once per matching SAF row because of the LEFT JOIN. Lookups use LEFT
            // JOIN, so a missing OCP, PRE, MUN, CNT, DOY, GEP or GRP row gives NULL names instead
            // of dropping the row. WHERE keeps a trader when any of CDA, EDU, CJO, INS, CUA or SUA
            // has its TRDID with COMID equal to @COMPANYID. Example: two TAD rows and no SAF rows
            // yield three rows.
            return "SELECT " +
                "TRD.ID AS HEMIGRKEY," +
                "TRD.ABBREVIATION AS HECODE," +
                "TRD.[NAME] AS HENAME," +
                "TRD.AFM  AS HETIN," +
                "TRD.DOYID AS HETFFCID," +
                "DOY.[NAME] AS HETFFCNAME," +
                "TADALL.OCPID AS HETRDRPROFESSIONCODE," +
                "OCP.[NAME] AS HETRDRPROFESSIONNAME," +
                "PRE.CODE AS HEPREFECTURECODE," +
                "TADALL.HETRBRPRIMARY," +
                "TADALL.HETRBRNAME," +
                "PRE.[NAME] AS  HEPREFECTURE," +
                "TADALL.HECNTRID," +
                "CNT.[NAME] AS HECOUNTRYNAME," +
                "TADALL.ZIPCODE  AS HEPOSTALCODE," +
                "TADALL.STREET  AS HESTREET," +
                "TADALL.STRNUMBER AS HESTREETNUMBER," +
                "TADALL.CITY  AS HECITY," +
                " 2 AS HEPHONETYPE1," +
                "TADALL. PHONE1 AS HEPHONE1," +
                " 2 AS HEPHONETYPE2," +
                "TADALL. PHONE2 AS HEPHONE2," +
                " 2 AS HEPHONETYPE3," +
                "TADALL. PHONE3 AS HEPHONE3," +
                " 4 AS HEPHONETYPE4," +
                 "TADALL.FAX AS HEPHONE4," +
                 "TADALL.EMAIL AS HEEMAIL," +
                 "TRD.IDENTITYNUM  AS  HEIDENTITYNUM," +
                 "TADALL.REMARKS  AS HECOMMENTS," +
                 "TADALL.AMHFESTOS AS HEOILREGNUMBER," +
                 "TADALL.DEHPAYMENTNUM AS HEDEHEPAYMENTNUMBER," +
                 "( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFBOOL01," +
                "( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFBOOL02," +
                "( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFBOOL03, " +
                "( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFBOOL04," +
                "( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) HEUSERDEFDATE01," +
                "( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) HEUSERDEFDATE02, " +
                "( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) HEUSERDEFDATE03," +
                "( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) HEUSERDEFDATE04, " +
                "( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM01, " +
                "( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM02," +
                "( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM03," +
                "( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM04," +
                "( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM05, " +
                "( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM06," +
                "( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFNUM07," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT01," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT02," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT03," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT04," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=5 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT05," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=6 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT06," +
                "( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=7 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFTEXT07," +
                "TRD.GEPID AS HEGEOID," +
                "GEP.[NAME] AS HEGEONAME," +
                "TRD.GRPID AS HEGROUPID," +
                "GRP.[NAME] AS HEGROUPNAME," +
                "TRD.POLICESTATION AS HETRDRIDENTITYISSUEAUTH," +
                "TRD.IDENTITYPUBDATE AS HETRDRIDENTITYISSUEDATE," +
                "CASE TADALL.ADDRESSTYPE WHEN -1 THEN 2 WHEN 0 THEN 1 WHEN 1 THEN 5 WHEN 2 THEN 3 WHEN 3 THEN 6 ELSE 1 END HETRDSADDRESSSTATUS," +
                "MUN.CODE AS HEMUNICIPCODE," +
                "MUN.[NAME] AS HEMUNICIPNAME" +
                ",( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=1 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFARRAY01NAME" +
                ",( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=2 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFARRAY02NAME" +
                ",( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=3 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFARRAY03NAME" +
                ",( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=4 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFARRAY04NAME" +
                ",( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=5 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=1 AND UDA.DOMAINID=TRD.ID ) AS HEUSERDEFARRAY05NAME" +
                " FROM  EliteUser.TRD TRD " +
                "INNER JOIN (" +
                "select " +
                "ID AS TRDID," +
                "1 as HETRBRPRIMARY," +
                "'Έδρα' AS HETRBRNAME," +
                "TRD.CNTID AS HECNTRID," +
                "TRD.PHONE1, " +
                "TRD.PHONE2, " +
                "TRD.PHONE3, " +
                "TRD.EMAIL, " +
                "TRD.FAX, " +
                "TRD.ZIPCODE, " +
                "TRD.CITY, " +
                "TRD.STREET, " +
                "TRD.STRNUMBER," +
                "TRD.PREID," +
                "TRD.AMHFESTOS," +
                "NULL AS DEHPAYMENTNUM," +
                "TRD.OCPID," +
                "TRD.REMARKS," +
                "-1 AS ADDRESSTYPE," +
                "NULL AS HEVTSTID," +
                "0 AS HESAFID," +
                "TRD.MNUID " +
                "FROM EliteUser.TRD TRD " +
                "UNION ALL " +
                "SELECT " +
                "TAD.TRDID, " +
                "0 as HETRBRPRIMARY," +
                "TAD.[NAME] AS HETRBRNAME," +
                "TAD.CNTID AS HECNTRID," +
                "PHONE1, " +
                "PHONE2, " +
                "PHONE3, " +
                "EMAIL, " +
                "FAX, " +
                "ZIPCODE, " +
                "CITY, " +
                "STREET, " +
                "STRNUMBER," +
                "PREID," +
                "AMHFESTOS," +
                "DEHPAYMENTNUM," +
                "OCPID," +
                "REMARKS," +
                "ISNULL(TAD.ADDRESSTYPE, 0) ADDRESSTYPE ," +
                "SAF.FPASTATUS AS HEVTSTID," +
                "SAF.ID AS HESAFID," +
                "TAD.MNUID " +
                "FROM EliteUser.TAD TAD " +
                "LEFT JOIN EliteUser.SAF SAF ON TAD.ID=SAF.TADID" +
                ") TADALL ON TRD.ID =TADALL.TRDID " +
                "LEFT JOIN EliteUser.OCP OCP ON TADALL.OCPID = OCP.ID " +
                "LEFT JOIN EliteUser.PRE PRE ON TADALL.PREID = PRE.ID " +
                "LEFT JOIN EliteUser.MUN MUN ON TADALL.MNUID = MUN.ID " +
                "LEFT JOIN EliteUser.CNT CNT ON TADALL.HECNTRID = CNT.ID " +
                "LEFT JOIN EliteUser.DOY DOY ON TRD.DOYID = DOY.ID " +
                "LEFT JOIN EliteUser.GEP GEP ON TRD.GEPID = GEP.ID " +
                "LEFT JOIN EliteUser.GRP GRP ON TRD.GRPID = GRP.ID " +
                "WHERE " +
                "exists ( select TRDID FROM EliteUser.CDA CDA WHERE CDA.COMID= @COMPANYID AND CDA.TRDID=TRD.ID ) OR " +
                "exists ( select TRDID FROM EliteUser.EDU EDU WHERE EDU.COMID= @COMPANYID AND EDU.TRDID=TRD.ID ) OR " +
                "exists ( select TRDID FROM EliteUser.CJO CJO WHERE CJO.COMID= @COMPANYID AND CJO.TRDID=TRD.ID ) OR " +
                "exists ( select TRDID FROM EliteUser.INS INS WHERE INS.COMID= @COMPANYID AND INS.TRDID=TRD.ID ) OR " +
                "exists ( select TRDID FROM EliteUser.CUA CUA WHERE CUA.COMID= @COMPANYID AND CUA.TRDID=TRD.ID ) OR " +
                "exists ( select TRDID FROM EliteUser.SUA SUA WHERE SUA.COMID= @COMPANYID AND SUA.TRDID=TRD.ID ) " +
                "ORDER BY TRD.ABBREVIATION";
        }

        /// <summary>
        /// Calls base.Init before setting the name and description, so these assignments replace
        /// any base values for the same properties.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "Traders";
            Properties.Description = seResources.sTraders;
        }

        /// <summary>
        /// Adds one caption per alias that GetStatement produces, in the same order as its SELECT
        /// list, after the base version has run.
        /// </summary>
        protected override void SetColumnCaptions()
         {
            base.SetColumnCaptions();

            // HEMIGRKEY is TRD.ID, so it repeats on every address row of one trader and does not
            // identify a row by itself. The final ORDER BY TRD.ABBREVIATION sets no order among
            // those rows.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HETIN", seCaptions.sTIN);
            Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
            Properties.Captions.Add("HETFFCNAME", seCaptions.sTffcName);
            // Profession comes from TADALL. The primary row carries TRD.OCPID and each branch row
            // carries its TAD row's OCPID, whereas HETFFCID above always comes from TRD.DOYID.
            Properties.Captions.Add("HETRDRPROFESSIONCODE", seCaptions.sTrdrProffCode);
            Properties.Captions.Add("HETRDRPROFESSIONNAME", seCaptions.sTrdrProffName);
            Properties.Captions.Add("HEPREFECTURECODE", seCaptions.sPrefectureCode);
            // HETRBRPRIMARY is 1 only on the row built from TRD and 0 on every TAD row.
            Properties.Captions.Add("HETRBRPRIMARY", seCaptions.sTrbrPrimary);
            // The primary row's name is a fixed literal in the first UNION branch, and TAD rows
            // use TAD.[NAME].
            Properties.Captions.Add("HETRBRNAME", seCaptions.sTrbrName);
            Properties.Captions.Add("HEPREFECTURE", seCaptions.sPrefecture);
            // A UNION takes its column names from its first branch, which is why the outer query
            // reads TADALL.HECNTRID even for TAD rows, where it holds TAD.CNTID. Both branches
            // must keep the same column count and order.
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            Properties.Captions.Add("HECOUNTRYNAME", seCaptions.sCountryName);
            Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            Properties.Captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            Properties.Captions.Add("HECITY", seCaptions.sCity);
            // Phone types are constants in the SELECT: 2 for PHONE1 to PHONE3 and 4 for the fourth
            // slot, which is filled from FAX. The type is set whether or not the phone value is
            // NULL.
            Properties.Captions.Add("HEPHONETYPE1", seCaptions.sPhoneType1);
            Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
            Properties.Captions.Add("HEPHONETYPE2", seCaptions.sPhoneType2);
            Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
            Properties.Captions.Add("HEPHONETYPE3", seCaptions.sPhoneType3);
            Properties.Captions.Add("HEPHONE3", seCaptions.sPhone3);
            Properties.Captions.Add("HEPHONETYPE4", seCaptions.sPhoneType4);
            Properties.Captions.Add("HEPHONE4", seCaptions.sPhone4);
            Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
            Properties.Captions.Add("HEIDENTITYNUM", seCaptions.sIdentityNum);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            // HEOILREGNUMBER is AMHFESTOS from the address row, which is TRD.AMHFESTOS on the
            // primary row and the TAD value otherwise.
            Properties.Captions.Add("HEOILREGNUMBER", seCaptions.sOilRegNumber);
            // DEHPAYMENTNUM is NULL on the primary row and can only have a value on TAD rows.
            Properties.Captions.Add("HEDEHEPAYMENTNUMBER", seCaptions.sDehPaymentNumber);
            // Each user-defined column is a scalar subquery on UDA matching AAID equal to the slot
            // number, a DEFTYPE per kind, DOMAINTYPE 1 and DOMAINID equal to the trader's ID.
            // Booleans use DEFTYPE 3, so HEUSERDEFBOOL02 reads AAID 2 with DEFTYPE 3. ISNULL only
            // replaces a NULL LOGICALVAL inside an existing row, so with no matching UDA row the
            // value is still NULL. If more than one row matches, SQL Server fails the whole query.
            Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            // Dates use DEFTYPE 6 and return DATEVAL as stored, or NULL when no row matches.
            Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            // Numbers use DEFTYPE 4 with AAID 1 to 4.
            Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            // NUM05 to NUM07 hold the percent attributes (DEFTYPE 5, PERCENTVAL, AAID 1 to 3), so
            // HEUSERDEFNUM05 is percent slot 1.
            Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            Properties.Captions.Add("HEUSERDEFNUM06", seCaptions.sUserdefnum06);
            Properties.Captions.Add("HEUSERDEFNUM07", seCaptions.sUserdefnum07);
            // Text slots use DEFTYPE 2 and ALPHANUMVAL for AAID 1 to 7.
            Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            Properties.Captions.Add("HEUSERDEFTEXT06", seCaptions.sUserdeftext06);
            Properties.Captions.Add("HEUSERDEFTEXT07", seCaptions.sUserdeftext07);
            // Geo and group come from TRD itself, so every address row of a trader carries the
            // same values.
            Properties.Captions.Add("HEGEOID", seCaptions.sGeoID);
            Properties.Captions.Add("HEGEONAME", seCaptions.sGeoName);
            Properties.Captions.Add("HEGROUPID", seCaptions.sGroupID);
            Properties.Captions.Add("HEGROUPNAME", seCaptions.sGroupName);
            // HETRDRIDENTITYISSUEAUTH is TRD.POLICESTATION and HETRDRIDENTITYISSUEDATE is
            // TRD.IDENTITYPUBDATE, both the same on every row of a trader.
            Properties.Captions.Add("HETRDRIDENTITYISSUEAUTH", seCaptions.sTrdrIdentityIssueAuth);
            Properties.Captions.Add("HETRDRIDENTITYISSUEDATE", seCaptions.sTrdrIdentityIssueDate);
            // The status is a CASE on ADDRESSTYPE: -1 gives 2, 0 gives 1, 1 gives 5, 2 gives 3, 3
            // gives 6, and anything else gives 1. The primary row always has -1, so its status is
            // always 2. A TAD row with a NULL type becomes 0 through ISNULL and gets 1.
            Properties.Captions.Add("HETRDSADDRESSSTATUS", seCaptions.sTrdrsAddressStatus);
            // Municipality is joined on TADALL.MNUID, so it follows the address row rather than
            // the trader.
            Properties.Captions.Add("HEMUNICIPCODE", seCaptions.sMunicipalityCode);
            Properties.Captions.Add("HEMUNICIPNAME", seCaptions.sMunicipalityName);
            // Array slots use DEFTYPE 1 and return the UDV name whose UDDID equals UDA.ARRAYIDVAL.
            // The inner join inside the subquery makes the value NULL when no UDV row matches.
            Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
        }
	}
}
