/*
 * Builds the SQL that reads bill records for one company, with their transaction rows and
 * twenty-nine user-defined attribute values, and names the result columns for display.
 * GetStatement returns the query text. SetColumnCaptions pairs column aliases from that query with
 * caption strings, so the two methods must agree on every alias they share. The query needs a
 * @COMPANYID parameter. Which bills it keeps depends on the begin date of the company's
 * fiscal-year rows whose STATE is 3.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
	/// <summary>
	/// The attribute receives the strings "Hercules" and "sedfBankNotes" plus
	/// sedfSystemType.Control, and the second string matches this class name exactly.
	/// </summary>
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfBankNotes")]
	public class sedfBankNotes : seDataTransfer.Obj.Connectivity.Entities.sedfBankNotesBase
	{
		protected override string GetStatement()
		{
			// CASE columns without ELSE yield NULL for any code outside the listed ones, so TYPE 3
			// gives a NULL HEKINDDESCR. CLOSEDVAL multiplies AMOUNT by 0 when BTT.BILLUPD is 1 and
			// by 1 otherwise, including NULL: AMOUNT 500 gives 0 for BILLUPD 1 and 500 for BILLUPD
			// 2. Each user-defined column is a scalar subquery on UDA, filtered by AAID, DEFTYPE,
			// DOMAINTYPE 8 and the bill ID. More than one matching row makes SQL Server raise an
			// error, and no matching row yields NULL.
			return "SELECT \r\nBILL.ID AS HEMIGRKEY,\r\nBILL.ABBREVIATION AS HECODE,\r\nBILL.NUMBER AS HEBANKNOTENUM,\r\nBILL.DATEOFISSUE AS HEISSUEDT,\r\nBILL.EXPIRATIONDATE AS HEDUEDT,\r\nBNK.ID AS HEBANKID,\r\nBNK.[NAME] AS HEBANKNAME,\r\nBILL.[TYPE] AS HEKIND,\r\nCASE BILL.[TYPE] WHEN 1 THEN 'Εισπρακτέο' WHEN 2 THEN 'Πληρωτέο' END AS HEKINDDESCR,\r\nBILL.CHKDIGIT AS HECHECKDIGIT,\r\nBILL.BLKID AS HEBNNCID,\r\nBLK.[NAME]  AS HECATEGORYNAME,\r\nCUR.ID AS HECURRID,\r\nCUR.[NAME] AS HECURRENCYNAME,\r\nBILL.BANKACCNUM  AS HEBANKACCT,\r\nBILL.FUAID AS HECOBAID,\r\nBILL.FACEVALUE AS HEVALUE,\r\nBILL.VALEURDAYS AS HEVALEUR,\r\nBTT.ID AS HETRANSTYPEID,\r\nBTT.[NAME] AS HETRANSTYPEDESCR,\r\nBLT.BRAID AS HECMBRID,\r\nBLT.DESCR AS HEDOCCODE,\r\nCASE BTT.BILLUPD WHEN 1 THEN 0 ELSE 1 END*AMOUNT AS CLOSEDVAL,\r\nBLT.ASSIGNORDOMAINTYPE AS HEASSIGNORDOMAINTYPE,\r\nBLT.ASSIGNORID AS HEASSIGNORID ,\r\nBLT.POSSESSORDOMAINTYPE AS HEPOSSESSORDOMAINTYPE,\r\nBLT.POSSESSORID  AS HEPOSSESSORID ,\r\nBLT.ORIGIN AS HEORIGIN,\r\nCASE BLT.ORIGIN \r\n   WHEN 1 THEN  'ΑΠΟ ΑΠΟΔΕΙΞΗ ΠΛΗΡΩΜΗΣ'\r\n  WHEN 2 THEN 'ΑΠΟ ΑΠΟΔΕΙΞΗ ΕΙΣΠΡΑΞΗΣ' \r\n  WHEN 3 THEN 'ΑΠΟ ΑΠΟΓΡΑΦΗ'\r\n  WHEN 4 THEN 'ΑΠΟ ΧΡΗΣΤΗ'\r\nEND AS HEORIGINDESCR,\r\nBILL.TRAIDPUBLISHER AS HETRAIDPUBLISHER,\r\nBILL.TRAIDBENEFICIARY AS HETRAIDBENEFICIARY,\r\nBILL.BENEFICIARYDOMAINTYPE AS HEBENEFICIARYDOMAINTYPE,\r\nBILL.PLACEOFISSUE AS HEPLACEOFISSUE\r\n\t,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFBOOL01 \r\n\t,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFBOOL02\r\n\t,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFBOOL03\r\n\t,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFBOOL04\r\n\t,( SELECT ISNULL(UDA.LOGICALVAL, 0) FROM EliteUser.UDA UDA WHERE UDA.AAID=5 AND UDA.DEFTYPE=3 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFBOOL05\r\n\t,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID )  AS HEUSERDEFDATE01\r\n\t,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID )  AS HEUSERDEFDATE02\r\n\t,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID )  AS HEUSERDEFDATE03\r\n\t,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID )  AS HEUSERDEFDATE04\r\n\t,( SELECT UDA.DATEVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=5 AND UDA.DEFTYPE=6 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID )  AS HEUSERDEFDATE05\r\n\t,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFNUM01\r\n\t,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFNUM02\r\n\t,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFNUM03\r\n\t,( SELECT UDA.NUMBERVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=4 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFNUM04 \r\n\t,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFNUM05\r\n\t,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID )AS HEUSERDEFNUM06 \r\n\t,( SELECT UDA.PERCENTVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=5 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFNUM07 \r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=1 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT01\r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=2 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT02\r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=3 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT03\r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=4 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT04\r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=5 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT05 \r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=6 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT06 \r\n\t,( SELECT UDA.ALPHANUMVAL FROM EliteUser.UDA UDA WHERE UDA.AAID=7 AND UDA.DEFTYPE=2 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFTEXT07\r\n\t,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV UDV  ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=1 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFARRAY01\r\n\t,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=2 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFARRAY02\r\n\t,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=3 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFARRAY03\r\n\t,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=4 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFARRAY04\r\n\t,( SELECT UDV.[NAME] FROM EliteUser.UDA UDA INNER JOIN EliteUser.UDV UDV ON UDA.ARRAYIDVAL = UDV.UDDID WHERE UDA.AAID=5 AND UDA.DEFTYPE=1 AND UDA.DOMAINTYPE=8 AND UDA.DOMAINID=BILL.ID ) AS HEUSERDEFARRAY05\r\nFROM EliteUser.BLT BLT\r\nINNER JOIN EliteUser.BTT ON BLT.BTTID = BTT.ID\r\nINNER JOIN EliteUser.BLL BILL ON BLT.BLLID = BILL.ID\r\nLEFT JOIN EliteUser.BLK  ON BILL.BLKID = BLK.ID\t \r\nLEFT JOIN EliteUser.BNK  ON BILL.BNKID = BNK.ID\t \r\nLEFT JOIN EliteUser.CUR ON BILL.CURID = CUR.ID\r\nLEFT JOIN EliteUser.BRA ON BLT.BRAID = BRA.ID\r\nLEFT JOIN (\r\nSELECT COMID,BEGINDATE,FYE.[STATE] FROM EliteUser.FYE FYE\r\n) THISFYE ON BILL.COMID = THISFYE.COMID AND THISFYE.[STATE] = 3\r\nWHERE\r\nBILL.COMID=@COMPANYID AND\r\n(( BILL.BLSID NOT IN (1,3) AND BILL.EXPIRATIONDATE < THISFYE.BEGINDATE ) OR ( BILL.EXPIRATIONDATE  >= THISFYE.BEGINDATE))";
		}

		/// <summary>
		/// Registers the display caption for aliases produced by GetStatement. The keys are the
		/// alias strings exactly, so renaming an alias in the query needs the same change here, or
		/// that column gets no caption from this method.
		/// </summary>
		protected override void SetColumnCaptions()
		{
            // Runs the base class's caption setup first, so whatever it adds to
            // Properties.Captions is in place before these entries.
            base.SetColumnCaptions();
            
            // HEMIGRKEY carries BILL.ID here, and it can repeat across rows because the query
            // returns one row per BLT row.
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HEBANKNAME", seCaptions.sBankName);
            // HEKINDDESCR is the CASE text for BILL.TYPE 1 or 2 and is NULL for any other type
            // value.
            this.Properties.Captions.Add("HEKINDDESCR", seCaptions.sKinddescr);
            this.Properties.Captions.Add("HECHECKDIGIT", seCaptions.sCheckDigit);
            this.Properties.Captions.Add("HECATEGORYNAME", seCaptions.sCategoryName);
            this.Properties.Captions.Add("HECURRENCYNAME", seCaptions.sCurrencyName);
            this.Properties.Captions.Add("HEVALEUR", seCaptions.sValeur);
            this.Properties.Captions.Add("HETRANSTYPEID", seCaptions.sTransTypeID);
            this.Properties.Captions.Add("HETRANSTYPEDESCR", seCaptions.sTransTypeDescr);
            this.Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            this.Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            // CLOSEDVAL is the computed amount column, and it is zero whenever the transaction
            // type's BILLUPD is 1.
            this.Properties.Captions.Add("CLOSEDVAL", seCaptions.sClosedVal);
            this.Properties.Captions.Add("HEASSIGNORDOMAINTYPE", seCaptions.sAssignorDomainType);
            this.Properties.Captions.Add("HEASSIGNORID", seCaptions.sAssignorID);
            this.Properties.Captions.Add("HEPOSSESSORDOMAINTYPE", seCaptions.sPossessorDomainType);
            this.Properties.Captions.Add("HEPOSSESSORID", seCaptions.sPossessorID);
            this.Properties.Captions.Add("HEORIGIN", seCaptions.sOrigin);
            // HEORIGINDESCR holds the fixed label for ORIGIN codes 1 to 4 and is NULL for any
            // other code, while HEORIGIN keeps the raw number.
            this.Properties.Captions.Add("HEORIGINDESCR", seCaptions.sOriginDescr);
            this.Properties.Captions.Add("HETRAIDPUBLISHER", seCaptions.sTraidPublisher);
            this.Properties.Captions.Add("HETRAIDBENEFICIARY", seCaptions.sTraidBeneficiary);
            this.Properties.Captions.Add("HEBENEFICIARYDOMAINTYPE", seCaptions.sBeneficiaryDomainType);
            this.Properties.Captions.Add("HEPLACEOFISSUE", seCaptions.sPlaceOfIssue);
            // The five boolean columns read LOGICALVAL for DEFTYPE 3 with AAID 1 to 5 in order.
            // ISNULL only replaces a NULL LOGICALVAL on an existing UDA row. A bill with no UDA
            // row for a slot still shows NULL, not 0.
            this.Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            this.Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            this.Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            this.Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            this.Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            // Date slots 01 to 05 come from DATEVAL rows with DEFTYPE 6 and AAID 1 to 5.
            this.Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            this.Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            this.Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            this.Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            this.Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            // Numeric slots come from two sources. Slots 01 to 04 read NUMBERVAL with DEFTYPE 4
            // and AAID 1 to 4. Slots 05 to 07 read PERCENTVAL with DEFTYPE 5 and AAID 1 to 3, so
            // HEUSERDEFNUM05 is the first percentage attribute, not a fifth number.
            this.Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            this.Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            this.Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            this.Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            this.Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            this.Properties.Captions.Add("HEUSERDEFNUM06", seCaptions.sUserdefnum06);
            this.Properties.Captions.Add("HEUSERDEFNUM07", seCaptions.sUserdefnum07);
            // Text slots 01 to 07 read ALPHANUMVAL with DEFTYPE 2 and AAID 1 to 7.
            this.Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            this.Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            this.Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            this.Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            this.Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            this.Properties.Captions.Add("HEUSERDEFTEXT06", seCaptions.sUserdeftext06);
            this.Properties.Captions.Add("HEUSERDEFTEXT07", seCaptions.sUserdeftext07);
            // Array slots return the UDV NAME joined on ARRAYIDVAL for DEFTYPE 1, so the column
            // holds a name, not the stored ID. An ARRAYIDVAL with no UDV row gives NULL.
            this.Properties.Captions.Add("HEUSERDEFARRAY01", seCaptions.sUserDeffArray01);
            this.Properties.Captions.Add("HEUSERDEFARRAY02", seCaptions.sUserDeffArray02);
            this.Properties.Captions.Add("HEUSERDEFARRAY03", seCaptions.sUserDeffArray03);
            this.Properties.Captions.Add("HEUSERDEFARRAY04", seCaptions.sUserDeffArray04);
            this.Properties.Captions.Add("HEUSERDEFARRAY05", seCaptions.sUserDeffArray05);
		}
	}
	
}
