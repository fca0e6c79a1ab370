/*
 * Gives this entity a fixed name string and a description read from seResources, then replaces its
 * caption map with ten column-name-to-caption pairs for customer, branch, currency, date, line
 * type and value columns. Both overrides call the base method first, so anything the base stores
 * in these same properties is overwritten here.
 */
#region

using System.Collections.Generic;
using seDataTransfer.Obj.Connectivity.Base;

#endregion

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfCustOthDocEntriesBase : sedfEntityBase<sedfMasterProperties>
    {
        public override void Init()
        {
            base.Init();

            Properties.Name = "CustOthDocEntries";
            Properties.Description = seResources.sCustOthDocEntries;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            // Keys must be unique because Add throws ArgumentException on a repeat, and that
            // aborts the method before Properties.Captions is assigned.
            Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

            columnCaptions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            columnCaptions.Add("HEDESCR", seCaptions.sName);
            columnCaptions.Add("HECUSTOMERID", seCaptions.sCstmID);
            columnCaptions.Add("HECURRENCYID", seCaptions.sCurrencyID);
            columnCaptions.Add("HECUSTOMERBRANCHID", seCaptions.sCsbrID);
            columnCaptions.Add("HELINETYPE", seCaptions.sLineType);
            columnCaptions.Add("HEBVALUE", seCaptions.sBValue);
            columnCaptions.Add("HETVALUE", seCaptions.sTValue);
            columnCaptions.Add("HEEXRATEENTITY", seCaptions.sExRateEntity);
            columnCaptions.Add("HEEVALUE", seCaptions.sEValue);

            Properties.Captions = columnCaptions;
        }
    }
}
