/*
 * Describes the Prefectures entity read from hePrefectures with ExecOrder 12, right after Cities
 * at 11, and gives captions for its four columns.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfPrefecturesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            // ResolveDifferences and MapMode are not assigned here, so they keep whatever value
            // base.Init leaves them with.
            base.Init();
            Properties.Name = "Prefectures";
            Properties.Description = seResources.sPrefectures;
            Properties.InitProvider("Hercules;hePrefectures;default");
            Properties.ExecOrder = 12;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HEPREFECTURESID",seCaptions.sID);
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HENAME",seCaptions.sName);
            captions.Add("HEREGIONSID",seCaptions.sRegionID);
            Properties.Captions = captions;
        }
    }
}
