/*
 * Declares the AlterCodeTypes transfer entity. Init sets its name, description and provider string
 * after the base defaults, and SetColumnCaptions gives its three HE columns readable captions
 * through a newly built dictionary.
 */
using System.Collections.Generic;

using Poseidon.Libs.Base;

using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfAlterCodeTypesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "AlterCodeTypes";
            Properties.Description = seResources.sAlterCodeTypes;
            Properties.InitProvider("Hercules;heAlterCodeTypes;default");
        }

        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();

            captions.Add("HEALTERCODEID", seCaptions.sID);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HEUNIQUECODE", seCaptions.sUniqueCode);

            // This assignment replaces the Captions reference; it does not merge into an existing
            // dictionary.
            Properties.Captions = captions;
        }
    }
}
