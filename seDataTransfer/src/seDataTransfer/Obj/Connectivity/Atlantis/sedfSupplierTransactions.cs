/*
 * Extends the supplier-transactions base item for the Atlantis source with extra captions and a
 * SQL query over supplier payment documents. The query joins each approved, uncancelled fintrade
 * document of one company and date range to a derived table, paylines, that stacks two kinds of
 * rows with UNION ALL: fund trade lines describing how the amount was settled, and cash-expense
 * analysis rows. Each result row therefore repeats the document header next to one payment or
 * expense line. SetColumnCaptions adds to the caption set left by the base call, and the query
 * expects @CompanyId, @dateFrom and @dateTo.
 */
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSupplierTransactions")]
    public class sedfSupplierTransactions : Entities.sedfSupplierTransactionsBase
    {
        /// <summary>
        /// Calls Add on Properties.Captions after base.SetColumnCaptions(), so that collection must
        /// already exist when the base call returns; a null collection would throw on the first
        /// Add.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Header columns for the supplier and its branch address; keys are the upper-cased
            // aliases of the select list, e.g. HESUPPLIERBRAID for heSupplierBraID.
            Properties.Captions.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
            Properties.Captions.Add("HESUPPLIERNAME", seCaptions.sSuppliername);
            Properties.Captions.Add("HETIN", seCaptions.sSupplierTin);
            Properties.Captions.Add("HESUPPLIERBRAID", seCaptions.sSupplierBranchID);
            // When the document has no matching suppaddress row, the query fills this column with
            // a fixed text label instead of null.
            Properties.Captions.Add("HESPLRBRANCHNAME", seCaptions.sSplrBranch);
            Properties.Captions.Add("HEFUNDDOCTYPESID", seCaptions.sCommDocTypeID);
            Properties.Captions.Add("HECOMMDOCTYPESSHORTCUT", seCaptions.sCommDocTypeName);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            Properties.Captions.Add("HEAPPROVED", seCaptions.sApproved);
            Properties.Captions.Add("HESTATUS", seCaptions.sStatus);
            Properties.Captions.Add("HESALESMANCODE", seCaptions.sSalesmanCode);
            Properties.Captions.Add("HESALESMANNAME", seCaptions.sSalesmanName);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECMBRNAME", seCaptions.sCompBranchName);
            Properties.Captions.Add("APPROVED", seCaptions.sApproved);
            Properties.Captions.Add("ISPRINTED", seCaptions.sIsPrinted);
            Properties.Captions.Add("ISCANCELLED", seCaptions.sCanceled);
            // Currency of the whole document; HELINECURRENCYID further down is read from the
            // individual payment line instead.
            Properties.Captions.Add("HEDOCCURRENCYID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECURRCODE", seCaptions.sCurrCode);
            Properties.Captions.Add("HECURRENCYNAME", seCaptions.sCurrDescr);
            Properties.Captions.Add("HEDOCUMENTREMARKS", seCaptions.sRemarks);
            Properties.Captions.Add("HEDOCTTOTALVAL", seCaptions.sTValue);
            Properties.Captions.Add("HEDOCBTOTALVAL", seCaptions.sBValue);
            Properties.Captions.Add("HEDOCETOTALVAL", seCaptions.sEValue);
            Properties.Captions.Add("BANID", seCaptions.sBankid);
            Properties.Captions.Add("HEDOCEXRATEENTITY", seCaptions.sExtraEntity);
            // From here on the columns come from paylines; HEISEXPENSE is 0 for fund trade lines
            // and 1 for cash-expense rows, and it tells which of the two groups of line columns
            // carries data.
            Properties.Captions.Add("HEISEXPENSE", seCaptions.sIsExpense);
            Properties.Captions.Add("HEFUNDTRADELINEID", seCaptions.sDocLineID);
            Properties.Captions.Add("HELINECURRENCYID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HELINENUM", seCaptions.sLineNum);
            // HELINETYPE is derived in the query: 4 for a credit-card transaction type, else 2
            // when the line references a bill, else 0 when the type is not a credit card and there
            // is no bill. A credit-card line that also carries a bill is 4 because the first WHEN
            // wins; a line with no matching transaction type and no bill gets null, and expense
            // rows always get null.
            Properties.Captions.Add("HELINETYPE", seCaptions.sLineType);
            Properties.Captions.Add("TRNTYPEDESCR", seCaptions.sTransKind);
            Properties.Captions.Add("PAYCARDTYPE", seCaptions.sCardType);
            Properties.Captions.Add("CREDITCARD", seCaptions.sCreditCard);
            // TRADERDOMAINTYPENAME turns traderdomaintype 0 through 5 into fixed text labels, and
            // any other value, including null, into a fallback label.
            Properties.Captions.Add("TRADERDOMAINTYPE", seCaptions.sDomainType);
            Properties.Captions.Add("TRADERDOMAINTYPENAME", seCaptions.sDomain);
            // Bill columns come from left joins on ftl.bllid and, for the bank, on the bill's
            // bnkid, so they are null on lines without a bill; the bill transaction type id is
            // read from ftl.bttid itself.
            Properties.Captions.Add("HEBNKTRANSTYPEID", seCaptions.sTransKindID);
            Properties.Captions.Add("HEBANKNOTETRNDESCR", seCaptions.sTransKind);
            Properties.Captions.Add("HEBNKNISSUEDT", seCaptions.sIssueDate);
            Properties.Captions.Add("HEBNKNDUEDT", seCaptions.sDueDate);
            Properties.Captions.Add("HEBNKNBANKNOTECODE", seCaptions.sBankNoteCode);
            Properties.Captions.Add("HEBNKNBANKNOTENUM", seCaptions.sBankNoteNum);
            Properties.Captions.Add("HEBNKNBANKID", seCaptions.sBankid);
            Properties.Captions.Add("HEBANKNAME", seCaptions.sBankName);

            // Per-line rates and remarks; the generic user-defined columns carry the line's due
            // date, the bill portfolio description and the installment count.
            Properties.Captions.Add("HEEXRATEBOOK", seCaptions.sExRateBook);
            Properties.Captions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            Properties.Captions.Add("HELINEJUSTIFICATION", seCaptions.sLineJustification);
            Properties.Captions.Add("HELINEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("CREDITCARDNUM", seCaptions.sCreditCardNum);
            Properties.Captions.Add("CREDITCARDOWNER", seCaptions.sCreditCardOwner);
            Properties.Captions.Add("CREDITCARDEXPIRE", seCaptions.sExpirationdate);
            Properties.Captions.Add("HELINEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HELINEUSERDEFNUM01", seCaptions.sUserdefnum01);

            // Filled only on expense rows: the expense id, the debit mode from cashexpense and the
            // SURLVALUE amount; on fund trade lines all three are null.
            Properties.Captions.Add("CASHEXPENSEID", seCaptions.sExpenseID);
            Properties.Captions.Add("CASHEXPENSEDEBITMODE", seCaptions.sDebit);
            Properties.Captions.Add("CASEXPENSEVALUE", seCaptions.sExpencesValue1);
        }


        protected override string GetStatement()
        {
            // In a UNION ALL the column names come from the first branch, so the expense branch
            // must keep the same order and count of 43 columns; its own aliases, such as
            // hebanknote in the slot of hebanknotetrndescr, are not used. Expense rows need a
            // cashexpense match on code and company or they are dropped. paylines has no company
            // or date filter of its own; those apply to fst. The series join also requires
            // ds.domaintype = 6, otherwise the series columns stay null.
            return @"select     
                  fst.id  hedocentriesheid
                , fst.supid hesupplierid
                , sup.code  hesuppliercode
                , sup.[name]  hesuppliername
                , sup.afm  hetin
                , fst.addid heSupplierBraID
                , coalesce(suppaddress.descr,'Έδρα') heSplrBranchname
                , fst.dsrid hefunddoctypesid
                , ds.code hecommdoctypescode
                , ds.codeprefix hecommdoctypesshortcut
                , fst.ftrdate heofficialdate
                , fst.tradecode hedoccode
                , fst.dsrnumber hedocnum
                , fst.[status] hestatus
                , fst.colidsalesman hesalesmanid
                , salesman.code hesalesmancode
                , salesman.[name] hesalesmanname
                , fst.braid hecmbrid
                , branch.[name] hecmbrname
                , fst.curid hedocCurrencyid
                , curr.codeid hecurrcode
                , curr.descr  hecurrencyname
                , fst.JUSTIFICATION hedocumentremarks
                , fst.totamount heDocTTOTALVAL
                , fst.totlamount hedocBTOTALVAL
                , fst.tottamount hedocETOTALVAL
                , fst.banid
                , fst.traderrate hedocExRateEntity
                , paylines.HEISEXPENSE
                , paylines.hefundtradelineid
                , paylines.heLinecurrencyID
                , paylines.helinenum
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
                , paylines.hebankcode
                , paylines.hebankname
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
                inner join supplier sup on fst.supid = sup.id
                inner join (
                select
                  ftl.ftrid
                , 0 HEISEXPENSE
                , ftl.id  hefundtradelineid
                , ftl.curid heLinecurrencyID
                , ftl.LINENUM helinenum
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
                , bank.codeid hebankcode
                , bank.[name] hebankname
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
                , null helinenum
                , null helinetype
                , 'Έξοδα' trntypedescr
                , null  paycardtype
                , null  creditcard
                , null  traderdomaintype 
                , null traderdomaintypeName
                , null  heBnkTranstypeid
                , null  hebanknote
                , null hebanknoteid
                , null  heBnknIssueDt
                , null heBnknDueDt
                , null heBnknBanknoteCode
                , null heBnknBanknoteNum
                , null HEBnknBankID
                , null hebankcode
                , null hebankname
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
                , null  posid 
                , null  packnumber
                , null  packdate
                , null  relfundslineid
                , null  billreplaceflag
                , expe.caeid CashExpenseID
                , cae.debitmode CashExpenseDebitMode
                , expe.SURLVALUE CasExpenseValue
                ,null banknotekind
                from expensesanalysis expe
                inner join cashexpense cae on expe.caeid = cae.codeid  and expe.comid = cae.comid
                ) paylines on paylines.ftrid=fst.id
                left join currency curr on curr.codeid=fst.curid
                left join suppaddress on fst.addid = suppaddress.id
                left join docseries ds on fst.dsrid = ds.codeid and fst.comid=ds.comid and ds.domaintype=6
                left join salesman on fst.colidsalesman = salesman.id
                left join branch on fst.braid = branch.codeid and fst.comid = branch.comid
                where   
                (fst.source = 1) and  fst.APPROVED = 1 and fst.ISCANCELLED = 0 and
                (fst.comid = @CompanyId ) and 
                (fst.ftrdate >= @dateFrom  and fst.ftrdate <=@dateTo )";
        }

    }
}
