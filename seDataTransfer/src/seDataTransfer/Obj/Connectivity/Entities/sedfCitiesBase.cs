/*
 * Describes the Cities entity read from heCities, with ExecOrder 11 between Countries (10) and
 * Prefectures (12). It fills the target object's Name from the HENAME column after the base
 * mapping has run.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base.DataObjects;
using System.Data;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfCitiesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "Cities";
            Properties.Description = seResources.sCities;
            Properties.InitProvider("Hercules;heCities;default");
            Properties.ExecOrder = 11;
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Allow;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HECITIESID",seCaptions.sID);
            captions.Add("HECODE",seCaptions.sCode);
            captions.Add("HENAME",seCaptions.sName);
            captions.Add("HEPREFECTURESID",seCaptions.sPerfectureID);
            Properties.Captions = captions;
        }
        /// <summary>
        /// Calls the base mapping first and then sets Name from HENAME, so this value replaces any
        /// Name the base mapping may have assigned.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);
            dtobejct.SetValue("Name",poSys.ConvertToStringOrNull(row["HENAME"]));
        }
    }
}
