/*
 * Builds the SQL that lists one company's bill transaction rows that pass a paid-count and
 * fiscal-state filter, and names the result columns for display. GetStatement wraps a
 * per-transaction query in the derived table AXIOSTOCK and filters its computed columns outside
 * it, because aliases such as HEISPAYED cannot be tested in the inner WHERE. SetColumnCaptions
 * keys its captions by those output column names, so the two methods must stay in step.
 */
namespace seDataTransfer.Obj.Connectivity.Control
{
	/// <summary>
	/// The attribute receives "Hercules", sedfSystemType.Control and "sedfBankNotesStockTaking",
	/// and the last string matches this class name.
	/// </summary>
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfBankNotesStockTaking")]
	public class sedfBankNotesStockTaking : seDataTransfer.Obj.Connectivity.Entities.sedfBankNotesStockTakingBase
	{
		/// <summary>
		/// LASTTRANS groups the company's BLT rows per bill. For each bill it takes the highest FYE
		/// STATE and the highest BLT ID, and it counts the rows whose BTT has BILLUPD 2 or
		/// CURRPOSSESSORUPD 4. HELSTPOSSESORDOMAINTYPE reads POSSESSORDOMAINTYPE from the BLT row
		/// with that highest ID, so "latest" follows ID order, not date. LASTFYE groups by COMID,
		/// so it adds at most one row: the latest BEGINDATE among STATE 3 years.
		/// </summary>
		protected override string GetStatement()
		{
			// The outer filter reduces to HEISPAYED = 0, HEMAXSTATE < 3 and
			// HELSTPOSSESORDOMAINTYPE <> 2, because its last clause rules out the paid branch.
			// Example: zero counted transactions, highest state 2 and last possessor type 1 keep
			// the row. One counted transaction drops it, and so does a NULL possessor type. CCT is
			// joined only for ORIGIN 2 and PCT only for ORIGIN 1. Codes, names and HEFENLVALUE
			// come from whichever side matched, and HEFENLVALUE falls back to BLT.AMOUNT.
			return "SELECT * FROM\r\n(\r\nSELECT \r\nBLT.ID AS HEMIGRKEY,\r\nCOALESCE(RTYC.ABBREVIATION,RTYP.ABBREVIATION)  AS HEBNKNDSRCODE,\r\nCOALESCE(RTYC.[NAME] ,RTYP.[NAME] ) AS HEBNKNDSRNAME,\r\nBLK.ID AS HEBNKNCATEGORYID,\r\nBLK.[NAME] AS HEBNKNCATEGORYNAME,\r\nBLT.ENTRYDATE AS HEOFFICIALDATE,\r\nBRA.ID AS HECMBRID,\r\nBRA.[NAME] AS HECMBRNAME,\r\nBLL.ID AS HEBKNOTEID,\r\nBLL.ABBREVIATION AS HECODE,\r\nBLL.NUMBER AS HEBANKNOTENUM,\r\nBLL.DATEOFISSUE AS HEISSUEDT,\r\nBLL.EXPIRATIONDATE AS HEDUEDT,\r\nCOALESCE(CBD.BLVALUE,PBD.BLVALUE,BLT.AMOUNT) AS HEFENLVALUE,\r\nBLT.BASICRATE AS HEBASICRATE,\r\nCASE BLT.ORIGIN \r\n  WHEN 1 THEN  'ΑΠΟ ΑΠΟΔΕΙΞΗ ΠΛΗΡΩΜΗΣ'\r\n  WHEN 2 THEN 'ΑΠΟ ΑΠΟΔΕΙΞΗ ΕΙΣΠΡΑΞΗΣ' \r\n  WHEN 3 THEN 'ΑΠΟ ΑΠΟΓΡΑΦΗ'\r\n  WHEN 4 THEN  'ΑΠΟ ΧΡΗΣΤΗ'\r\nEND AS HEORIGIN,\r\nBLS.[NAME] AS HESTATUS,\r\nBLL.TRAIDPUBLISHER ,\r\nBLL.TRAIDBENEFICIARY,\r\nCUA.ID AS HECSTMID,\r\nCUA.ABBREVIATION AS HECSTMCODE,\r\nCUA.[NAME] AS HECSTMNAME,\r\nSUA.ID AS HESPLRID,\r\nSUA.ABBREVIATION AS HESPLRCODE,\r\nSUA.[NAME] AS HESPLRNAME,\r\nCDA.ID AS HECREDITORID,\r\nCDA.ABBREVIATION AS HECREDITORCODE,\r\nCDA.[NAME] AS HECREDITORNAME,\r\nCDAC.ID AS HEDEBITORID,\r\nCDAC.ABBREVIATION AS HEDEBITORCODE,\r\nCDAC.[NAME] AS HEDEBITORNAME,\r\nBLL.REMARKS ,\r\nBLT.DESCR FenlComments,\r\nBLT.ASSIGNORDOMAINTYPE AS HEDOMAINTYPE,\r\n(SELECT BLTP.POSSESSORDOMAINTYPE FROM EliteUser.BLT AS BLTP WHERE BLTP.ID=HEMAXBLTID) AS HELSTPOSSESORDOMAINTYPE,\r\nCOALESCE(LASTTRANS.HEISPAYED,0)  AS HEISPAYED,\r\nCOALESCE(MAXFYESTATE,FYE.[STATE]) AS HEMAXSTATE,\r\nLASTFYE.BEGINDATE AS HEBEGINDATE,\r\nBLL.[TYPE] AS HETYPE,\r\nHEMAXBLTID,\r\nCOALESCE(CDA.NATURE,CDAC.NATURE ) AS HECDANATURE\r\nFROM  EliteUser.BLL\r\nINNER JOIN EliteUser.BLT BLT ON BLT.BLLID=BLL.ID\r\nINNER JOIN EliteUser.BRA BRA ON BLT.BRAID = BRA.ID\r\nINNER JOIN EliteUser.FYE FYE ON BLT.FYEID=FYE.ID \r\nLEFT JOIN (\r\nSELECT\r\nBLT.BLLID AS BLLID,\r\nMAX(FYE.STATE ) AS MAXFYESTATE,\r\nMAX(BLT.ID) AS HEMAXBLTID,\r\nSUM(CASE WHEN  (BTT.BILLUPD = 2 OR BTT.CURRPOSSESSORUPD = 4 ) THEN 1  ELSE 0 END) AS HEISPAYED\r\nFROM EliteUser.BLT BLT\r\nINNER JOIN EliteUser.BTT BTT ON BLT.BTTID = BTT.ID\r\nINNER JOIN EliteUser.FYE FYE ON BLT.FYEID = FYE.ID \r\nWHERE \r\nBLT.COMID = @COMPANYID \r\nGROUP BY BLT.BLLID\r\n) LASTTRANS ON BLL.ID = LASTTRANS.BLLID\r\nLEFT JOIN EliteUser.BLS BLS ON BLT.BLSID = BLS.ID\r\nLEFT JOIN EliteUser.CCT CCT ON BLT.ORIGINID = CCT.ID AND BLT.ORIGIN =2\r\nLEFT JOIN EliteUser.RTY RTYC ON CCT.RTYID = RTYC.ID\r\nLEFT JOIN EliteUser.CBD CBD ON CCT.ID = CBD.RCTID AND CBD.BLLID = BLT.BLLID\t\r\nLEFT JOIN EliteUser.PCT PCT ON BLT.ORIGINID = PCT.ID AND BLT.ORIGIN=1\r\nLEFT JOIN EliteUser.PBD PBD ON PCT.ID = PBD.RCTID AND PBD.BLLID = BLT.BLLID\t\r\nLEFT JOIN EliteUser.RTY RTYP ON PCT.RTYID = RTYP.ID\r\nLEFT JOIN EliteUser.CUA CUA ON CCT.TRAID = CUA.ID \r\nLEFT JOIN EliteUser.SUA SUA ON PCT.TRAID = SUA.ID AND PCT.TRAIDDOMAINTYPE = 2\r\nLEFT JOIN EliteUser.CDA CDA ON PCT.TRAID=CDA.ID AND PCT.TRAIDDOMAINTYPE = 3 AND CDA.NATURE = 2\r\nLEFT JOIN EliteUser.CDA CDAC ON CCT.TRAID=CDAC.ID AND CCT.TRAIDDOMAINTYPE = 3 AND CDAC.NATURE = 1\r\nLEFT JOIN EliteUser.DSR DSR ON COALESCE(CCT.DSRID,PCT.DSRID) = DSR.ID\r\nLEFT JOIN EliteUser.BLK BLK ON BLL.BLKID = BLK.ID\r\nLEFT JOIN (SELECT FYE.COMID,MAX(FYE.BEGINDATE) AS BEGINDATE FROM EliteUser.FYE FYE WHERE FYE.STATE =3 AND FYE.COMID=@COMPANYID GROUP BY FYE.COMID) AS LASTFYE ON BLT.COMID = LASTFYE.COMID\r\nWHERE \r\nBLL.COMID=@COMPANYID \r\n) AXIOSTOCK\r\nWHERE \r\n(\r\n((AXIOSTOCK.HEISPAYED = 0 AND HEMAXSTATE < 3   )  OR\r\n(AXIOSTOCK.HEISPAYED <> 0 AND HEMAXSTATE = 3 )  ) AND\r\n(AXIOSTOCK.HEISPAYED = 0 AND HEMAXSTATE <> 3 AND HELSTPOSSESORDOMAINTYPE <> 2 )\r\n)";
		}

		protected override void SetColumnCaptions()
		{
            // Runs the base caption setup before adding this class's entries.
            base.SetColumnCaptions();

            // Here HEMIGRKEY is BLT.ID, one value per transaction row, unlike the bill-level key
            // in sedfBankNotes.
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HEBNKNDSRCODE", seCaptions.sBankNoteScore);
            this.Properties.Captions.Add("HEBNKNDSRNAME", seCaptions.sBankNoteName);
            this.Properties.Captions.Add("HEBNKNCATEGORYID", seCaptions.sBankCategoryID);
            this.Properties.Captions.Add("HEBNKNCATEGORYNAME", seCaptions.sBankCategoryName);
            this.Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            this.Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            this.Properties.Captions.Add("HECMBRNAME", seCaptions.sCompBranchName);
            this.Properties.Captions.Add("HEBKNOTEID", seCaptions.sBankNoteID);
            this.Properties.Captions.Add("HEBANKNOTENUM", seCaptions.sBankNoteNum);
            this.Properties.Captions.Add("HEISSUEDT", seCaptions.sIssueDate);
            this.Properties.Captions.Add("HEDUEDT", seCaptions.sDueDate);
            this.Properties.Captions.Add("HEFENLVALUE", seCaptions.sFenlValue);
            this.Properties.Captions.Add("HEBASICRATE", seCaptions.sBasicRate);
            this.Properties.Captions.Add("HEORIGIN", seCaptions.sOrigin);
            this.Properties.Captions.Add("HESTATUS", seCaptions.sStatus);
            // TRAIDPUBLISHER, TRAIDBENEFICIARY, REMARKS and FenlComments have no HE prefix in the
            // query, so these keys must be written the same way.
            this.Properties.Captions.Add("TRAIDPUBLISHER", seCaptions.sTraidPublisher);
            this.Properties.Captions.Add("TRAIDBENEFICIARY", seCaptions.sTraidBeneficiary);
            this.Properties.Captions.Add("HECSTMID", seCaptions.sCstmID);
            this.Properties.Captions.Add("HECSTMCODE", seCaptions.sCustomerCode);
            this.Properties.Captions.Add("HECSTMNAME", seCaptions.sCustomerName);
            this.Properties.Captions.Add("HESPLRID", seCaptions.sSplrID);
            this.Properties.Captions.Add("HESPLRCODE", seCaptions.sSupplierCode);
            this.Properties.Captions.Add("HESPLRNAME", seCaptions.sSuppliername);
            this.Properties.Captions.Add("HECREDITORID", seCaptions.sCrdrID);
            this.Properties.Captions.Add("HECREDITORCODE", seCaptions.sCreditorCode);
            this.Properties.Captions.Add("HECREDITORNAME", seCaptions.sCreditorName);
            this.Properties.Captions.Add("HEDEBITORID", seCaptions.sDbtrID);
            this.Properties.Captions.Add("HEDEBITORCODE", seCaptions.sDebtorCode);
            this.Properties.Captions.Add("HEDEBITORNAME", seCaptions.sDebtorName);
            this.Properties.Captions.Add("REMARKS", seCaptions.sRemarks);
            this.Properties.Captions.Add("FenlComments", seCaptions.sFenlComments);
            this.Properties.Captions.Add("HEDOMAINTYPE", seCaptions.sDomainType);
            // This column is the possessor domain type of the highest-ID transaction, and the
            // outer filter requires it to differ from 2.
            this.Properties.Captions.Add("HELSTPOSSESORDOMAINTYPE", seCaptions.sLtsPossesorDomainType);
            // HEISPAYED is a count of qualifying transactions, not a flag. It is 0 when the bill
            // has none or has no LASTTRANS row.
            this.Properties.Captions.Add("HEISPAYED", seCaptions.sIsPayed);
            // HEMAXSTATE is the highest FYE STATE over the bill's transactions, falling back to
            // the current row's FYE STATE.
            this.Properties.Captions.Add("HEMAXSTATE", seCaptions.sMaxState);
            this.Properties.Captions.Add("HEBEGINDATE", seCaptions.sBeginDate);
            this.Properties.Captions.Add("HETYPE", seCaptions.sType);
            this.Properties.Captions.Add("HEMAXBLTID", seCaptions.sMaxBltID);
            this.Properties.Captions.Add("HECDANATURE", seCaptions.sCdaNature);
            
		}
   
	}
	
}
