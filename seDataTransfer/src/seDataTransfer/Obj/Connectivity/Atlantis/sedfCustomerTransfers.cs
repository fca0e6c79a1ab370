/*
 * Defines one Atlantis data-transfer item that reads approved, uncancelled customer transfer
 * documents together with their lines and bank account details from a source database. The class
 * plugs into the generic sedfEntityBase pipeline by overriding three hooks. GetStatement supplies
 * the parameterised SQL, Init fills in the item's name, description and execution order, and
 * SetColumnCaptions maps result columns to display captions. The base class decides when each hook
 * runs; nothing here keeps state between calls.
 */
using System.Collections.Generic;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Tags the class with the "Hercules" label, the Atlantis system type and the class's own name
    /// as a string, so the registration text must be updated if the class is renamed.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCustomerTransfers")]
    public class sedfCustomerTransfers : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // Only documents with source 11, a bank account of domain type 0, approved = 1,
            // iscancelled = 0 and no cancelling document are kept. The left join to
            // custbankaccount keeps lines that have no customer bank account.
            return @"select 
                 ftr.id hedocumentid
                ,ftr.dsrid hedcsrid
                ,ftr.tradecode hedoccode
                ,ftr.dsrnumber hedocnum
                ,ftr.ftrdate heofficialdate
                ,ftr.braid hecmbrid
                ,ftr.approved
                ,ftr.isprinted
                ,ftr.iscancelled
                ,ftr.curid hetranscurrid
                ,ftr.bnaid hebankaccountid
                ,ftr.totamount tpayable
                ,ftr.addid bankaccountbankbranchid
                ,bac.code hebankaccode
                ,bac.baccnumber  hebankacnumber
                ,ctrl.id helineid
                ,ctrl.linenum helinenum
                ,ctrl.cusid hecustomerid
                ,ctrl.perrate heexrateentity
                ,ctrl.linevalue helinevalue
                ,ctrl.perlinevalue
                ,ctrl.justification
                ,ctrl.ftrpaidid hereldocid
                ,ctrl.ttrpaidid
                ,ctrl.diffexchval
                ,ctrl.colidsalesman hecolidsalesmanid
                ,ctrl.banid custbankaccountid
                ,ctrl.relfundslineid
                ,ctrl.addid CstmbranchID
                ,ctrl.bntrnid
                from fintrade ftr
                inner join custtradelines ctrl on ctrl.ftrid=ftr.id
                inner join bankaccount bac on ftr.bnaid=bac.id 
                left join custbankaccount cstmba on ctrl.banid = cstmba.id
                where  
                ftr.source=11 and 
                bac.domaintype=0 and 
                ftr.comid= @CompanyId and 
                (ftr.ftrdate >= @dateFrom and ftr.ftrdate <= @dateTo ) and
                ftr.approved = 1 and
                ftr.iscancelled = 0 and
                ftr.FTRIDCANCELLING is null";
        }
        public override void Init()
        {
            // The base initialisation runs first, so the assignments below replace whatever
            // defaults it set.
            base.Init();
            Properties.Name = "CustomerTransfers";
            Properties.Description = seResources.sCustomerTransfers;
            Properties.AutoSize = false;
            // Uses the same execution order value as the supplier transfers item.
            Properties.ExecOrder = 106;
        }
        protected override void SetColumnCaptions()
        {
            // The keys are the upper-case forms of the column aliases in the query. Dictionary.Add
            // throws on a repeated key, so each key may appear only once.
            var dic = new Dictionary<string, string>();
            dic.Add("HEDOCUMENTID", seCaptions.sDocID);
            dic.Add("HEDOCCODE", seCaptions.sDocCode);
            dic.Add("HEDOCNUM", seCaptions.sDocNum);
            dic.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            dic.Add("HECMBRID", seCaptions.sCompBranchID);
            dic.Add("ISPRINTED", seCaptions.sIsPrinted);
            dic.Add("ISCANCELLED", seCaptions.sCanceled);
            dic.Add("HETRANSCURRID", seCaptions.sTransID);
            dic.Add("HEBANKACCOUNTID", seCaptions.sBankAccountID);
            dic.Add("BACID", seCaptions.sBankAccountID);
            dic.Add("BANKACCOUNTBANKBRANCHID", seCaptions.sBankBranchID);
            dic.Add("HEBANKACCODE", seCaptions.sBankAccountCode);
            dic.Add("HEBANKACNUMBER", seCaptions.sBankAccountNumber);
            dic.Add("HELINEID", seCaptions.sDocLineID);
            dic.Add("HELINENUM", seCaptions.sLineNum);
            dic.Add("HECUSTOMERID", seCaptions.sCustomerid);
            dic.Add("HEEXRATEENTITY", seCaptions.sExtraEntity);
            dic.Add("HEDCSRID", seCaptions.sDescription);
            dic.Add("APPROVED", seCaptions.sApproved);
            dic.Add("TPAYABLE", seCaptions.sPayable);
            dic.Add("HELINEVALUE", seCaptions.sLineVal);
            dic.Add("JUSTIFICATION", seCaptions.sDocJustification);
            dic.Add("HERELDOCID", seCaptions.sDocRelID);
            dic.Add("CUSTBANKACCOUNTID", seCaptions.sBankid);
            dic.Add("CSTMBRANCHID", seCaptions.sBranchID);
            dic.Add("PERLINEVALUE", seCaptions.sLineVal);
            dic.Add("DIFFEXCHVAL", seCaptions.sExchangeDif);
            dic.Add("HECOLIDSALESMANID", seCaptions.sSalesmanName);

            // Replaces any caption dictionary already held in Properties rather than merging with
            // it.
            Properties.Captions = dic;
        }
    }
}
