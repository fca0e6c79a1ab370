/*
 * Supplies the source query for the sedfArraysCsbr migration item. The setup and the row mapping
 * come from sedfArraysCsbrBase, which consumes the columns this statement returns.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfArraysCsbr")]
    public class sedfArraysCsbr : sedfArraysCsbrBase
    {
        protected override string GetStatement()
        {
            // Only AM_Free rows with sysKind 1 are read, and lovKind is shifted to a zero-based
            // domain, so lovKind 1 becomes HEDOMAIN 0.
            return
            @"Select 
						IDFree HEARRAYSCSBRID, 
						cd HECODE, 
						Dscr HENAME, 
						lovKind - 1 HEDOMAIN from AM_Free where sysKind = 1";
        }
    }
}
