/*
 * Supplies the source query for the sedfArraysTrbr migration item, whose setup and mapping come
 * from sedfArraysTrbrBase.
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
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfArraysTrbr")]
    public class sedfArraysTrbr : sedfArraysTrbrBase
    {
        protected override string GetStatement()
        {
            // Takes AM_Free rows of both sysKind 1 and 2, the union of the sets read by
            // sedfArraysCsbr and sedfArraysSpbr, with the same zero-based HEDOMAIN shift.
            return
            @"Select 
						IDFree HEARRAYSTRBRID, 
						cd HECODE, 
						Dscr HENAME, 
						lovKind - 1 HEDOMAIN from AM_Free where sysKind in (1, 2)";
        }
    }
}
