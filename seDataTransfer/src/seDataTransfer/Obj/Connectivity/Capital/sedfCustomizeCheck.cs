/*
 * Defines a pre-migration check for the Capital system that looks for a nonzero customize value in
 * companyinfo. Any such row is reported with a fixed resource message and marked unexecutable.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationCheckItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfCustomizeCheck")]
    public class sedfCustomizeCheck : sedfEntityBase<sedfPrecheckProperties>
    {
        public override void Init()
        {
            // base.Init runs first, so the assignments below take precedence over any values it
            // sets.
            base.Init();
            Properties.ErrorKind = poActionLoggerItemKind.Unexecutable;
            Properties.EntityErrorMessage = seResources.sChkMsg0007;
            Properties.Description = "Customize";
            Properties.ExecOrder = 1;
            Properties.Name = "Customize";
            Properties.ThrowsGeneralError = true;
        }

        protected override string GetStatement()
        {
            // A row comes back only when customize is nonzero; a zero value yields no rows.
            return "select customize from companyinfo where customize <> 0";
        }

        protected override string GetCustomErrorCore(DataRow row)
        {
            // The row itself is ignored, so every returned row gets the same message set in Init.
            return Properties.EntityErrorMessage;
        }
    }
}
