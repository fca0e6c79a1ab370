/*
 * Reads lots from AI_Lot with their item, code, comments and expiration date. A production date
 * later than the expiration date is sent as null.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfLotNumbers))]
    public class sedfLotNumbers : sedfLotNumbersBase
    {
        protected override string GetStatement()
        {
            return @"Select 
						IDLot HELOTID, 
						IDPrdct HEITEMID, 
						Cd HECODE, 
						Dscr HECOMMENTS, 
						Dt HEEXPIRATIONDATE, 
						case when DtProd > Dt then null else DtProd end HEPRODUCTIONDATE from AI_Lot";
        }
    }
}
