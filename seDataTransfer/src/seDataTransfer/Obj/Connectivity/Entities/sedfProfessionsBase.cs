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
    /// Base class to work with the <see cref="sedfProfessionsDataObject"/> data object.
    /// </summary>
    public class sedfProfessionsBase : sedfEntityBase<sedfArrayProperties>
    {


        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'Professions' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            // The name identifies this entity among the others; the description is the text shown
            // to the user.
            Properties.Name = "Professions";
            Properties.Description = seResources.sProfessions;
            // Reads target records from the default heProfessions view.
            Properties.InitProvider("Hercules;heProfessions;default");
            // Professions run at order 80, before seasons (90) and brands (110), and after payment
            // method lines (41).
            Properties.ExecOrder = 80;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {

            // Keys are the column names of the staged profession rows; any column left out keeps
            // no caption from this list.
            var cap = new Dictionary<string, string>
            {
                { "HEPROFID", seCaptions.sID },
                { "HECODE", seCaptions.sCode },
                { "HENAME", seCaptions.sName },
                { "HEBIC", seCaptions.sBic }
            };
            Properties.Captions = cap;
        }
    }
}
