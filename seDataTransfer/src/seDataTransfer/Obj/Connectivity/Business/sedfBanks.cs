/*
 * Supplies the SQL that reads bank rows from F_Bank for the Hercules business migration, giving
 * the id, code, description and official code the HE-prefixed aliases the base class reads.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfBanks))]
    public class sedfBanks : sedfBanksBase
    {        
        protected override string GetStatement()
        {
            return @"SELECT
						IDBank HEBANKID,
						Cd HEBANKGLCODE, 
						dscr HEBANKDESCR,
						Officialcd HEBIC 
						from F_Bank";
        }        
    }
}
