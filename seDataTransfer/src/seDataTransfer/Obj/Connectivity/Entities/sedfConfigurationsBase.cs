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
    /// Base class to work with the <see cref="sedfConfigurationsDataObject"/> data object.
    /// </summary>
    public class sedfConfigurationsBase : sedfEntityBase<sedfArrayProperties>
    {


        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'Configurations' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            // The name identifies this entity among the others; the description is the text shown
            // to the user.
            Properties.Name = "Configurations";
            Properties.Description = seResources.sConfigurations;
            // Reads target records from the default heConfigurations view.
            Properties.InitProvider("Hercules;heConfigurations;default");
            // Configurations run at order 130, after brands (110) and before transport purposes
            // (140).
            Properties.ExecOrder = 130;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Keys are the column names of the staged configuration rows; any column left out
            // keeps no caption from this list.
            var cap = new Dictionary<string, string>
            {
                { "HECONFIGURATIONSID", seCaptions.sID },
                { "HECODE", seCaptions.sCode },
                { "HENAME", seCaptions.sName }
            };
            Properties.Captions = cap;
        }

    }
}
