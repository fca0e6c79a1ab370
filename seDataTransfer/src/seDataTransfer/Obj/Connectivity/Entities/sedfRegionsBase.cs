/*
 * Sets up the region import entity. Init binds it to the heRegions provider after the base setup,
 * and SetColumnCaptions gives each imported column a display caption.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Imported regions, written into heRegions, each referring to a country by HECOUNTRYID.
    /// </summary>
    public class sedfRegionsBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "Regions";
            Properties.Description = seResources.sRegions;
            Properties.InitProvider("Hercules;heRegions;default");
            // Runs at 13, after countries at 10.
            Properties.ExecOrder = 13;
        }
        protected override void SetColumnCaptions()
        {
            // A repeated key would make Add throw, so every column appears once. Assigning the
            // dictionary replaces any captions set earlier.
            var captions = new Dictionary<string,string>();
            captions.Add("HEREGIONSID",seCaptions.sID);
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HENAME",seCaptions.sName);
            captions.Add("HECOUNTRYID",seCaptions.sCountryID);
            Properties.Captions = captions;
        }        
    }
}
