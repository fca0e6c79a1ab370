/*
 * Configures the supplier-item entity with a fixed name, a description from seResources, and five
 * column captions. The captions are gathered in a local dictionary and stored on
 * Properties.Captions at the end. Unlike the customer and supplier entities, this class sets no
 * ExecOrder, no AutoSize and no entity options.
 */
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Hercules.Libs.Base;
using System.Data.SqlClient;
using System.Data.Common;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
namespace seDataTransfer.Obj.Connectivity.Entities {
    public class sedfSupplierItemsBase : sedfEntityBase<sedfMasterProperties> {
        public override void Init() {
            base.Init();
            Properties.Name = "SupplierItems";
            Properties.Description = seResources.sSupplierItems;
        }
        protected override void SetColumnCaptions() {
            base.SetColumnCaptions();
            base.SetColumnCaptions();
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // Fields
            captions.Add("HESMCODESID", seCaptions.sID);
            captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
            captions.Add("HEITEMID", seCaptions.sItemID);
            captions.Add("HESUPLITEMCODE", seCaptions.sItemCode);
            captions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            Properties.Captions = captions;
        }
    }
}
