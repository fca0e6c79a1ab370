using Hercules.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects.Companies;
using Hercules.Obj.STH.DataObjects.DataRecords;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Hercules.Libs.Base;
using Hercules.Libs.Base.Interfaces;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Db;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Client.App;
using Poseidon.Libs.Local;
using Poseidon.Libs.Web;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Entities
{
    /// <summary>
    /// Base class to work with the <see cref="sedfPaymentMethodLinesDataObject"/> data object.
    /// </summary>
    public class sedfPaymentMethodLinesBase : sedfEntityBase<sedfArrayProperties>
    {

        // ***********************************************
        // class members
        // ***********************************************

        private bool autoMapPrimary;

        /// <summary>
        /// Initializes the entity properties for the 'PaymentMethodLines' entity type.
        /// </summary>
        /// <exception cref="Exception">Thrown when the initialization process fails.</exception>
        public override void Init()
        {
            base.Init();

            // No provider is set here, unlike the other entities in this group.
            Properties.Name = "PaymentMethodLines";
            Properties.Description = seResources.sPaymentMethodLines;
            // No entity mapping is set, so these rows are not matched to target records by name.
            Properties.EntityMapping = null;
            // Marked as a system entity.
            Properties.IsSystem = true;
            // Primary records are not mapped automatically for this entity by default.
            AutoMapPrimary = false;
            // Runs at order 41, the earliest of the entities in this group.
            Properties.ExecOrder = 41;

        }

        /// <summary>
        /// Sets default captions from the language resource file.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Lines carry a percentage, a fund type and a time definition instead of a code and
            // name.
            var cap = new Dictionary<string, string>
            {
                { "HEPAYID", seCaptions.sID},
                { "HEPERCENTAGE", seCaptions.sPercentage },
                { "HEFUNDTYPE", seCaptions.sFundType },
                { "HETIMEDEFINITION", seCaptions.sItemDefinition }
            };
            Properties.Captions = cap;
        }

        /// <summary>
        /// Set to false in Init; callers may change it afterwards.
        /// </summary>
        public bool AutoMapPrimary
        {
            get => autoMapPrimary;
            set => autoMapPrimary = value;
        }
    }
}
