/*
 * Defines the supplier counterpart of the customer transfers item. It reads approved, uncancelled
 * supplier transfer documents with their lines and bank account data through the same three
 * sedfEntityBase hooks. The query differs from the customer version in a few ways. It filters on
 * source 12, joins SUPTRADELINES instead of custtradelines, has no customer bank account join and
 * no salesman column, and returns supplier ids and supplier bank and branch ids. Captions follow
 * the customer list and add two supplier-specific keys.
 */
using System.Collections.Generic;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    /// <summary>
    /// Registers under the same "Hercules" label and Atlantis system type, keyed by this class's
    /// name as a string.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSupplierTransfers")]
    public class sedfSupplierTransfers : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // Keeps only source 12 documents on domain type 0 bank accounts that are approved, not
            // cancelled and not referenced by a cancelling document.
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
                ,ptrl.id helineid
                ,ptrl.linenum helinenum
                ,ptrl.supid hesupplierid
                ,ptrl.perrate heexrateentity
                ,ptrl.linevalue helinevalue
                ,ptrl.perlinevalue
                ,ptrl.justification
                ,ptrl.ftrpaidid hereldocid
                ,ptrl.ttrpaidid
                ,ptrl.diffexchval
                ,ptrl.banid supbankaccountid
                ,ptrl.addid SplrbranchID
                ,ptrl.bntrnid
                from fintrade ftr
                inner join SUPTRADELINES ptrl on ptrl.ftrid=ftr.id
                inner join bankaccount bac on ftr.bnaid=bac.id 
                where  
                ftr.source=12 and
                bac.domaintype=0 and 
                ftr.comid=@CompanyId and 
                ( ftr.ftrdate >= @dateFrom and ftr.ftrdate <= @dateTo ) and
                ftr.approved = 1 and
                ftr.iscancelled = 0 and
                ftr.FTRIDCANCELLING is null";
        }
        public override void Init()
        {
            // Called before the property assignments so that they override the base defaults.
            base.Init();
            Properties.Name = "SupplierTransfers";
            Properties.Description = seResources.sSupplierTransfers;
            Properties.AutoSize = false;
            // Shares execution order 106 with the customer transfers item.
            Properties.ExecOrder = 106;
        }

        protected override void SetColumnCaptions()
        {
            // The keys match upper-cased query aliases. A key added twice would make
            // Dictionary.Add throw, so new captions must use unused keys.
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
            // These two keys correspond to the supplier-only aliases supbankaccountid and
            // SplrbranchID in the query.
            dic.Add("SUPBANKACCOUNTID", seCaptions.sSupplierBankAccountID);
            dic.Add("SPLRBRANCHID", seCaptions.sSupplierBranchID);
            // Overwrites the whole caption map held in Properties.
            Properties.Captions = dic;
        }
    }
}
