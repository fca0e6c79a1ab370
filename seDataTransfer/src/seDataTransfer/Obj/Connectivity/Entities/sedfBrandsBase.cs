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
    /// Base class to work with the <see cref="sedfBrandsDataObject"/> data object.
    /// </summary>
    public class sedfBrandsBase : sedfEntityBase<sedfArrayProperties>
    {

        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'Brands' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            // The name identifies this entity among the others; the description is the text shown
            // to the user.
            Properties.Name = "Brands";
            Properties.Description = seResources.sBrands;
            // Reads target records from the default heBrands view.
            Properties.InitProvider("Hercules;heBrands;default");
            // Brands run at order 110, after seasons (90) and before configurations (130).
            Properties.ExecOrder = 110;

        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {

            // Keys are the column names of the staged brand rows; any column left out keeps no
            // caption from this list.
            var cap = new Dictionary<string, string>
            {
                { "HEBRANDSID", seCaptions.sID  },
                { "HECODE", seCaptions.sCode },
                { "HENAME", seCaptions.sName }
            };
            Properties.Captions = cap;
        }
    }
}
