/*
 * Builds a migration item whose query reads ten columns from PL_Supplier_Stock_Taking_Prev and
 * whose caption setup adds labels for six of them after the base class entries. There is no Init
 * override here, so the name and description are left to Entities.sedfSuppStockTakingBase.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    #region supPLIERS STOCK TAKING
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSupplierStockTaking")]
        public class sedfSupplierStockTaking : Entities.sedfSuppStockTakingBase
        {
            protected override string GetStatement()
            {
            // The query is fixed and unfiltered. HESUPPLIERCODE, HESUPPLIERNAME, HEDEBIT and
            // HECREDIT are selected but get no caption in SetColumnCaptions below.
            return @"SELECT HEOPENITEMDATE
                                 ,HECMBRID
                                 ,HECURRID
                                 ,HESUPPLIERCODE
                                 ,HESUPPLIERNAME
                                 ,HECOMMENTS
                                 ,HEDOCCODE
                                 ,HEDEBIT
                                 ,HECREDIT
                                 ,HEFIRSTINV
                           FROM PL_Supplier_Stock_Taking_Prev";
            }
        protected override void SetColumnCaptions()
        {
            // The base registrations run first, then the six keys below are added. Each key is
            // spelled exactly as its column in the SELECT list.
            base.SetColumnCaptions();

            this.Properties.Captions.Add("HEOPENITEMDATE", seCaptions.sOpenItemDate);
            this.Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            this.Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            this.Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            this.Properties.Captions.Add("HEFIRSTINV", seCaptions.sFirtsInv);
        }
    }
    #endregion suppliersStocktaking
}
