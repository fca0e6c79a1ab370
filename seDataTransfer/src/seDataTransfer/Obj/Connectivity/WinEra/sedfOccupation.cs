/*
 * Supplies the WinEra query for the professions item, reading only the name column from
 * PL_Occupation; everything else comes from sedfProfessionsBase.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfOccupation")]
    public class sedfOccupation: sedfProfessionsBase
    {
        protected override string GetStatement()
        {
            return @"SELECT HENAME
                           FROM PL_Occupation";
        }
    }
}
