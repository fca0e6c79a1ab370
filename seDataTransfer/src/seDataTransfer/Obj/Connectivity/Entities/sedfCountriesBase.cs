/*
 * Describes the Countries entity read from heCountries. Init sets the provider, execution order
 * and a column pairing, SetColumnCaptions labels four columns, and MappingProperties copies the
 * country name and code onto the target object.
 */
using seDataTransfer.Obj.Connectivity.Base;
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    public class sedfCountriesBase : sedfEntityBase<sedfArrayProperties>
    {
        public override void Init()
        {
            base.Init();
            Properties.Name = "Countries";
            Properties.Description = seResources.sCountries;
            Properties.InitProvider("Hercules;heCountries;default");
            // Pairs the source column HECOUNTNAME with HENAME; the same HECOUNTNAME column
            // supplies Name in MappingProperties below.
            Properties.EntityMapping = new System.Tuple<string, string>("HECOUNTNAME","HENAME");
            Properties.ExecOrder=10;
            Properties.ResolveDifferences = 1;
            Properties.MapMode=MappingMode.Allow;
        }
        protected override void SetColumnCaptions()
        {
            var captions = new Dictionary<string,string>();
            captions.Add("HECOUNTRYID",seCaptions.sID);
            captions.Add("HECOUNTRYCODE",seCaptions.sCode);
            captions.Add("HECOUNTNAME",seCaptions.sName);
            captions.Add("HECOUNTRYISO",seCaptions.sCountryISO);
            Properties.Captions = captions;
        }
        /// <summary>
        /// Runs the base mapping before setting Name and Code, so HECOUNTNAME and HECOUNTRYCODE win
        /// over anything the base assigned to those two keys.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);
            dtobejct.SetValue("Name",poSys.ConvertToStringOrNull(row["HECOUNTNAME"]));
            dtobejct.SetValue("Code",poSys.ConvertToStringOrNull(row["HECOUNTRYCODE"]));
        }
    }
}
