/*
 * Pre-migration check that lists warehouses in I_Warh with no site. Each row found is reported as
 * a warning carrying a fixed resource message. sedfItemEntries takes the entry's site from the
 * warehouse's IDSite, so these warehouses would give entries without a site.
 */
using System.Data;

using Poseidon.Libs.Base;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationCheckItem("Hercules", sedfSystemType.Business, nameof(sedfWarehouseCheck))]
    public class sedfWarehouseCheck : sedfEntityBase<sedfPrecheckProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.ErrorKind = poActionLoggerItemKind.Warning;
            Properties.EntityErrorMessage = seResources.sChkMsg0001;
            Properties.Description = "Warehouses";
            Properties.ExecOrder = 1;
            Properties.Name = "Warehouses";
        }

        protected override string GetStatement()
        {
            return @"select 
							w.IDWarh, 
							w.cd, 
							w.Dscr 
						from I_Warh w 
						where w.IDSite is null";
        }
        protected override string GetCustomErrorCore(DataRow row)
        {
            // The message ignores the row, so every warehouse without a site is reported with the
            // same text.
            return Properties.EntityErrorMessage;
        }
    }
}
