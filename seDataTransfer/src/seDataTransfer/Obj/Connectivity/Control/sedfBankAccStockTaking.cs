/*
 * Reads the nonzero debit and credit entries of the selected company's bank accounts and ranks
 * them for import as bank-account stock-taking records. Only rows with FIPID 0 in fiscal years
 * whose state is 3 are kept. Init names the item, and SetColumnCaptions labels every returned
 * column, including the helper RANKHLP.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfBankAccStockTaking")]
    public class sedfBankAccStockTaking : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // The inner query turns zero amounts into NULL and sets a direction code only on the
            // side that carries a value. RANKHLP is 1 for debit rows and 2 when the debit is zero
            // or NULL. The outer DENSE_RANK orders by branch name, then direction, without gaps:
            // branch A debits get 1, branch A credits 2, branch B debits 3. Rows whose account,
            // fiscal year, currency or branch has no match are dropped by the inner joins.
            return @"SELECT 
TRN.*  ,
DENSE_RANK() OVER ( ORDER BY HECMBRNAME,RANKHLP ) AS HERANK
FROM (
SELECT 
FNT.ENTRYDATE AS HEOFFICIALDATE,
FNT.BRAID AS HECMBRID,
BRA.[NAME] AS HECMBRNAME,
FNT.FUAID AS HEBNKACCID,
FUA.ABBREVIATION AS HEBNKACCODE,
FUA.[NAME] AS HEBNKACCNAME,
FNT.CURID AS HECURRID,
CUR.NAME AS HECURRNAME,
CASE WHEN COALESCE(FNT.DEBIT,0) = 0  THEN NULL ELSE 'ΑΧΤΛ' END AS HEDEBITDCSRCODE,
CASE WHEN COALESCE(FNT.CREDIT,0) = 0  THEN NULL ELSE 'ΑΠΤΛ' END AS HECREDITDCSRCODE,
CASE WHEN FNT.DEBIT = 0 THEN NULL ELSE FNT.DEBIT END AS HEDEBIT,
CASE WHEN FNT.CREDIT= 0 THEN NULL ELSE FNT.CREDIT END AS HECREDIT,
CASE WHEN COALESCE(FNT.DEBIT,0) = 0 THEN 2 ELSE 1 END AS RANKHLP,
FNT.BASICRATE,
FNT.EURORATE ,
FNT.ISEURORATEFORBOOK,
FNT.DESCR AS HEJUSTIFICATION
FROM EliteUser.FNT FNT
INNER JOIN EliteUser.FUA FUA ON FNT.FUAID = FUA.ID
INNER JOIN EliteUser.FYE FYE ON FNT.FYEID = FYE.ID AND FYE.STATE = 3
INNER JOIN EliteUser.CUR CUR ON FNT.CURID = CUR.ID 
INNER JOIN EliteUser.BRA BRA ON FNT.BRAID = BRA.ID
where 
FNT.COMID=@COMPANYID AND 
FNT.FIPID=0 AND
( COALESCE(FNT.DEBIT,0) <> 0 OR COALESCE(FNT.CREDIT,0) <> 0 )
) TRN";
        }
        public override void Init()
        {
            base.Init();
            Properties.Name = "BankAccStockTaking";
            Properties.Description = seResources.sBankAccountStockTaking;
        }
        protected override void SetColumnCaptions()
        {
            // Base captions are added first, then one per query column, so each output column,
            // helper included, has a label.
            base.SetColumnCaptions();
            Properties.Captions.Add("HERANK", seCaptions.sRank);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECMBRNAME", seCaptions.sCompBranchName);
            Properties.Captions.Add("HEBNKACCID", seCaptions.sBankAccountID);
            Properties.Captions.Add("HEBNKACCODE", seCaptions.sBankAccountCode);
            Properties.Captions.Add("HEBNKACCNAME", seCaptions.sBankAccountName);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECURRNAME", seCaptions.sCurrencyName);
            Properties.Captions.Add("HEDEBITDCSRCODE", seCaptions.sDebitScore);
            Properties.Captions.Add("HECREDITDCSRCODE", seCaptions.sCreditScrore);
            Properties.Captions.Add("HEDEBIT", seCaptions.sDebit);
            Properties.Captions.Add("HECREDIT", seCaptions.sCredit);
            Properties.Captions.Add("RANKHLP", seCaptions.sRankHlp);
            Properties.Captions.Add("BASICRATE", seCaptions.sBasicRate);
            Properties.Captions.Add("EURORATE", seCaptions.sEuroRate);
            Properties.Captions.Add("ISEURORATEFORBOOK", seCaptions.sIsEuroRateEforBook);
            Properties.Captions.Add("HEJUSTIFICATION", seCaptions.sJustification);


        }
    }
}
