/*
 * Configures the "VATStatuses" entity on the heVATStatuses provider in forced mapping mode, with
 * ExecOrder 61, and captions its four staged columns.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using Hercules.Libs.Base.Attributes;
using Hercules.Libs.Base.DataLayer;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
	/// Class: <b>sedfVatStatusesBase</b>
    /// </summary>
    public class sedfVatStatusesBase : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Initialize determination of object.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "VATStatuses";
            Properties.Description = seResources.sVatStatuses;
            // No EntityMapping is set here, so it keeps whatever value base.Init leaves.
            Properties.InitProvider("Hercules;heVATStatuses;default");
            Properties.ExecOrder = 61;
            Properties.ResolveDifferences = (byte)0;
            Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// Set column names.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // HESTATUSID is captioned as the ID, and HEVATSTATUS uses the same VAT status caption
            // as the branch entity's column of that name.
            captions.Add("HESTATUSID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HEVATSTATUS", seCaptions.sVatstatus);
            captions.Add("HENAME", seCaptions.sName);

            Properties.Captions = captions;
        }
    }
}
