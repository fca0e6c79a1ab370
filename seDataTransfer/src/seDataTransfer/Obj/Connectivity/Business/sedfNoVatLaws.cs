/*
 * Supplies the SQL that reads VAT exemption rows from FTV_Exm. Unlike its siblings, its migration
 * attribute registers it under the name sedfVatExceptions, not under its class name.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfVatExceptions")]
    public class sedfNoVatLaws : sedfNoVatLawsBase
    {        
        protected override string GetStatement()
        {
            return @"SELECT
						IDExm HENOFPAID,
						cd HENOFPACODE,
						Dscr HENOFPADESCR
						from FTV_Exm";
        }        
    }
}
