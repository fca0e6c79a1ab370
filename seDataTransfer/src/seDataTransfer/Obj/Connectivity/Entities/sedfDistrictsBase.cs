/*
 * Sets up the district import entity. Init binds it to the heDistricts provider after the base
 * setup, and SetColumnCaptions gives each imported column a display caption.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Imported districts, written into heDistricts, each referring to a city by HECITIESID.
    /// </summary>
    public class sedfDistrictsBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "Districts";
            Properties.Description = seResources.sDistricts;
            // ResolveDifferences and MapMode are not set here, so both keep whatever the base
            // setup leaves. Cities and countries set them explicitly.
            Properties.InitProvider("Hercules;heDistricts;default");
            // Runs at 14, after cities at 11.
            Properties.ExecOrder = 14;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HEDISTRICTSID",seCaptions.sID);
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HENAME",seCaptions.sName);
            captions.Add("HECITIESID",seCaptions.sCitiesID);
            Properties.Captions = captions;
        }
    }
}
