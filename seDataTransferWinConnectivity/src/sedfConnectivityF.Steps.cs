/*
 * Drives a data transfer wizard form through its steps, keeping entity lists from the Hercules
 * sedfDataTransfer object in two binding sources, bsCommonEntities for array entities and
 * bsMasterEntities for master entities. MoveToStep switches on StepName, updates the accordion
 * navigation items, loads the lists through RetrieveEntityData and saves their auto-code settings.
 * The page-changing handler reads the common list to decide whether the wizard may move on. On
 * finish the form creates the import array tables, opens the setup wizard, drops the import tables
 * named in both lists and then closes. Each handler that casts a DataSource needs that list to be
 * loaded first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraWizard;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Win.Forms;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Poseidon.Win.Controls.Dev;

namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// Base Form for Setups
    /// </summary>
    public partial class sedfConnectivityF : poBaseF
    {
        #region Events

        /// <summary>
        /// Counts array entities that are not mapped, and those missing in production but still
        /// marked to load. For example, three rows with one unmapped give count = 1, so the move is
        /// blocked.
        /// </summary>
        private void HandlePageChanging(WizardPageChangingEventArgs e)
        {
            var count = (((BindingSource) BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>)
                .Where(arr => arr.IsMappedTable == false).Count();

            var unmapped = (((BindingSource) BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>)
                .Where(arr => arr.ExistInProd == false && arr.LoadIt).Count();

            // An unmapped table stops the move with an error and offers no way to go on.
            if (count > 0)
            {
                ((IpoDialogsBase) ((IpoObjectServices) AppContext).GetService<IpoDialogs>()).ShowError(seResources.sUnmappedEntities, seResources.sMsg00012);
                e.Cancel=true;
                return;
            }

            // The question is only asked when some rows are missing in production but marked
            // LoadIt; answering no cancels the page change.
            if (unmapped > 0 && !((IpoDialogsBase)((IpoObjectServices)AppContext).GetService<IpoDialogs>()).Question(seResources.sUnmappedEntities, seResources.sMsg00015))
            {
                e.Cancel = true;
                return;
            }

            // Sends the wizard to the retrieve-data page or the entities page, based on the
            // RetrieveData flag.
            e.Page = this.RetrieveData ? this.poRetrieveData : this.poEntitiesPage;
        }

        private void HandleFormClosing(Object sender, CancelEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters: tables are created with CreateCompany set to true, the setup wizard is
        /// opened, and only then are the import tables dropped.
        /// </summary>
        private void HandleFinish(Object sender, CancelEventArgs e)
        {
            var res = AppContext.CallObjectMethod<sedfEntityResult<sedfArrayProperties>>("Hercules"
                , "sedfDataTransfer"
                , "cCreateImportArrayTables"
                , TransferSetup
                , this
                , new Dictionary<string, object>
                {
                    {"CreateCompany", true}
                }); 

            accordionControlElement4.Image = imageCollection1.Images[0];
            
            InvokeSetupWizard();

            // The drop list joins the import table names from the common list, the creation result
            // and the master list, so one call drops them all.
            var tables = (((BindingSource)BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>)
                            .Select(ent => ent.ImportTableName).ToList();

            tables.AddRange(res.Entities.Select(ent => ent.ImportTableName).ToList()); 
            tables.AddRange((((BindingSource)BindingSources["bsMasterEntities"]).DataSource as List<sedfMasterProperties>)
                .Select(ent => ent.ImportTableName).ToList()); 
            
            AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer"
                , "sDropImportTables"
                , tables);

            // The process status is changed to true only when a process id is set.
            if (!string.IsNullOrEmpty(this.ProcessHeID))
            {
                AppContext.CallObjectProxyMethod("Hercules"
                    , "sedfDataTransfer"
                    , "sChangeProcessStatus"
                    , ProcessHeID, true);
            }
            this.Close();

        }

        #endregion

        /// <summary>
        /// Opens Setup Wizard
        /// </summary>
        private void InvokeSetupWizard()
        {
            // Builds the action name, which becomes "SetupWizard.Athena" when IsPylonEntry is
            // true.
            var form = "SetupWizard";
            if (((IpoObjectServices)AppContext).GetService<heSystemParams>().IsPylonEntry)
            {
                form += ".Athena";
            }
            
            ((IpoObjectServices) AppContext).GetService<IpoActionsFactory>()
                .Invoke("Hercules", form);
        }

        /// <summary>
        /// Saves the auto-code options of the array entities, clears their dirty flags, refreshes
        /// the grid and clears the auto-code arrays held in heSystemParams.
        /// </summary>
        protected void SaveAutoCodeArrays()
        {
            // Make sure grid data is commited for last editing
            ((BindingSource) BindingSources["bsCommonEntities"]).EndEdit();

            // Only rows that have a MasterCodeSetup or a Codification are sent to
            // cSaveAutoCodeOptions.
            var collection = ((((BindingSource) BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>))
                .Where(arr => arr.MasterCodeSetup != null || arr.Codification != null)
                .ToList();
           
            AppContext.CallObjectMethod("Hercules"
                        , "sedfDataTransfer"
                        , "cSaveAutoCodeOptions"
                        , collection);

            // Dirty flags are reset only after the save call returns, so if it throws they stay
            // set.
            foreach (var item in
                (((BindingSource) BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>)
                .Where(arr => arr.IsDirty))
            {
                item.IsDirty = false; // reset
            }

            ((BindingSource)BindingSources["bsCommonEntities"]).ResetBindings(false);
            
            ((IpoObjectServices) AppContext).GetService<heSystemParams>().ClearAutoCodeArrays();
        }

        /// <summary>
        /// Applies the code setup of the master entities
        /// </summary>
        protected void SaveAutoCodeMasters()
        {
            // Make sure grid data is commited for last editing
            ((BindingSource) BindingSources["bsMasterEntities"]).EndEdit();
            // Only master entities with ExistEverythingToMap get their code setup applied, and the
            // bindings are reset after each one.
            foreach (sedfMasterProperties entity in
                (((BindingSource) BindingSources["bsMasterEntities"]).DataSource as List<sedfMasterProperties>)
                .Where(m => m.ExistEverythingToMap))
            {
                entity.SetMasterCodeSetup();
                entity.IsDirty = false; // reset
                ((BindingSource) BindingSources["bsMasterEntities"]).ResetBindings(false);
                
            }
        }

        /// <summary>
        /// Moves to Step (StepName) as set
        /// </summary>
        protected void MoveToStep()
        {
            // Each later case repeats the work of the earlier ones, so a jump straight to the
            // import page still loads and saves everything in order. If any load fails, the method
            // returns and the selected page stays as it was.
            switch (StepName)
            {
                case "poPrecheckPage":
                    // If a check fails, the wizard stays on the precheck page; if all pass,
                    // nothing else happens here.
                    if (!DoAllChecks<sedfEntityBase>())
                    {
                        poWizardControl1.SelectedPage = poPrecheckPage;
                        return;
                    }
                    break;
                case "poCommonDtPage":
                    // Enables the common data navigation items and reloads only the array
                    // entities.
                    RetrieveSetup = false;
                    accordionControlElement6.Image = imageCollection1.Images[0];
                    accordionControlElement5.Enabled = true;
                    accordionControlElement5.Image = imageCollection1.Images[0];
                    accordionControlElement2.Enabled = true;
                    if (!RetrieveEntityData<sedfArrayProperties>(true)) return;
                    poWizardControl1.SelectedPage = poCommonDtPage;
                    break;
                case "poEntitiesPage":
                    RetrieveSetup = false;
                    RetrieveData = false;
                    accordionControlElement6.Image = imageCollection1.Images[0];
                    accordionControlElement5.Enabled = true;
                    accordionControlElement5.Image = imageCollection1.Images[0];
                    accordionControlElement2.Enabled = true;
                    accordionControlElement2.Image = imageCollection1.Images[0];
                    accordionControlElement3.Enabled = true;
                    if (!RetrieveEntityData<sedfArrayProperties>(true)) return;
                    // The save works on the list that RetrieveEntityData has just put into
                    // bsCommonEntities.
                    SaveAutoCodeArrays();
                    AppContext.CallObjectMethod("Hercules"
                                        , "sedfDataTransfer"
                                        , "cFillSnapshot"
                                        , TransferSetup);
                    AppContext.CallObjectMethod<poActionLogger>("Hercules"
                                        , "sedfDataTransfer"
                                        , "cConvertSeriesToHandWriten"
                                        , TransferSetup);
                    // Master entities are loaded only after the snapshot is filled and the series
                    // are converted.
                    if (!RetrieveEntityData<sedfMasterProperties>(false)) return;
                    poWizardControl1.SelectedPage = poEntitiesPage;

                    break;

                case "poImportPage":
                    RetrieveSetup = false;
                    RetrieveData = false;
                    accordionControlElement6.Image = imageCollection1.Images[0];
                    accordionControlElement5.Enabled = true;
                    accordionControlElement5.Image = imageCollection1.Images[0];
                    accordionControlElement2.Enabled = true;
                    accordionControlElement2.Image = imageCollection1.Images[0];
                    accordionControlElement3.Enabled = true;
                    accordionControlElement4.Enabled = true;
                    accordionControlElement3.Image = imageCollection1.Images[0];
                    if (!RetrieveEntityData<sedfArrayProperties>(true)) return;
                    SaveAutoCodeArrays();
                    AppContext.CallObjectMethod("Hercules"
                                                , "sedfDataTransfer"
                                                , "cFillSnapshot"
                                                , TransferSetup);

                    AppContext.CallObjectMethod<poActionLogger>("Hercules"
                                        , "sedfDataTransfer"
                                        , "cConvertSeriesToHandWriten"
                                        , TransferSetup);

                    if (!RetrieveEntityData<sedfMasterProperties>(false)) return;
                    // Master code setups are applied only when moving to the import page.
                    SaveAutoCodeMasters();
                    poWizardControl1.SelectedPage = poImportPage;
                    break;

            }
        }

        /// <summary>
        /// Loads data entities; false when the data could not be loaded
        /// </summary>
        protected bool RetrieveEntityData<T>(bool isSetup) where T : sedfEntityProperties, new() 
        {
            // When not at run time, it reports success without showing the wait form or loading
            // any data.
            if (!poSys.RunTime)
                return true;

            // The wait form is closed on both the success path and the error path.
            splashManager.ShowWaitForm();
            splashManager.SetWaitFormCaption(seResources.sProgressPanelRetrieveCaption);
            splashManager.SetWaitFormDescription(seResources.sProgressPanelDescription);

            var entityResult = new sedfEntityResult<T>();
            
            try
            {
                
                // isSetup chooses the source: cGetArraysTablesBase fills bsCommonEntities, and
                // cGetMastersTablesBase fills bsMasterEntities. The bool passed to the call
                // matches isSetup.
                if (isSetup)
                {
                    entityResult = AppContext.CallObjectMethod<sedfEntityResult<T>>("Hercules"
                                                    , "sedfDataTransfer"
                                                    , "cGetArraysTablesBase"
                                                    , TransferSetup
                                                    , true);

                    ((BindingSource) BindingSources["bsCommonEntities"]).DataSource = entityResult.Entities; 
                }
                else
                {
                    entityResult = AppContext.CallObjectMethod<sedfEntityResult<T>>("Hercules"
                                                    , "sedfDataTransfer"
                                                    , "cGetMastersTablesBase"
                                                    , TransferSetup
                                                    , false);

                    ((BindingSource) BindingSources["bsMasterEntities"]).DataSource = entityResult.Entities; 
                }
                
                splashManager.CloseWaitForm();
            }
            catch (Exception ex)
            {
                // The exception is logged and false is returned, so MoveToStep stops before
                // changing page.
                splashManager.CloseWaitForm();
                WriteLog(poActionLogger.GetFromException(ex));
                return false;
            }
            return true;
        }

        /// <summary>
        /// The container's components are disposed only when disposing is true, and the base class
        /// always runs its own Dispose after that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
