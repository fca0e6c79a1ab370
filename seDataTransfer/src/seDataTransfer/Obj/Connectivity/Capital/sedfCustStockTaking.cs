/*
 * Reads customer transactions from CTRN for the Capital system and splits each net value into
 * debit and credit columns. Only flagged, uncancelled rows are kept, and the comment column is
 * added to the base normalization list.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfCustStockTaking")]
    public class sedfCustStockTaking : Entities.sedfCustStockTakingBase
    {
        protected override string GetStatement()
        {
            return @"SELECT 
                 CTRN.CTDATE AS HEMOVEDATE
                , CTRN.CFILEID AS HECUSTOMERID
                , CTRN.CTDOC AS HEDOCUNUM
                , CTRN.CTCOMMENT AS HECOMMENT
                , (CTRN.CTNETVALUE* CTRN.CTDEBITFLAG  ) AS HEDEBITVAL
                , (CTRN.CTNETVALUE*CTRN.CTCREDITFLAG ) AS HECREDITVAL
                , CTRN.CTSUBSCODER AS HEBRANCHCODE
                , CTRN. CTFORCNCY AS HEFOREIGNCURCODE
                , CTRN.CTTRANSINVENTDAYS HEINVDATE
                , CTRN.CTFCNETVAL  AS HEFOREIGNCURVAL
                FROM CTRN 
                WHERE  (SUBSTRING(CTRN.FLAGSSET,11,1) = '1' OR SUBSTRING(CTRN.FLAGSSET,12,1) = '1' )  AND CTCANCELLEDFLAG = 0";
                
        }
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HECOMMENT");
        }
    }
}
