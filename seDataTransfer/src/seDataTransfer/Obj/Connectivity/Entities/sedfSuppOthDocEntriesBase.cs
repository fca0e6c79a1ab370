/*
 * Sets a fixed name string and a description from seResources after the base setup, then swaps in
 * a ten-entry caption map for supplier, supplier branch, currency, date, line type and value
 * columns. Each override runs its base method first, so values the base may have put in these
 * properties are overwritten.
 */
#region

using System.Collections.Generic;
using seDataTransfer.Obj.Connectivity.Base;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfSuppOthDocEntriesBase : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();

            Properties.Name = "SuppOthDocEntries";
            Properties.Description = seResources.sSuppOthDocEntries;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // Add throws ArgumentException on a duplicate key, which ends the method before the
            // new map reaches Properties.Captions. Repeated captions are fine.
            Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

            columnCaptions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            columnCaptions.Add("HEDESCR", seCaptions.sName);
            columnCaptions.Add("HESUPPLIERID", seCaptions.sSplrID);
            columnCaptions.Add("HECURRENCYID", seCaptions.sCurrencyID);
            columnCaptions.Add("HESUPPLIERBRANCHID", seCaptions.sSpbrID);
            columnCaptions.Add("HELINETYPE", seCaptions.sLineType);
            columnCaptions.Add("HEBVALUE", seCaptions.sBValue);
            columnCaptions.Add("HETVALUE", seCaptions.sTValue);
            columnCaptions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            columnCaptions.Add("HEEVALUE", seCaptions.sEValue);

            Properties.Captions = columnCaptions;
        }
    }
}
