/*
 * Reads approved customer financial documents from the Atlantis source database for one company
 * and date range. Each document is flattened into one row per payment line and one row per expense
 * entry. GetStatement supplies SQL that expects @CompanyId, @dateFrom and @dateTo to be bound when
 * it runs, and it joins document headers to a union of fund trade lines and cash expense analysis
 * rows. SetColumnCaptions adds localized captions for the result columns on top of those set by
 * sedfCustomerTransactionsBase, keyed by the upper-cased query aliases.
 */
using System.Linq;
using Poseidon.BL;
using Poseidon.BO;
using Poseidon.Client;
using Poseidon.DB;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCustomerTransactions")]
    public class sedfCustomerTransactions : seDataTransfer.Obj.Connectivity.Entities.sedfCustomerTransactionsBase
    {

        protected override string GetStatement()
        {

            // The paylines derived table is a UNION ALL of fund trade lines (HEISEXPENSE 0) and
            // expense analysis rows (HEISEXPENSE 1). Both branches must keep the same column count
            // and order, and the column names come from the first branch, so the expense branch's
            // hebanknote alias still lands in hebanknotetrndescr. The inner join on ftrid drops
            // documents with neither kind of line, and a document with two fund lines and one
            // expense yields three rows. Company filtering reaches these lines only through
            // fst.comid.
            return @"select     
                  fst.id  DocumentID
                , fst.cusid CstmID
                , cus.code  CustomerCode
                , cus.[name]  CustomerName
                , cus.afm  hetin
                , fst.addid BranchID
                , coalesce(custaddress.descr,'Έδρα') Branchname
                , fst.dsrid DocumentSeriesID
                , ds.code DocumentSeriesCode
                , fst.ftrdate TransactionDate
                , fst.tradecode DocumentCode
                , fst.dsrnumber DocumentNumber
                , fst.[status] Status
                , fst.colidsalesman CollectorID
                , salesman.code CollectorCode
                , salesman.[name] CollectorName
                , fst.braid CompanyBranchID
                , branch.[name] CompanyBranchName
                , fst.curid Currencyid
                , curr.codeid CurrencyCode
                , curr.descr  Currencyname
                , fst.JUSTIFICATION DocumentRemarks
                , fst.totamount DocTTOTALVAL
                , fst.totlamount DoCBTOTALVAL
                , fst.tottamount DocETOTALVAL
                , fst.banid TraderBankAccount
                , fst.LOCALRATE DocBookExRate
                , fst.traderrate DocExRateEntity
                , paylines.HEISEXPENSE
                , paylines.hefundtradelineid
                , paylines.heLinecurrencyID
                , paylines.helinetype
                , paylines.trntypedescr
                , paylines.paycardtype
                , paylines.creditcard
                , paylines.traderdomaintype 
                , paylines.traderdomaintypeName
                , paylines.heBnkTranstypeid
                , paylines.hebanknotetrndescr
                , paylines.hebanknoteid
                , paylines.heBnknIssueDt
                , paylines.heBnknDueDt
                , paylines.heBnknBanknoteCode
                , paylines.heBnknBanknoteNum
                , paylines.HEBnknBankID
                , paylines.Bankcode
                , paylines.BankName
                , paylines.heExRateBook
                , paylines.heExRateEntity
                , paylines.helineTVALUE
                , paylines.helineBVALUE
                , paylines.helineEvalue
                , paylines.helinejustification
                , paylines.helineUserDefDate01
                , paylines.creditcardnum
                , paylines.creditcardowner
                , paylines.creditcardexpire
                , paylines.ispayed
                , paylines.helineUserDefText01
                , paylines.helineUserDefNum01
                , paylines.posid 
                , paylines.packnumber
                , paylines.packdate
                , paylines.relfundslineid
                , paylines.billreplaceflag
                , paylines.CashExpenseID
                , paylines.CashExpenseDebitMode
                , paylines.CasExpenseValue
                , paylines.banknotekind
                from  fintrade fst
                inner join customer cus on fst.cusid = cus.id
                inner join (
                select
                  ftl.ftrid
                , 0 HEISEXPENSE
                , ftl.id  hefundtradelineid
                , ftl.curid heLinecurrencyID
                ,case 
                 when (trntype.creditcard = 1 )  then 4
                 when (BLLID is not null )  then 2
                 when (trntype.creditcard = 0 and BLLID is null ) then 0
                end helinetype

                , trntype.descr trntypedescr
                , trntype.paycardtype
                , trntype.creditcard
                , ftl.traderdomaintype 
                ,case ftl.traderdomaintype
                  when 0 then 'Πελάτης' 
                  when 1 then 'Προμηθευτής' 
                  when 2 then 'Τράπεζα'
                  when 3 then 'Τρίτος'
                  when 4 then 'Εταιρεία'
                  when 5 then 'Χρεώστης-Πιστωτής-Λογαριασμός'
                  else 'Κανένας'
                end traderdomaintypeName
                , ftl.bttid heBnkTranstypeid
                , blltype.descr  hebanknotetrndescr
                , ftl.bllid  hebanknoteid
                , banknote.dateofissue heBnknIssueDt
                , banknote.expirationdate heBnknDueDt
                , banknote.code heBnknBanknoteCode
                , banknote.bllnumber heBnknBanknoteNum
                , banknote.bnkid HEBnknBankID
                , bank.codeid Bankcode
                , bank.[name] BankName
                , ftl.localrate heExRateBook
                , ftl.traderrate heExRateEntity
                , ftl.linevalue helineTVALUE
                , ftl.llinevalue helineBVALUE
                , ftl.tlinevalue helineEvalue
                , ftl.comments helinejustification
                , ftl.duedate helineUserDefDate01
                , ftl.creditcardnum
                , ftl.creditcardowner
                , ftl.creditcardexpire
                , ftl.ispayed
                , portfolio.descr helineUserDefText01
                , ftl.installments helineUserDefNum01
                , ftl.posid 
                , ftl.packnumber
                , ftl.packdate
                , ftl.relfundslineid
                , ftl.billreplaceflag
                , null CashExpenseID
                , null CashExpenseDebitMode
                , null CasExpenseValue
                , banknote.blkid banknotekind
                from fundtradelines ftl
                left join bill banknote on ftl.bllid = banknote.id and ftl.comid=banknote.comid
                left join billtrntype blltype on ftl.bttid = blltype.codeid and ftl.comid=blltype.comid
                left join bank on banknote.bnkid = bank.id 
                left join fundstrntype trntype on ftl.trnid=trntype.codeid and ftl.comid=trntype.comid
                left join portfolio on banknote.porid = portfolio.codeid and banknote.comid = portfolio.comid
                union all
                SELECT
                  expe.ftrid
                , 1 HEISEXPENSE
                , null hefundtradelineid
                , null heLinecurrencyID
                , null helinetype
                , 'Έξοδα' trntypedescr
                , null paycardtype
                , null creditcard
                , null traderdomaintype 
                , null traderdomaintypeName
                , null heBnkTranstypeid
                , null hebanknote
                , null hebanknoteid
                , null heBnknIssueDt
                , null heBnknDueDt
                , null heBnknBanknoteCode
                , null heBnknBanknoteNum
                , null HEBnknBankID
                , null Bankcode
                , null BankName
                , null heExRateBook
                , null heExRateEntity
                , null helineTVALUE
                , null helineBVALUE
                , null helineEvalue
                , null helinejustification
                , null helineUserDefDate01
                , null creditcardnum
                , null creditcardowner
                , null creditcardexpire
                , null ispayed
                , null helineUserDefText01
                , null helineUserDefNum01
                , null posid 
                , null packnumber
                , null packdate
                , null relfundslineid
                , null billreplaceflag
                , expe.caeid CashExpenseID
                , cae.debitmode CashExpenseDebitMode
                , expe.SURLVALUE CasExpenseValue
                , null banknotekind
                from expensesanalysis expe
                inner join cashexpense cae on expe.caeid = cae.codeid  and expe.comid = cae.comid
                ) paylines on paylines.ftrid=fst.id
                left join currency curr on curr.codeid=fst.curid
                left join custaddress on fst.addid = custaddress.id
                left join docseries ds on fst.dsrid = ds.codeid and fst.comid=ds.comid and ds.domaintype=5
                left join salesman on fst.colidsalesman = salesman.id
                left join branch on fst.braid = branch.codeid and fst.comid = branch.comid
                where   
                (fst.source = 0) and 
                (fst.comid = @CompanyId ) and 
                (fst.ftrdate >= @dateFrom  and fst.ftrdate <=@dateTo ) and
                (fst.approved = 1 and fst.iscancelled = 0  and fst.ftridcancelling is null)";
        }


        protected override void SetColumnCaptions()
        {
            // Extends the dictionary left by base.SetColumnCaptions instead of replacing it. Each
            // Add throws if that key is already present, so a key may appear only once across both
            // methods.
            base.SetColumnCaptions();

            // Keys are the query aliases in upper case, e.g. CstmID becomes CSTMID and
            // DoCBTOTALVAL becomes DOCBTOTALVAL.
            Properties.Captions.Add("DOCUMENTID", seCaptions.sDocID);
            Properties.Captions.Add("CSTMID", seCaptions.sCustomerid);
            Properties.Captions.Add("CUSTOMERCODE", seCaptions.sCustomerCode);
            Properties.Captions.Add("CUSTOMERNAME", seCaptions.sCustomerName);
            Properties.Captions.Add("HETIN", seCaptions.sCustomerTin);
            Properties.Captions.Add("BRANCHID", seCaptions.sBranchID);
            Properties.Captions.Add("BRANCHNAME", seCaptions.sBranchName);
            Properties.Captions.Add("DOCUMENTSERIESID", seCaptions.sDocSeriesID);
            Properties.Captions.Add("DOCUMENTSERIESCODE", seCaptions.sDocSeriesCode);
            Properties.Captions.Add("TRANSACTIONDATE", seCaptions.sTransDate);
            Properties.Captions.Add("DOCUMENTCODE", seCaptions.sDocCode);
            Properties.Captions.Add("DOCUMENTNUMBER", seCaptions.sDocNum);
            Properties.Captions.Add("STATUS", seCaptions.sStatus);
            Properties.Captions.Add("COLLECTORID", seCaptions.sSalesmanid);
            Properties.Captions.Add("COLLECTORCODE", seCaptions.sSalesmanCode);
            Properties.Captions.Add("COLLECTORNAME", seCaptions.sSalesmanName);
            Properties.Captions.Add("COMPANYBRANCHID", seCaptions.sCompBranchID);
            Properties.Captions.Add("COMPANYBRANCHNAME", seCaptions.sCompBranchName);
            Properties.Captions.Add("CURRENCYID", seCaptions.sCurrencyID);
            Properties.Captions.Add("CURRENCYCODE", seCaptions.sCurrCode);
            Properties.Captions.Add("CURRENCYNAME", seCaptions.sCurrDescr);
            Properties.Captions.Add("DOCUMENTREMARKS", seCaptions.sRemarks);
            Properties.Captions.Add("DOCTTOTALVAL", seCaptions.sTValue);
            Properties.Captions.Add("DOCBTOTALVAL", seCaptions.sBValue);
            Properties.Captions.Add("DOCETOTALVAL", seCaptions.sEValue);
            Properties.Captions.Add("TRADERBANKACCOUNT", seCaptions.sBankAccountName);
            Properties.Captions.Add("DOCBOOKEXRATE", seCaptions.sExRateBook);
            Properties.Captions.Add("DOCEXRATEENTITY", seCaptions.sExRateEntity);
            // HEISEXPENSE is 0 for fund trade line rows and 1 for expense rows. Of the line
            // columns, expense rows fill only trntypedescr, CashExpenseID, CashExpenseDebitMode
            // and CasExpenseValue, while fund line rows leave those three cash expense columns
            // null.
            Properties.Captions.Add("HEISEXPENSE", seCaptions.sIsExpense);
            Properties.Captions.Add("HEFUNDTRADELINEID", seCaptions.sDocLineID);
            // The line currency shares the sCurrencyID caption with the header CURRENCYID column,
            // so both show the same caption text.
            Properties.Captions.Add("HELINECURRENCYID", seCaptions.sCurrencyID);
            // HELINETYPE is derived in the query. A creditcard value of 1 gives 4; otherwise a
            // non-null bllid gives 2; creditcard 0 with a null bllid gives 0. Anything else gives
            // null, e.g. no matching fundstrntype row together with a null bllid, and expense rows
            // always carry null.
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            Properties.Captions.Add("TRNTYPEDESCR", seCaptions.sTransKind);
            Properties.Captions.Add("PAYCARDTYPE", seCaptions.sCardType);
            Properties.Captions.Add("CREDITCARD", seCaptions.sCreditCard);
            Properties.Captions.Add("TRADERDOMAINTYPE", seCaptions.sDomainType);
            // TRADERDOMAINTYPENAME is a fixed label that the query picks for traderdomaintype
            // values 0 to 5, with a catch-all label for any other value or null. Expense rows get
            // null because their branch supplies a literal null.
            Properties.Captions.Add("TRADERDOMAINTYPENAME", seCaptions.sDomain);
            Properties.Captions.Add("HEBNKTRANSTYPEID", seCaptions.sTransKindID);
            Properties.Captions.Add("HEBANKNOTETRNDESCR", seCaptions.sTransKind);
            Properties.Captions.Add("HEBNKNISSUEDT", seCaptions.sIssueDate);
            Properties.Captions.Add("HEBNKNDUEDT", seCaptions.sDueDate);
            Properties.Captions.Add("HEBNKNBANKNOTECODE", seCaptions.sBankNoteCode);
            Properties.Captions.Add("HEBNKNBANKNOTENUM", seCaptions.sBankNoteNum);
            // Bank id and name are reached through the banknote row, so they are null on any line
            // whose bllid is null or matches no bill.
            Properties.Captions.Add("HEBNKNBANKID", seCaptions.sBankid);
            Properties.Captions.Add("BANKNAME", seCaptions.sBankName);
            Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
            Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            // The line values map ftl.linevalue, llinevalue and tlinevalue to the T, B and E
            // captions. These are the same captions used for the header totals totamount,
            // totlamount and tottamount.
            Properties.Captions.Add("HELINETVALUE", seCaptions.sTValue);
            Properties.Captions.Add("HELINEBVALUE", seCaptions.sBValue);
            Properties.Captions.Add("HELINEEVALUE", seCaptions.sEValue);
            Properties.Captions.Add("HELINEJUSTIFICATION", seCaptions.sLineJustification);
            // The user-defined slots carry ftl.duedate (date), the banknote's portfolio
            // description (text) and ftl.installments (number), so the text slot is null when the
            // line has no bill.
            Properties.Captions.Add("HELINEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("CREDITCARDNUM", seCaptions.sCreditCardNum);
            Properties.Captions.Add("CREDITCARDOWNER", seCaptions.sCreditCardOwner);
            Properties.Captions.Add("CREDITCARDEXPIRE", seCaptions.sExpirationdate);
            Properties.Captions.Add("HELINEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HELINEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("CASHEXPENSEID", seCaptions.sExpenseID);
            Properties.Captions.Add("CASHEXPENSEDEBITMODE", seCaptions.sDebit);
            // The key keeps the alias's spelling CasExpenseValue from the query, upper-cased.
            Properties.Captions.Add("CASEXPENSEVALUE", seCaptions.sExpencesValue1);
        }
    }
}
