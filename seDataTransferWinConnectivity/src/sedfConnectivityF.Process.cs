/*
 * Detects and resolves an earlier data-transfer run when the wizard opens. It then guards the date
 * editors, retrieves entity tables from the server, opens entity detail dialogs and filters and
 * refreshes the entity grids. ResolveMigrationProcessBase reads the process rows returned by
 * sGetSedfProcesses and sets form state that later steps rely on: ResumeProcess, StepName,
 * TransferSetup, ExtCompanyID, StartDate and EndDate. RetrievingEntityData asks the server to
 * build the import tables and binds the returned entities to bsCommonEntities or bsMasterEntities.
 * It then stores the reached step through updateSedfProcessProgress and StepName, which
 * OnDateEditChanging reads. ResetRetrieveChange sets the RetrieveSetup and RetrieveData flags that
 * RetrievingEntityData checks before doing any server work.
 */
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWizard;
using Hercules.Libs.Base;
using Hercules.Libs.UI;
using Hercules.Win.Forms;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.MiscHelpers;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Win.Controls;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Win.Connectivity;

public partial class sedfConnectivityF : poBaseF
{
    /// <summary>
    /// Runs the base check first and initialises the date controls afterwards. InitDateControls
    /// runs even when the base check returns false, and the base result is passed back unchanged.
    /// </summary>
    [poFormMethod("ResolveMigrationProcess")]
    protected bool ResolveMigrationProcess()
    {
        bool result = ResolveMigrationProcessBase();
        InitDateControls();
        return result;
    }

    /// <summary>
    /// Returns false only when the user declines one of the questions below, and true otherwise.
    /// Every path that returns true ends by filling the three date editors.
    /// </summary>
    protected virtual bool ResolveMigrationProcessBase()
    {
        // Cleared at the start so that only a resumed or completed run found on this call can turn
        // it back on.
        ResumeProcess = false;
        DataTable dt = AppContext
            .CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetSedfProcesses").Tables[0];
        if (heSys.Count(dt) > 0)
        {
            // An unfinished run of the current company is taken, whatever its external company: no
            // company is chosen yet when the wizard opens, and a resumed run restores its own.
            var dr = dt.AsEnumerable().Where(x
                    => string.Equals(x.Field<string>("HECOMPID"), AppContext.GetService<heSystemParams>().CurrentCompanyID) &&
                       x.Field<short>("HECOMPLETED") != 1).
                FirstOrDefault();
            if (dr != null)
            {
                // The unfinished run was started for a different system type than the current
                // setup. The user can delete it and go on, or decline, which returns false.
                if (dr.Field<short>("HESYSTEMTYPE") != (short)TransferSetup.SystemType)
                {
                    // The message names the other system through the sedfSystemType member whose
                    // value is stored in HESYSTEMTYPE.
                    if (AppContext.GetService<IpoDialogs>().Question(seResources.sProccessFoundCaption, string.Format(seResources.sProccessOnDifferentSystemFoundCaption, Enum.GetName(typeof(sedfSystemType), (short)dr["HESYSTEMTYPE"]))))
                    {
                        splashManager.ShowWaitForm();
                        splashManager.SetWaitFormCaption(seResources.sProgressPanelDeletingCaption);
                        splashManager.SetWaitFormDescription(seResources.sProgressPanelDescription);
                        // The deletion call here passes null as its argument, while the other
                        // deletions in this method pass the row's HEID.
                        AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sDeleteProcess", null);
                        splashManager.CloseWaitForm();
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (poSys.ConvertToStringOrEmpty(dr["HECOMPID"])?.Equals(AppContext.GetService<heSystemParams>().CurrentCompanyID) == true)
                    {
                        // The dates are read before the question because the message shows them.
                        // The Atlantis text shows both start and end date, while the text for
                        // other systems shows only the end date.
                        StartDate = poSys.ConvertToDateOrMinVal(dr["HESTARTDATE"]);
                        EndDate = poSys.ConvertToDateOrMinVal(dr["HEENDDATE"]);
                        if (AppContext.GetService<IpoDialogs>()
                            .Question(seResources.sProccessFoundCaption,
                                TransferSetup.SystemType == sedfSystemType.Atlantis
                                ? string.Format(seResources.sProccessFoundAtlantisText,
                                AppContext.GetService<heSystemParams>().CurrentCompanyName,
                                StartDate.ToString("dd/MM/yyyy"),
                                EndDate.ToString("dd/MM/yyyy"))
                                : string.Format(seResources.sProccessFoundText,
                                AppContext.GetService<heSystemParams>().CurrentCompanyName,
                                EndDate.ToString("dd/MM/yyyy"))))
                        {
                            // Resuming restores the run's id, its external company and the setup
                            // deserialized from the HEDATA bytes. StepName becomes the
                            // sedfProcessSteps member name for the numeric HESTEP, and
                            // Enum.GetName gives null when no member has that value.
                            ProcessHeID = poSys.ConvertToStringOrEmpty(dr["HEID"]);
                            ResumeProcess = true;
                            StepName = Enum.GetName(typeof(sedfProcessSteps), poSys.ConvToInt32OrZero(dr["HESTEP"]));
                            TransferSetup = poSys.Deserialize<sedfSystemSetup>((byte[])dr["HEDATA"], true);
                            ExtCompanyID = poSys.ConvertToStringOrEmpty(dr["HEEXTCOMPID"]);
                        }
                        else
                        {
                            // Declining deletes this run by its HEID. ResumeProcess stays false,
                            // so the date editors get today's date and the start of the year, even
                            // though StartDate and EndDate were already read from the row.
                            AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sDeleteProcess", poSys.ConvertToStringOrEmpty(dr["HEID"]));
                        }
                    }
                    else
                    {
                        // The run is attributed to another company, so the company's display name
                        // is looked up for the message. Accepting deletes that run, and declining
                        // returns false.
                        var company = poDbTableLookUpArray.GetDisplayValue(AppContext, "Hercules;heCompanies;default",
                            dr["HECOMPID"]);

                        if (AppContext.GetService<IpoDialogs>()
                            .Question(seResources.sProccessFoundCaption, string.Format(seResources.sOtherProccessFoundText, company)))
                        {
                            splashManager.ShowWaitForm();
                            splashManager.SetWaitFormCaption(seResources.sProgressPanelDeletingCaption);
                            splashManager.SetWaitFormDescription(seResources.sProgressPanelDescription);
                            AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sDeleteProcess", poSys.ConvertToStringOrEmpty(dr["HEID"]));
                            splashManager.CloseWaitForm();
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // No unfinished run matched. If a completed run passing IsForeignSystemCompleted
                // exists for this company and the current ExtCompanyID, the user must agree to
                // continue, or the method returns false.
                if (dt.AsEnumerable().Where(IsForeignSystemCompleted).Any(x
                            =>
                            string.Equals(x.Field<string>("HECOMPID"), AppContext.GetService<heSystemParams>().CurrentCompanyID) &&
                            string.Equals(x.Field<string>("HEEXTCOMPID"), ExtCompanyID)))
                {
                    if (!AppContext.GetService<IpoDialogs>()
                            .Question(seResources.sProccessFoundCaption, seResources.sCompletedProccessFoundCaptionOther))
                    {
                        return false;
                    }
                }

                // Every completed run of this system in the current company adds its external company
                // to CompletedExtCompanies. When there are several, TransferSetup and the dates come
                // from the last row read.
                foreach (var item in dt.AsEnumerable().Where(IsCompletedForCurrentCompany))
                {
                    CompletedExtCompanies.Add(poSys.ConvertToStringOrEmpty(item["HEEXTCOMPID"]));
                    // A completed run also sets ResumeProcess, so the date editors take the stored
                    // dates rather than today's date.
                    ResumeProcess = true;
                    TransferSetup = poSys.Deserialize<sedfSystemSetup>((byte[])item["HEDATA"], true);
                    StartDate = poSys.ConvertToDateOrMinVal(item["HESTARTDATE"]);
                    EndDate = poSys.ConvertToDateOrMinVal(item["HEENDDATE"]);
                }

                // A row passing IsTargetApp for this company and the current ExtCompanyID
                // overrides the dates taken from the loop. Accepting reloads TransferSetup from
                // that row, and declining returns false.
                dr = dt.AsEnumerable().Where(IsTargetApp).Where(x => string.Equals(x.Field<string>("HECOMPID"), AppContext.GetService<heSystemParams>().CurrentCompanyID))
                    .FirstOrDefault(x => string.Equals(x.Field<string>("HEEXTCOMPID"), ExtCompanyID));
                if (dr != null)
                {
                    StartDate = poSys.ConvertToDateOrMinVal(dr["HESTARTDATE"]);
                    EndDate = poSys.ConvertToDateOrMinVal(dr["HEENDDATE"]);
                    if (AppContext.GetService<IpoDialogs>()
                        .Question(seResources.sProccessFoundCaption, string.Format(seResources.sCompletedProccessFoundCaption,
                            AppContext.GetService<heSystemParams>().CurrentCompanyName,
                            StartDate.ToString("dd/MM/yyyy"),
                            EndDate.ToString("dd/MM/yyyy"))))
                    {
                        TransferSetup = poSys.Deserialize<sedfSystemSetup>((byte[])dr["HEDATA"], true);
                        ExtCompanyID = poSys.ConvertToStringOrEmpty(dr["HEEXTCOMPID"]);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        // When a run is resumed, both import date editors show EndDate and the from editor shows
        // StartDate. On a fresh start they show today's date and January 1 of the current year.
        if (ResumeProcess)
        {
            poDateImpCap.EditValue = EndDate;
            poDateImp.EditValue = EndDate;
            poDateFrom.EditValue = StartDate;
        }
        else
        {
            poDateImpCap.EditValue = DateTime.Today;
            poDateImp.EditValue = DateTime.Today;
            poDateFrom.EditValue = new DateTime(DateTime.Now.Year, 1, 1);
        }

        return true;
    }

    /// <summary>
    /// Only asks when StepName parses to a step at or beyond poEntitiesPageCommon, because the
    /// entity tables were built for the old dates. Accepting resets stored progress to 0 and clears
    /// StepName, so later edits pass without a question. Declining cancels the edit. Enum.Parse
    /// throws if StepName is not a member name.
    /// </summary>
    private void OnDateEditChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        if (!string.IsNullOrEmpty(StepName) && (sedfProcessSteps)Enum.Parse(typeof(sedfProcessSteps), StepName) >= sedfProcessSteps.poEntitiesPageCommon)
        {
            if (AppContext.GetService<IpoDialogs>().Question(seResources.sDateChangeCaption, seResources.sDateChangeText))
            {
                updateSedfProcessProgress(0);
                StepName = "";
            }
            else
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Empty hook that derived forms override to adjust the wizard command buttons.
    /// </summary>
    protected virtual void CustomizeSystemCommandButtons(WizardButton customButton, CustomizeCommandButtonsEventArgs e)
    {
    }

    /// <summary>
    /// Re-runs the check on the focused entity and removes its row when no rows remain in its
    /// properties. The check list is then rebound. When the list is empty, the user is informed,
    /// the wizard moves to poRetrieveData and the precheck page is committed.
    /// </summary>
    protected void RefreshCheckGridRow()
    {
        sedfEntityBase obj = CheckEntityGrid.GetRow(CheckEntityGrid.FocusedRowHandle) as sedfEntityBase;
        obj.AutoPerformCheck();
        if (obj.Properties.RowCount == 0)
        {
            CheckEntityGrid.DeleteRow(CheckEntityGrid.FocusedRowHandle);
        }

        ((BindingSource)BindingSourceByAlias("bsCheckEntities")).ResetBindings(true);

        if ((((BindingSource)BindingSources["bsCheckEntities"]).DataSource as List<sedfEntityBase>).Count == 0)
        {
            AppContext.GetService<IpoDialogs>().ShowInformation(this.Text, seResources.sMsg00016);
            poWizardControl1.SelectedPage = poRetrieveData;
            PageCommit(poPrecheckPage, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Refreshes the counts of the focused row only. Setup mode calls cGetArraysTableBase for the
    /// common grid, and data mode calls cGetMastersTableBase for the master grid. MappedCount and
    /// RowCount of the first returned entity are copied to the bound item with the same TableName.
    /// Single throws when no item or several items match, and the catch logs that error.
    /// </summary>
    protected void RetrieveEntityDataGridRow<T>(bool isSetup) where T : sedfEntityProperties, new()
    {
        if (!poSys.RunTime)
        {
            return;
        }

        splashManager.ShowWaitForm();
        splashManager.SetWaitFormCaption(seResources.sProgressPanelRetrieveCaption);
        splashManager.SetWaitFormDescription(seResources.sProgressPanelDescription);
        sedfEntityResult<T> result = new sedfEntityResult<T>();
        try
        {
            if (isSetup)
            {
                var obj = GViewCommon.GetRow(GViewCommon.FocusedRowHandle) as sedfArrayProperties;
                result = AppContext.CallObjectMethod<sedfEntityResult<T>>("Hercules", "sedfDataTransfer", "cGetArraysTableBase", TransferSetup, true, obj.TableName);
                (((BindingSource)BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>).Single(x => x.TableName == obj.TableName).MappedCount = result.Entities[0].MappedCount;
                (((BindingSource)BindingSources["bsCommonEntities"]).DataSource as List<sedfArrayProperties>).Single(x => x.TableName == obj.TableName).RowCount = result.Entities[0].RowCount;
                GViewCommon.RefreshData();
            }
            else
            {
                var obj = MasterGridView.GetRow(MasterGridView.FocusedRowHandle) as sedfMasterProperties;
                result = AppContext.CallObjectMethod<sedfEntityResult<T>>("Hercules", "sedfDataTransfer", "cGetMastersTableBase", TransferSetup, false, obj.TableName);
                (((BindingSource)BindingSources["bsMasterEntities"]).DataSource as List<sedfMasterProperties>).Single(x => x.TableName == obj.TableName).MappedCount = result.Entities[0].MappedCount;
                (((BindingSource)BindingSources["bsMasterEntities"]).DataSource as List<sedfMasterProperties>).Single(x => x.TableName == obj.TableName).RowCount = result.Entities[0].RowCount;
                MasterGridView.RefreshData();
            }
        }
        catch (Exception ex)
        {
            // The wait form is closed here so the log shown by WriteLog is not hidden behind it.
            splashManager.CloseWaitForm();
            WriteLog(poActionLogger.GetFromException(ex));
        }
        splashManager.CloseWaitForm();
    }

    /// <summary>
    /// Sets both retrieve flags so the next retrieval rebuilds the tables. On the company details
    /// page every accordion element after the first is reset and disabled, and then elements 1 and
    /// 6 are enabled again. On any other page all elements are reset and only element 1 stays
    /// enabled.
    /// </summary>
    protected void ResetRetrieveChange()
    {
        RetrieveData = true;
        RetrieveSetup = true;
        if (poWizardControl1.SelectedPage.Equals(poCompanyDetails))
        {
            foreach (var item in accordionControl1.Elements.Skip(1))
            {
                item.Image = NonResources.square_8;
                item.Enabled = false;
            }
            accordionControlElement1.Enabled = true;
            accordionControlElement6.Enabled = true;
            return;
        }
        foreach (var item in accordionControl1.Elements)
        {
            item.Image = NonResources.square_8;
            item.Enabled = false;
        }
        accordionControlElement1.Enabled = true;
    }

    /// <summary>
    /// Custom row filter shared by the master and common grids. The binding source is chosen by
    /// which view raised the event, the source row is looked up by its list index, and rows whose
    /// IsSystem is true are hidden.
    /// </summary>
    private void HideSystemRows(object sender, RowFilterEventArgs e)
    {
        e.Handled = true;
        sedfEntityProperties data = ((BindingSource)BindingSources[sender.Equals(MasterGridView)
            ? "bsMasterEntities"
            : "bsCommonEntities"])[e.ListSourceRow] as sedfEntityProperties;
        {
            e.Visible = !data.IsSystem;
        }
    }

    /// <summary>
    /// Merges the log from CheckConnection. If that log has no errors, the success message is
    /// shown. Otherwise the merged log is passed to Validate.
    /// </summary>
    private void OnCheckConnectionClick(object sender, EventArgs e)
    {
        poActionLogger log = new poActionLogger();
        log.Merge(CheckConnection());
        if (!log.HasErrors())
        {
            AppContext.GetService<IpoDialogs>().ShowInformation(this.Text, SuccessConnectionMsg);
            return;
        }
        else
        {
            log.Validate();
        }
    }

    /// <summary>
    /// Override point for a system-specific connection test; the base version returns a new logger.
    /// </summary>
    protected virtual poActionLogger CheckConnection()
    {
        return new poActionLogger();
    }

    protected virtual void UpdateSystemSetup()
    {

    }

    /// <summary>
    /// Opens the entity details dialog in check mode with AutoMapped false. Nothing is read back
    /// from the dialog.
    /// </summary>
    private void ShowCheckEntityDetails()
    {
        poDataInfoGridView poGrid = CheckEntityGrid;
        sedfEntityBase obj = poGrid.GetRow(poGrid.FocusedRowHandle) as sedfEntityBase;
        if (obj == null)
        {
            return;
        }

        poFormArgs args = new poFormArgs();
        args.InArgs["CheckEntity"] = obj;
        args.InArgs["SystemType"] = TransferSetup.SystemType;
        args.InArgs["AutoMapped"] = false;
        args.InArgs["IsCheckEntity"] = true;
        AppContext.GetService<IpoActionsFactory>().FormShowDialog("Hercules", "sedfEntityDetails", this, args);
    }

    /// <summary>
    /// Mapped and unmapped counts are parsed from the display text of grid columns 2 and 3.
    /// AutoMapped is true only when mapped is greater, for example 7 against 3; a tie such as 5
    /// against 5 gives false.
    /// </summary>
    private void EditEntityDetails(bool isSetup)
    {
        poGridView poGrid = isSetup ? GViewCommon : MasterGridView;
        sedfEntityProperties obj = poGrid.GetRow(poGrid.FocusedRowHandle) as sedfEntityProperties;
        int mapped = poSys.ConvToInt32OrZero(poGrid.GetRowCellDisplayText(poGrid.FocusedRowHandle, poGrid.Columns[2]));
        int unmapped = poSys.ConvToInt32OrZero(poGrid.GetRowCellDisplayText(poGrid.FocusedRowHandle, poGrid.Columns[3]));
        // The null check comes after the column reads, which use only the row handle and not obj.
        if (obj == null)
        {
            return;
        }

        poFormArgs args = new poFormArgs();
        args.InArgs["Entity"] = obj;
        args.InArgs["SystemType"] = TransferSetup.SystemType;
        args.InArgs["AutoMapped"] = (mapped > unmapped);
        AppContext.GetService<IpoActionsFactory>().FormShowDialog("Hercules", "sedfEntityDetails", this, args);

        // Only values the dialog returned are copied back. The grid is refreshed when at least one
        // of the two keys came back.
        if (args.OutArgs.ContainsKey("KeepSourceCode"))
        {
            obj.KeepSourceCode = (short)poSys.ConvToInt32OrZero(args.OutArgs["KeepSourceCode"]);
        }
        if (args.OutArgs.ContainsKey("MappedCount"))
        {
            obj.MappedCount = poSys.ConvToInt32OrZero(args.OutArgs["MappedCount"]);
        }
        if (args.OutArgs.ContainsKey("MappedCount") || args.OutArgs.ContainsKey("KeepSourceCode"))
        {
            poGrid.RefreshData();
        }
    }

    /// <summary>
    /// In setup mode the thesaurus is imported before the flag check, so it is imported even when
    /// RetrieveSetup is false. The method returns early when the flag for its mode is false.
    /// </summary>
    protected void RetrievingEntityData<T>(bool isSetup) where T : sedfEntityProperties, new()
    {
        if (!poSys.RunTime)
        {
            return;
        }

        if (isSetup)
        {
            ImportThesaurus();
        }

        sedfEntityResult<T> result = new sedfEntityResult<T>();
        Dictionary<string, object> outArgs = new Dictionary<string, object>();
        IpoExplorer exp = AppContext.GetService<IpoExplorer>();

        if (isSetup && !RetrieveSetup)
        {
            return;
        }

        if (!isSetup && !RetrieveData)
        {
            return;
        }

        splashManager.ShowWaitForm();
        splashManager.SetWaitFormCaption(seResources.sProgressPanelRetrieveCaption);
        splashManager.SetWaitFormDescription(seResources.sProgressPanelDescription);
        ProgressImageList.Items.Clear();
        UpdateProgress(0, 100);
        try
        {
            // Wizard navigation is locked while the server builds the tables. The finally block
            // unlocks it and closes the wait form on success and on failure alike.
            poRetrieveData.AllowNext = false;
            poRetrieveData.AllowBack = false;
            poRetrieveData.AllowCancel = false;
            string methodName = "cCreateImportMasterTables";
            if (isSetup)
            {
                methodName = "cCreateImportArrayTables";
            }

            // The server method is chosen by mode, and the form itself is passed to it along with
            // TransferSetup and outArgs.
            result = AppContext.CallObjectMethod<sedfEntityResult<T>>("Hercules", "sedfDataTransfer", methodName, TransferSetup, this, outArgs);
        }
        catch (Exception ex)
        {
            WriteLog(poActionLogger.GetFromException(ex));
            // On failure the error is logged and the method returns, so nothing is bound and no
            // step is recorded.
            return;
        }
        finally
        {
            poRetrieveData.AllowNext = true;
            poRetrieveData.AllowBack = true;
            poRetrieveData.AllowCancel = true;
            splashManager.CloseWaitForm();
        }

        ((BindingSource)BindingSources[isSetup ? "bsCommonEntities" : "bsMasterEntities"]).DataSource = result.Entities;
        // Setup mode records the poEntitiesPageCommon step. Data mode first exports the thesaurus
        // to the same XML file that ImportThesaurus reads, and then records poEntitiesPageSetup.
        if (isSetup)
        {
            updateSedfProcessProgress((int)sedfProcessSteps.poEntitiesPageCommon);
            StepName = "poCommonDtPage";
        }
        else
        {
            string xmlDocFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Various", "DataTransfer", "SEDFTHESAURUS.xml");
            AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sExportThesaurus", xmlDocFile);
            updateSedfProcessProgress((int)sedfProcessSteps.poEntitiesPageSetup);
            StepName = "poEntitiesPage";
        }
    }

    /// <summary>
    /// Loads the thesaurus from SEDFTHESAURUS.xml under Various/DataTransfer in the application's
    /// base directory.
    /// </summary>
    private void ImportThesaurus()
    {
        string xmlDocFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Various", "DataTransfer", "SEDFTHESAURUS.xml");
        AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sImportThesaurus", xmlDocFile);
    }
}
