/*
 * Supplies the WinEra query for purchase document series, keeping only series that some purchase
 * document or purchase order points at. It adds captions for the key, branch, kind, transaction,
 * warehouse and document-type columns after the base captions.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfPurchasedDocumentSeries")]
    public class sedfPurchasedDocumentSeries: sedfPurchasesDocSeriesBase
    {
        protected override string GetStatement()
        {
            // A series row is kept when its HEMIGRKEY equals the HEDCSRID of at least one row in
            // PL_PurchasesDocuments or PL_PurchasesOrders. For example, a series with key 7 is
            // dropped if neither table has HEDCSRID 7, and it appears once if both do, because
            // EXISTS does not multiply rows.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEDESCR
                                 ,HECMBRNAME
                                 ,HESERIESKIND
                                 ,HETNADESCR
                                 ,HECBWHNAME
                                 ,HECOMMDOCTYPE
                           FROM PL_PurchasesDocumentSeries
 WHERE 
  EXISTS (SELECT DISTINCT SD.HEDCSRID FROM PL_PurchasesDocuments SD WHERE  PL_PurchasesDocumentSeries.HEMIGRKEY = SD.HEDCSRID) OR
  EXISTS (SELECT DISTINCT SO.HEDCSRID FROM [PL_PurchasesOrders] SO WHERE  PL_PurchasesDocumentSeries.HEMIGRKEY = SO.HEDCSRID)";
        }
        protected override void SetColumnCaptions()
        {
            // The base captions come first, and the six entries below extend them.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECMBRNAME", seCaptions.sBranchName);
            Properties.Captions.Add("HESERIESKIND", seCaptions.sSeriesKind);
            Properties.Captions.Add("HETNADESCR", seCaptions.sTransDescr);
            Properties.Captions.Add("HECBWHNAME", seCaptions.sWarehouseName);
            Properties.Captions.Add("HECOMMDOCTYPE", seCaptions.sCommDocTypeName);
        }
    }
}
