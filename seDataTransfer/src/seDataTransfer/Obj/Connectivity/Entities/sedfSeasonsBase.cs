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
    /// Base class to work with the <see cref="sedfSeasonsDataObject"/> data object.
    /// </summary>
    public class sedfSeasonsBase : sedfEntityBase<sedfArrayProperties>
    {


        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'Seasons' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            // The name identifies this entity among the others; the description is the text shown
            // to the user.
            Properties.Name = "Seasons";
            Properties.Description = seResources.sSeasons;
            Properties.InitProvider("Hercules;heSeasons;default");
            // Staged rows keep the season name in HESEAZONDESCR, which is matched against the
            // target's HENAME.
            Properties.EntityMapping = new("HESEAZONDESCR", "HENAME");
            // Seasons run at order 90, after professions (80) and before brands (110).
            Properties.ExecOrder = 90;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // HESEAZONDESCR is captioned as the name, matching the column used for mapping in
            // Init.
            var cap = new Dictionary<string, string>
            {
                { "HESEASONID", seCaptions.sID },
                { "HECODE", seCaptions.sCode },
                { "HESEAZONDESCR", seCaptions.sName }
            };
            Properties.Captions = cap;
        }
    }
}
