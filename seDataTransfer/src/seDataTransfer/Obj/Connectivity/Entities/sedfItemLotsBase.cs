/*
 * Configures the ItemLots transfer entity on sedfMasterProperties. Init sets only its name and
 * description after the base defaults and passes no provider string. SetColumnCaptions maps
 * twenty-two lot columns to caption resources.
 */
using System.Collections.Generic;

using Poseidon.Libs.Base;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfItemLotsBase : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "ItemLots";
            Properties.Description = seResources.sItemLots;
        }

        protected override void SetColumnCaptions()
        {
            // The base captions step runs first; the assignment at the end then hands
            // Properties.Captions a new dictionary built only from the keys added here.
            base.SetColumnCaptions();
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HELOTID", seCaptions.sID);
            captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
            captions.Add("HEITEMID", seCaptions.sItemID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HECOMMENT", seCaptions.sComment);
            // HECOMMENT and HETEXTID share the sComment caption. Repeated captions are allowed;
            // only the keys must be distinct.
            captions.Add("HETEXTID", seCaptions.sComment);
            captions.Add("HEINVOICE", seCaptions.sInvoice);
            captions.Add("HERECEIVEDATE", seCaptions.sReceivedate);
            captions.Add("HEEXPIRATIONDATE", seCaptions.sExpirationdate);
            captions.Add("HESTOREID", seCaptions.sStoreid);
            captions.Add("HESTOREPLACE", seCaptions.sStoreplace);
            captions.Add("HETRACEID", seCaptions.sTraceid);
            captions.Add("HETRACEDATE", seCaptions.sTracedate);
            captions.Add("HEPRODUCERID", seCaptions.sProducerid);
            captions.Add("HEQUALITYCLASS", seCaptions.sQualityclass);
            captions.Add("HEVARIETY", seCaptions.sVariety);
            captions.Add("HEPRODUCTIONCOUNTRY", seCaptions.sProductioncountry);
            captions.Add("HEORIGINCOUNTRY", seCaptions.sOrigincountry);
            captions.Add("HEOTHERINFO", seCaptions.sOtherinfo);
            captions.Add("HELOTAPO1", seCaptions.sStockQty1);
            captions.Add("HELOTAPO2", seCaptions.sStockQty2);
            captions.Add("ΗΕSLVALAPOG", seCaptions.sStockValue);

            Properties.Captions = captions;
        }
    }
}
