/*
 * Configures the TrdrAccCategories transfer entity. Init chooses a Hercules provider per row from
 * the HEDOMAIN value, turns on difference resolution with allowed mapping, and stores the target
 * ID. SetColumnCaptions labels the staging columns, including the two account prefixes and the
 * domain.
 */
using Hercules.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects.Traders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Db;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Client.App;
using Poseidon.Libs.Local;
using Poseidon.Libs.Web;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base.Actions;
using Poseidon.Libs.Base.Interfaces;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Base class to work with the <see cref="sedfTrdrAccCategoriesDataObject"/> data object.
    /// </summary>
    public class sedfTrdrAccCategoriesBase : sedfEntityBase<sedfArrayProperties>
    {

        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'TrdrAccCategories' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            Properties.Name = "TrdrAccCategories";
            Properties.Description = seResources.sTrdrAccCategories;
            Properties.DomainColumn = "HEDOMAIN";
            // Only HEDOMAIN values 1 and 3 have an entry here, each pointing to its own provider.
            // Unlike the other entities, no InitProvider call sets a single fixed provider.
            Properties.Domains = new() {
                { 1, "Hercules;heTrdrAccCategories;TrdrAccCategoriesCstm" },
                { 3, "Hercules;heTrdrAccCategories;TrdrAccCategoriesSplr" }
            };
            Properties.ExecOrder = 150;
            // Difference resolution is on and MappingMode.Allow is used, in contrast to Force or
            // Ask in the other entities. StorePylonID asks that the ID of the mapped target record
            // be kept.
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Allow;
            Properties.StorePylonID = true;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Each staging column name is keyed to a caption from seCaptions; HEDOMAIN is listed
            // so the domain that picks the provider is visible.
            var cap = new Dictionary<string, string>
            {
                { "HECATID", seCaptions.sID},
                { "HECODE", seCaptions.sCode },
                { "HENAME", seCaptions.sName },
                { "HEACCPREFIX01", seCaptions.sAccPrefix01 },
                { "HEACCPREFIX02", seCaptions.sAccPrefix02 },
                { "HEDOMAIN", seCaptions.sDomain }
            };
            Properties.Captions = cap;
        }
    }
}
