/*
 * Reads lot records from the LOTMAST table of a Capital database and renames each source column to
 * its target field name. It also adds the lot code to the columns the base class normalizes.
 */
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;
using Reeb.SqlOM;
using Poseidon.Libs.Base;
using Poseidon.Libs.Db.Objects;
using Poseidon.Libs.Base.ClassObjects.RichText;


namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfItemLots")]
    public class sedfItemLots : sedfItemLotsBase
    {
        protected override string GetStatement()
        {
            // SLOTHERINFO is renamed without AS, which SQL accepts as an implicit alias. The query
            // has no filter or join, so every LOTMAST row is returned, with LOFILEID becoming the
            // lot id.
            return
                $@"SELECT 
                  LOT.LOFILEID AS HELOTID
                ,SFILEID AS HEITEMID
                ,SLCODE AS HECODE
                ,PFILEID AS HESUPPLIERID
                ,SLINVOICE AS HEINVOICE
                ,SLINDATE AS HERECEIVEDATE
                ,SLENDDATE AS HEEXPIRATIONDATE
                ,SLID AS HESTOREID
                ,SLPLACE AS HESTOREPLACE
                ,SLOTCOMMENT AS HECOMMENT
                ,SLOTEXTHANDLE AS HETEXTID
                ,SLTRACEID AS HETRACEID
                ,SLTRACEDATE AS HETRACEDATE
                ,SLPRODID AS HEPRODUCERID
                ,SLQUALITYCLASS AS HEQUALITYCLASS
                ,SLVARIETY AS HEVARIETY 
                ,SLORIGIN  AS HEPRODUCTIONCOUNTRY
                ,SLCOUNTRY AS HEORIGINCOUNTRY
                ,SLOTHERINFO HEOTHERINFO
                ,SLAPOGR1 AS HELOTAPO1
                ,SLAPOGR2  AS HELOTAPO2
                ,SLVALAPOG as HESLVALAPOG
                FROM LOTMAST LOT";
        }
        protected override void SetNormalizedColumns()
        {
            // Inherits
            base.SetNormalizedColumns();

            // This runs after the base call, so the base list is kept and HECODE is appended to it
            // rather than replacing it.
            Properties.NormalizeColumns.Add("HECODE");

        }
    }
}
