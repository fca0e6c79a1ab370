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

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Base class to work with the <see cref="sedfArraysCsbrDataObject"/> data object.
    /// </summary>
    public class sedfArraysCsbrBase : sedfEntityBase<sedfArrayProperties>
    {


        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'ArraysCsbr' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            Properties.Name = "ArraysCsbr";
            // HEDOMAIN values 0 to 4 select lists ArraysCsbr01 to 05; e.g. domain 2 reads
            // ArraysCsbr03.
            Properties.DomainColumn = "HEDOMAIN";
            Properties.Domains = new() {
                { 0, "Hercules;heArraysCsbr;ArraysCsbr01" },
                { 1, "Hercules;heArraysCsbr;ArraysCsbr02" },
                { 2, "Hercules;heArraysCsbr;ArraysCsbr03" },
                { 3, "Hercules;heArraysCsbr;ArraysCsbr04" },
                { 4, "Hercules;heArraysCsbr;ArraysCsbr05" }
            };
            Properties.Description = seResources.sArraysCsbr;
            // The default provider is the domain 4 list (ArraysCsbr05).
            Properties.InitProvider("Hercules;heArraysCsbr;ArraysCsbr05");
            // Runs at order 180, just before the ArraysTrbr lists (182).
            Properties.ExecOrder = 180;
        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Keys are the column names of the staged list rows; HEDOMAIN is shown so the source
            // list can be seen.
            var cap = new Dictionary<string, string>
            {
                { "HEARRAYSCSBRID", seCaptions.sID },
                { "HENAME", seCaptions.sName },
                { "HECODE", seCaptions.sCode},
                { "HEDOMAIN", seCaptions.sDomain }

            };
            Properties.Captions = cap;
        }
    }
}
