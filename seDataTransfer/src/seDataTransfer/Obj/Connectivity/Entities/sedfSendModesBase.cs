/*
 * Configures the "SendModes" transfer entity on the heShippingMethods provider and gives captions
 * to its staged delivery columns. It is the only entity in this document set to MappingMode.Ask
 * with ResolveDifferences 1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using Hercules.Libs.Base.Attributes;
using Hercules.Libs.Base.DataLayer;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
	/// Class: <b>sedfSendModesBase</b>
    /// </summary>
    public class sedfSendModesBase : sedfEntityBase<sedfArrayProperties>
    {
        /// <summary>
        /// Initialize determination of object.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Properties.Name = "SendModes";
            Properties.Description = seResources.sSendModes;
            Properties.InitProvider("Hercules;heShippingMethods;default");
            // Pairs the staged HEDELIVNAME column with the provider's HENAME field as the mapping
            // pair.
            Properties.EntityMapping = new Tuple<string, string>("HEDELIVNAME", "HENAME");
            Properties.ExecOrder = 50;
            Properties.ResolveDifferences = (byte)1;
            // Ask, unlike the Force mode used by most of the other entities here.
            Properties.MapMode = MappingMode.Ask;
        }

        /// <summary>
        /// Set column names.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // HECODE and HEDELIVCODE are separate keys that share the same code caption.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HEDELIVID", seCaptions.sID);
            captions.Add("HEDELIVNAME", seCaptions.sName);
            captions.Add("HEDELIVCODE", seCaptions.sCode);
            captions.Add("HEGLCODE", seCaptions.sGLCode);
            captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            captions.Add("HEISTOTLADISC", seCaptions.sTotalDiscount);
            captions.Add("HEINTRASTAT", seCaptions.sSendToIntrastat);
            captions.Add("HELOOKUPTEMPLATEHEPREFIX", seCaptions.sPrefix);

            Properties.Captions = captions;
        }
    }
}
