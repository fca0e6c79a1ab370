/*
 * Supplies the WinEra query for sales document series, limited to series that sales documents or
 * sales orders refer to. It extends the base captions with the key, branch, kind, transaction,
 * warehouse and document-type columns.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSalesDocumentSeries")]
    public class sedfSalesDocumentSeries: sedfSalesDocSeriesBase
    {
        protected override string GetStatement()
        {
            // The two EXISTS tests are joined by OR, so a series used only by orders, only by
            // documents, or by both is read exactly once. A series with no HEDCSRID match in
            // either PL_SalesDocuments or PL_SalesOrders is left out.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEDESCR
                                 ,HECMBRNAME
                                 ,HESERIESKIND
                                 ,HETNADESCR
                                 ,HECBWHNAME
                                 ,HECOMMDOCTYPE
                           FROM PL_SalesDocumentSeries
  WHERE 
  EXISTS (SELECT DISTINCT SD.HEDCSRID FROM PL_SalesDocuments SD WHERE  PL_SalesDocumentSeries.HEMIGRKEY = SD.HEDCSRID) OR
  EXISTS (SELECT DISTINCT SO.HEDCSRID FROM [PL_SalesOrders] SO WHERE  [PL_SalesDocumentSeries].HEMIGRKEY = SO.HEDCSRID)";
        }

        protected override void SetColumnCaptions()
        {
            // The base captions come first, so these six entries extend them.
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
