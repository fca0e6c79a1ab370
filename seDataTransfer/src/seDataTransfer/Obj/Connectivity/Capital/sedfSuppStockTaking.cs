/*
 * Reads supplier transactions from PTRN for the Capital system and splits each net value into
 * debit and credit columns. Only uncancelled rows flagged in FLAGSSET are kept, and the comment
 * column is added to the base normalization list.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfSuppStockTaking")]
    public class sedfSuppStockTaking : Entities.sedfSuppStockTakingBase
    {
        protected override string GetStatement()
        {
            // With PTNETVALUE 250, PTDEBITFLAG 0 and PTCREDITFLAG 1 the row gives debit 0 and
            // credit 250. The WHERE keeps rows whose 11th or 12th FLAGSSET character is '1' and
            // whose PTCANCELLEDFLAG is 0.
            return @"SELECT 
                 PTRN.PTDATE AS HEMOVEDATE
                , PTRN.PFILEID AS HESUPPLIERID
                , PTRN.PTDOC AS HEDOCUNUM
                , PTRN.PTCOMMENT AS HECOMMENT
                , (PTRN.PTNETVALUE* PTRN.PTDEBITFLAG  ) AS HEDEBITVAL
                , (PTRN.PTNETVALUE*PTRN.PTCREDITFLAG ) AS HECREDITVAL
                , PTRN.PTSUBSCODER AS HEBRANCHCODE
                , PTRN. PTFORCNCY AS HEFOREIGNCURCODE
                , PTRN.PTTRANSINVENTDAYS HEINVDATE
                , PTFCNETVAL AS HEFOREIGNCURVAL
                 FROM PTRN 
                WHERE  (SUBSTRING(PTRN.FLAGSSET,11,1) = '1' OR SUBSTRING(PTRN.FLAGSSET,12,1) = '1' )  AND PTCANCELLEDFLAG = 0";
                
        }
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HECOMMENT");
        }
    }
}
