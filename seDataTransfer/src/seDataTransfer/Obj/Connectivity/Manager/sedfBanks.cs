/*
 * Returns the query that reads every TAB52 row as a bank, renaming ID and F1 to the target column
 * names.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfBanks")]
    public class sedfBanks : Entities.sedfBanksBase
    {
        protected override String GetStatement()
        {
            return @"SELECT
                ID AS HEBANKID,
                F1 AS HEBANKDESCR
                FROM TAB52";
        }
    }
}
