/*
 * Supplies the SQL that reads company rows from I_Comp as configurations for the Hercules business
 * migration, giving id, code and name HE-prefixed aliases.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfConfigurations))]
    public class sedfConfigurations : sedfConfigurationsBase
    {
        protected override string GetStatement()
        {
            return @"Select 
						IDComp HECONFIGURATIONSID,
						Cd HECODE,
						Dscr HENAME 
						from I_Comp";
        }
    }
}
