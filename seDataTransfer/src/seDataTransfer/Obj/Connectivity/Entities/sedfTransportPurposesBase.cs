using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Db;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Client.App;
using Poseidon.Libs.Local;
using Poseidon.Libs.Web;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Base class to work with the <see cref="sedfTransportPurposesDataObject"/> data object.
    /// </summary>
    public class sedfTransportPurposesBase : sedfEntityBase<sedfArrayProperties>
    {

        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'TransportPurposes' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            Properties.Name = "TransportPurposes";
            Properties.Description = seResources.sTransportPurposes;
            Properties.InitProvider("Hercules;heTransportPurposes;default");
            // Staged rows keep the purpose name in HEDESCR, which is matched against the target's
            // HENAME.
            Properties.EntityMapping = new("HEDESCR", "HENAME");
            Properties.ExecOrder = 140;
            // Differences are resolved, but with MappingMode.Ask the user chooses per record,
            // unlike the forced mode used for warehouses.
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Ask;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // HEKEFID and HEBSNID both get the ID caption, so they show under the same header.
            var cap = new Dictionary<string, string>
            {
                { "HEKEFID", seCaptions.sID},
                { "HEBSNID", seCaptions.sID },
                { "HEDESCR", seCaptions.sName },
                { "HECODE", seCaptions.sCode }
            };
            Properties.Captions = cap;
        }
    }
}
