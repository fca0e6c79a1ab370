/*
 * Reads trader charge rows straight from the customer and charges tables rather than a PL_ table,
 * using lowercase aliases. SetColumnCaptions reuses those aliases as keys, and Init names the item
 * TraderCharges.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    #region TraderCharges / ΓΡΑΦΕΙΑ ΠΩΛΗΣΕΩΝ ΠΕΛΑΤΩΝ & ΠΡΟΜΗΘΕΥΤΩΝ
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfTraderCharges")]
        public class sedfTraderCharges : sedfEntityBase<sedfMasterProperties>
        {
            protected override string GetStatement()
            {
            // Returns one row per customer whose charge_c matches a charges row, and the inner
            // join drops the rest. For cust_flag 3 and charge_c A1, heChargeGroupKey is "3-A1" and
            // hedomain is 0. Flag 5 gives hedomain 1, and any other flag gives null.
            return @"Select 
 customer.cust_c as hetraderid,
 cast( customer.cust_flag as varchar(1))+'-'+ charges.charge_c as heChargeGroupKey,
 charges.charge_c as hecode,
 charges.charge_desc as hename,
 case customer.cust_flag  when  3 then 0 when 5 then 1 else null end as hedomain
 from customer 
 Inner join charges on charges.charge_c = customer.charge_c";
            }
            public override void Init()
            {
                base.Init();
                // Set after base.Init, so these values replace any the base assigns.
                this.Properties.Name = "TraderCharges";
                this.Properties.Description = seResources.sTraderCharges;
            }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            this.Properties.Captions.Add("hetraderid", seCaptions.sTraderid);
            this.Properties.Captions.Add("heChargeGroupKey", seCaptions.sChargeGroupKey);
            this.Properties.Captions.Add("hecode", seCaptions.sCode);
            this.Properties.Captions.Add("hename", seCaptions.sName);
            this.Properties.Captions.Add("hedomain", seCaptions.sDomain);
        }

    }
    #endregion customerCharges
}
