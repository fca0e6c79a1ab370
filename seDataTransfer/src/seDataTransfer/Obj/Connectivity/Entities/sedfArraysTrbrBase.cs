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
    /// Base class to work with the <see cref="sedfArraysTrbrDataObject"/> data object.
    /// </summary>
    public class sedfArraysTrbrBase : sedfEntityBase<sedfArrayProperties>
    {

        // ***********************************************
        // class members
        // ***********************************************


        /// <summary>
        /// Initializes the entity properties for the 'ArraysTrbr' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            Properties.Name = "ArraysTrbr";
            // HEDOMAIN values 0 to 4 select lists ArraysTrbr01 to 05; e.g. domain 3 reads
            // ArraysTrbr04.
            Properties.DomainColumn = "HEDOMAIN";
            Properties.Domains = new() {
                { 0, "Hercules;heArraysTrbr;ArraysTrbr01" },
                { 1, "Hercules;heArraysTrbr;ArraysTrbr02" },
                { 2, "Hercules;heArraysTrbr;ArraysTrbr03" },
                { 3, "Hercules;heArraysTrbr;ArraysTrbr04" },
                { 4, "Hercules;heArraysTrbr;ArraysTrbr05" }
            };
            Properties.Description = seResources.sArraysTrbr;
            // The default provider is the domain 0 list (ArraysTrbr01), unlike ArraysCsbr, which
            // defaults to its last list.
            Properties.InitProvider("Hercules;heArraysTrbr;ArraysTrbr01");
            // Runs at order 182, after the ArraysCsbr lists (180).
            Properties.ExecOrder = 182;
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
                { "HEARRAYSTRBRID", seCaptions.sID },
                { "HENAME", seCaptions.sName },
                { "HECODE", seCaptions.sCode},
                { "HEDOMAIN", seCaptions.sDomain }

            };
            Properties.Captions = cap;
        }
    }
}
