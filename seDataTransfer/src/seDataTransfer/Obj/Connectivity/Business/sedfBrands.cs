/*
 * Supplies the SQL that reads manufacturer rows from I_Mnfctr as brands for the Hercules business
 * migration, giving id, code and description HE-prefixed aliases.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfBrands))]
    public class sedfBrands : sedfBrandsBase
    {
        protected override string GetStatement()
        {
            return @"Select 
						IDMnfctr HEBRANDSID,
						Cd HECODE,
						Dscr HENAME 
						from I_Mnfctr";
        }
    }
}
