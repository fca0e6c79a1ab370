/*
 * Supplies the SQL that reads season rows from I_Season for the Hercules business migration,
 * giving id, code and description HE-prefixed aliases.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfSeasons))]
    public class sedfSeasons : sedfSeasonsBase
    {
        protected override string GetStatement()
        {
            return @"Select 
						IDSeason HESEASONID,
						Cd HECODE,
						Dscr HESEAZONDESCR 
						from I_Season";
        }
    }
}
