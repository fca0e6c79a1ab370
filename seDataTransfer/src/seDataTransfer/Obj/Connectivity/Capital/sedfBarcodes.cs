/*
 * Maps rows of the SMREL table to barcode fields by aliasing each source column to an HE-prefixed
 * name. The item code and barcode are added to the normalization list after whatever the base
 * entity registers.
 */
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Capital, "sedfBarcodes")]
    public class sedfBarcodes : Entities.sedfBarcodesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT
                 SMRFILEID AS HEBARCODEID
                ,SMRCODE1 AS HEITEMCODE 
                ,SMRCODE2 AS HEBARCODE
                ,SMRQUANT AS HEQTY
                ,SMRCOLORPOS AS HECOLORPOS
                ,SMRSIZEPOS AS HESIZEPOS
                 FROM SMREL";
        }
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            // These strings must match the SELECT aliases exactly, not the SMREL column names.
            Properties.NormalizeColumns.Add("HEITEMCODE");
            Properties.NormalizeColumns.Add("HEBARCODE");
           
        }
    }
}
