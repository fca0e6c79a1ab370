/*
 * Reads per-warehouse stock quantities from SSTORE for the Capital system. It keeps only items
 * whose SMAST row has an empty SCOLORDSCR1 and whose primary quantity is nonzero.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfItemStockTaking")]
    public class sedfItemStockTaking : Entities.sedfItemStockTakingBase
    {
        protected override string GetStatement()
        {
            // The inner join drops stock rows with no SMAST match, and a NULL SCOLORDSCR1 or
            // SSTAPOGR1 fails these comparisons, so those rows are excluded too.
            return @"SELECT 
                SSTORE.SFILEID AS HEITEMID
                , SPAFILEIDNO AS HEWAREHOUSEID
                , SSTAPOGR1 AS HEPRIMARYQTY
                , SSTAPOGR2 AS HESECONDARYQTY
                FROM  SSTORE
                INNER JOIN SMAST ON SSTORE.SFILEID=SMAST.SFILEID
                WHERE SMAST.SCOLORDSCR1 = '' AND SSTAPOGR1 <> 0";
        }
    }
}
