/*
 * Holds the migration properties for master entities. Once the entity has changed, it writes a
 * code setup reference into that entity's company record. SetMasterCodeSetup checks IsDirty,
 * CdstField and EntityLogic, then hands over to SetMasterCodeCore. That method loads the records
 * through the named Hercules logic object, picks the current company's record, sets or clears the
 * field and saves.
 */
using System;
using System.Linq;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Client;
using Poseidon.Libs.Db;
using Hercules.Libs;
using Hercules.Libs.Base;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfMasterProperties : sedfEntityProperties
    {
        #region Properties

        public override bool BaseEntity
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// CdstField names the property on the logic's record that receives the code setup value;
        /// CdstDomain is the kind passed to the heCodeSetup lookup.
        /// </summary>
        private string cdstField;
        public string CdstField
        {
          get { return cdstField; }
          set { cdstField = value; }
        }

        private string cdstDomain;
        public string CdstDomain
        {
          get { return cdstDomain; }
          set { cdstDomain = value; }
        }

        private string entityLogic;
        public string EntityLogic
        {
          get { return entityLogic; }
          set { entityLogic = value; }
        }

        /// <summary>
        /// SetMasterCodeSetup has what it needs: the code setup field and its logic object
        /// </summary>
        public bool ExistEverythingToMap => !poSys.IsNull(CdstField) && !poSys.IsNull(EntityLogic);

        #endregion

        public sedfMasterProperties()
            : base()
        {
            this.AutoSize = false;
        }

        /// <summary>
        /// clearCode is true when KeepSourceCode is 1, so keeping source codes removes the setup
        /// reference instead of assigning one.
        /// </summary>
        public virtual void SetMasterCodeSetup()
        {
            if (!IsDirty)
                return;

            if (poSys.IsNull(CdstField) || poSys.IsNull(EntityLogic))
                return;

            SetMasterCodeCore(EntityLogic, CdstField, CdstDomain, KeepSourceCode == 1);
        }

        protected void SetMasterCodeCore(string logicName, string cdstProperty,
            string cdstDomain, bool clearCode)
        {
            // The using block disposes the logic object on every exit, including the early returns
            // below.
            using (var logicInstance = AppContext.CreateObject("Hercules", logicName))
            {
                poDataObjectsGetPath path = logicInstance.InvokeMethod<poDataObjectsGetPath>("GetPath");
                var dObjects = logicInstance.InvokeMethod<poDataObjectsStorage>("Get", path);
                var dataObjectsCollection = dObjects.CreateCollection(AppContext);
                if (dataObjectsCollection == null || dataObjectsCollection.DataObjects.Count == 0)
                    return;

                poDataObject companyData = null;
                // A structure with a CompId field is matched record by record against the current
                // company id; without that field, the first record is used. When nothing matches,
                // the method returns without saving.
                if (dataObjectsCollection.Structure.Fields.ContainsKey("CompId"))
                {
                    companyData =
                        dataObjectsCollection.DataObjects.
                            Where(dataObject => dataObject.GetValue<string>("CompId") == AppContext.GetService<heSystemParams>().CurrentCompanyID).
                            FirstOrDefault();
                }
                else
                {
                    companyData = dataObjectsCollection.DataObjects[0];
                }
                if (companyData == null)
                    return;
                if (clearCode)
                {
                    companyData.SetValue(cdstProperty, null);
                }
                else
                {
                    var codesetup = poSelectQuery.Select<string>
                        (AppContext, "heCodeSetup", "heID", "heKind", cdstDomain);
                    companyData.SetValue(cdstProperty, codesetup);
                }
                // Save errors go to poSys.SilentException and are not rethrown, so a failed save
                // does not stop the caller.
                try
                {
                    logicInstance.InvokeMethod("Save", dataObjectsCollection.Storage, null);
                }
                catch (Exception e)
                {
                    poSys.SilentException(e);
                }
            }
        }

    }
}
