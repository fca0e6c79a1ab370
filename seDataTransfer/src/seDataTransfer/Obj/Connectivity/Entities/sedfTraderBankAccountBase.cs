/*
 * Describes trader bank accounts using sedfMasterProperties instead of sedfArrayProperties. Init
 * sets no provider; it only names, sizes and orders the entity at ExecOrder 102, the highest among
 * these entities.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfTraderBankAccountBase : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "TraderBankAccount";
            Properties.Description = seResources.sTraderBankAccounts;
            Properties.AutoSize = true;
            Properties.ExecOrder = 102;
        }
        protected override void SetColumnCaptions()
        {
            Dictionary<string,string> captions = new Dictionary<string,string>();
            // HESUPPLIERID, not one of the bank columns, carries the sID caption.
            captions.Add("HESUPPLIERID",seCaptions.sID);
            captions.Add("HEIBAN",seCaptions.sIban);
            captions.Add("HEBKBRID",seCaptions.sBranchID);
            captions.Add("HEBANKID",seCaptions.sBankid);
            Properties.Captions = captions;
        }
    }
}
