/*
 * Holds the settings of one transfer entity: its name, which yields the staging table name,
 * captions, column lists, mapping choices, row and mapped counts, and how differences are
 * resolved. An application context arrives through the explicit IpoAppContextInit.Init call and is
 * kept for derived classes. ExistInProd, IsMappedTable and LoadIt combine ProviderName, Domains,
 * the counts and ResolveDifferences, so callers can tell whether an entity still needs mapping or
 * loading. KeepSourceCode raises IsDirty when a value that was already set changes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Implementations;
using Poseidon.Libs.Base.Interfaces;
using System.Data;


namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfEntityProperties : IpoAppContextInit
    {
        /// <summary>
        /// Set only by the explicit Init, so it stays null until whoever owns the context calls
        /// Init through the interface.
        /// </summary>
        protected IpoAppContext AppContext { get; private set; }
        /// <summary>
        /// Explicit implementation: reachable only through an IpoAppContextInit reference, not on a
        /// sedfEntityProperties variable.
        /// </summary>
        void IpoAppContextInit.Init(IpoAppContext appContext)
        {
            this.AppContext = appContext;
        }


        public virtual string Name { get; set; }
        public virtual string DomainColumn { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// Built on every read from Name, e.g. Name "items" gives "SEDFITEMS"; a null Name makes
        /// ToUpper throw.
        /// </summary>
        public string TableName { get { return "SEDF" + this.Name.ToUpper(); } }

        public int ExecOrder { get; set; }

        /// <summary>
        /// False here; a derived class can override it to mark itself as a base entity.
        /// </summary>
        public virtual bool BaseEntity { get { return false; } }
        /// <summary>
        /// The setter is protected, so outside code sets the provider through InitProvider.
        /// </summary>
        public virtual string ProviderName { get; protected set; }
        public Dictionary<string, string> Captions { get; set; }
        public List<string> NormalizeColumns { get; set; }

        public virtual bool AutoSize { get; set; }
        public virtual Tuple<string, string> EntityMapping { get; set; }

        public virtual int RowCount { get; set; }
        public virtual int MappedCount { get; set; }

        public virtual bool IsActive { get; set; }
        public virtual bool IsSystem { get; set; }

        /// <summary>
        /// Read as a sedfResolveDifferences value: IsMappedTable tests it against Manual and LoadIt
        /// against Automatically.
        /// </summary>
        public virtual int ResolveDifferences { get; set; }

        public MappingMode? MapMode { get; set; }

        public virtual Dictionary<int, string> Domains { get; set; }

        /// <summary>
        /// Null until the constructor assigns 0 through the property.
        /// </summary>
        private short? _KeepSourceCode;
        public virtual short? KeepSourceCode
        {
            get { return _KeepSourceCode; }
            // IsDirty is raised only when a previous value exists and differs, e.g. 0 then 1 marks
            // dirty, 1 then 1 does not; nothing here clears it again.
            set
            {
                if (_KeepSourceCode.HasValue)
                    if (_KeepSourceCode != value)
                        this.IsDirty = true;

                _KeepSourceCode = value;
            }
        }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Every source row has its production record: nothing to map, or all rows mapped.
        /// </summary>
        public bool ExistInProd => (poSys.IsNull(ProviderName) && poSys.IsNull(Domains)) || MappedCount >= RowCount;

        /// <summary>
        /// Nothing is left for the user to map: the rows exist in production or are resolved otherwise than by hand.
        /// </summary>
        public bool IsMappedTable => ExistInProd || ResolveDifferences != sedfResolveDifferences.Manual;

        /// <summary>
        /// Missing records are created in production (AutoResolveChanges).
        /// </summary>
        public bool LoadIt => ResolveDifferences == sedfResolveDifferences.Automatically;

        /// <summary>
        /// Same value as TableName, the SEDF-prefixed upper-case name.
        /// </summary>
        public string ImportTableName => TableName;

        public bool StorePylonID { get; set; }

        public bool IsFiltered { get; set; }

        /// <summary>
        /// Defaults: active, not a system entity, HENAME mapped to HENAME, ExecOrder 9999, empty
        /// captions and column list.
        /// </summary>
        public sedfEntityProperties()
        {
            this.Captions = new Dictionary<string, string>();
            this.NormalizeColumns = new List<string>();
            this.IsActive = true;
            this.IsSystem = false;
            this.EntityMapping = new Tuple<string, string>("HENAME", "HENAME");
            this.ExecOrder = 9999;
            // The field is still null at this point, so this first assignment leaves IsDirty
            // false.
            this.KeepSourceCode = 0;
        }

        public virtual void InitProvider(string providerName)
        {
            this.ProviderName = providerName;
        }

        /// <summary>
        /// Called per source row; the base version keeps every row, and derived classes override it
        /// to drop rows.
        /// </summary>
        public virtual bool FilterRaw(DataRow row)
        {
            return true;
        }
    }
}
