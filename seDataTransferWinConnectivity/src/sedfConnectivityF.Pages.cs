/*
 * Drives the page flow of the data transfer wizard on this form. SelectedPageChanging redirects
 * each forward or backward step according to the system type, whether the form has checks, the
 * skip-checks box and the RetrieveSetup and RetrieveData flags. PageValidating runs a connection
 * check and fiscal year checks before the user can leave the first pages. PageCommit then starts
 * the work for the next page: it builds the query parameters, runs the server pre-checks or
 * retrieval, fills the snapshot and records progress. These steps share TransferSetup, ProcessHeID
 * and StepName, and FillQueryParams must run before the pre-checks or the first retrieval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Poseidon.Libs.Base;
using Poseidon.Win.Controls;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Forms;
using Hercules.Libs.UI;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using System.Reflection;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using DevExpress.XtraBars.Navigation;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Interfaces;
using Hercules.Libs.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace seDataTransfer.Win.Connectivity
{
    public partial class sedfConnectivityF : poBaseF
    {
        #region DOALLCHECKS

        /// <summary>
        /// Runs the server pre-checks and binds only the entities that have errors to the check
        /// grid. It returns true only when the server reports no entity errors and no log entries
        /// at all; in that case it also moves the wizard on to poRetrieveData. The type argument
        /// only selects the result type of the server call.
        /// </summary>
        protected bool DoAllChecks<T>() where T : sedfEntityBase, new()
        {
            // This starts as an empty result so the variable is assigned before the server call
            // runs.
            sedfCheckEntityResult<T> oCheckEntities = new sedfCheckEntityResult<T>();
            // Nothing is ever added to this dictionary here, so the server always receives an
            // empty filter.
            Dictionary<string, object> oFilterParams = new Dictionary<string, object>();
            // The wait form is shown before the try block, so the finally block closes it on every
            // path, including the early return on an exception.
            splashManager.ShowWaitForm();
            splashManager.SetWaitFormCaption(seResources.sProgressPanelCheckCaption);
            splashManager.SetWaitFormDescription(seResources.sProgressPanelDescription);
            ((BindingSource)BindingSources["bsCheckEntities"]).DataSource = null;

            try
            {
                // Navigation is locked while the server call runs, so the user cannot leave the
                // page halfway through the checks.
                this.poPrecheckPage.AllowNext = false;
                this.poPrecheckPage.AllowBack = false;
                this.poPrecheckPage.AllowCancel = false;

                // Passes the setup, the form itself and the filter dictionary to the server's
                // pre-check method, which returns the checked entities and a logger.
                oCheckEntities = this.AppContext.CallObjectMethod<sedfCheckEntityResult<T>>("Hercules",
                                                                                                   "sedfDataTransfer",
                                                                                                   "cDoAllPreChecks",
                                                                                                   new object[] {
                                                                                                              TransferSetup,
                                                                                                              this,
                                                                                                              oFilterParams});
            }
            catch (Exception ex)
            {
                // The exception is turned into a poActionLogger only so that its text can be
                // shown. Returning false leaves the wizard on the pre-check page with an empty
                // grid.
                this.AppContext.GetService<IpoDialogs>().ShowError(null, poActionLogger.GetFromException(ex).ToString());
                return false;
            }
            finally
            {
                // close wait form in any case
                this.poPrecheckPage.AllowNext = true;
                this.poPrecheckPage.AllowBack = true;
                this.poPrecheckPage.AllowCancel = true;
                splashManager.CloseWaitForm();
            }
            ((BindingSource)BindingSources["bsCheckEntities"]).DataSource = oCheckEntities.Entities.Where(x => x.NumErrors > 0).ToList();

            // The progress step is recorded only after a call that did not throw, using the
            // ProcessHeID that FillQueryParams created.
            updateSedfProcessProgress((int)sedfProcessSteps.poPrecheckPage);
            StepName = "poPrecheckPage";

            // The finally block has already re-enabled Next, so it is disabled again here when the
            // logger holds errors.
            if (oCheckEntities.Logger.HasErrors())
            {
                this.AppContext.GetService<IpoDialogs>().ShowActionLogger(oCheckEntities.Logger);
                this.poPrecheckPage.AllowNext = false;
            }

            // Both conditions must hold. For example, if every entity has zero errors but the
            // logger holds one warning, Count is 1, so the wizard stays on the pre-check page and
            // the method returns false.
            if (oCheckEntities.Entities.Where(x => x.NumErrors > 0).Count() == 0 && oCheckEntities.Logger.Count == 0)
            {
                this.AppContext.GetService<IpoDialogs>().ShowInformation(this.Text, seResources.sMsg00016);
                // Setting SelectedPage directly moves the wizard to the retrieval page without
                // going through the Next button.
                this.poWizardControl1.SelectedPage = this.poRetrieveData;
                // The jump skips the commit of the pre-check page, which retrieves the common data.
                PageCommit(this.poPrecheckPage, EventArgs.Empty);
                return true;
            }

            // The user stays on the pre-check page and sees the list of entities that failed.
            return false;

        }

        #endregion

        #region METHODS

        /// <summary>
        /// Tells the server which wizard step the current process has reached. It sends the setup,
        /// the step number and the process id that insertSedfProcess returned.
        /// </summary>
        protected void updateSedfProcessProgress(short heStep)
        {
            AppContext.CallObjectProxyMethod("Hercules",
                                             "sedfDataTransfer",
                                             "sUpdateSedfProcess",
                                             new object[]{TransferSetup,
                                                          heStep,
                                                          ProcessHeID});
        }

        /// <summary>
        /// Creates a process record on the server for this transfer and returns its id, which
        /// FillQueryParams keeps in ProcessHeID.
        /// </summary>
        protected string insertSedfProcess()
        {
            return AppContext.CallObjectProxyMethod<string>("Hercules",
                                                            "sedfDataTransfer",
                                                            "sInsertSedfProcess",
                                                            new object[]{TransferSetup});
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Handles the commit of the page being left. It marks that page's accordion element with
        /// the first image, enables the element for the next page and starts the work that the next
        /// page needs. DoAllChecks also calls it directly when it jumps past the pre-check page.
        /// </summary>
        protected virtual void PageCommit(object sender, EventArgs e)
        {
            // Pages are matched by their Name string, so renaming a wizard page in the designer
            // breaks this switch.
            switch ((sender as DevExpress.XtraWizard.BaseWizardPage).Name)
            {
                case "poWelcomePage":
                    // UpdateSystemSetup runs before TransferSetup.SystemType is read below.
                    UpdateSystemSetup();
                    this.accordionControlElement1.Image = imageCollection1.Images[0];
                    // Prelude and Atlantis go on to the company details page next, so only that
                    // element is enabled here. Their query parameters and checks wait until
                    // poCompanyDetails is committed.
                    if (this.TransferSetup.SystemType == sedfSystemType.Prelude ||
                        this.TransferSetup.SystemType == sedfSystemType.Atlantis)
                    {
                        this.accordionControlElement6.Enabled = true;
                    }
                    else
                    {
                        // The checks are bypassed when the form has none or when the user ticked
                        // the skip box. The parameters are built and the retrieval of array
                        // properties starts at once.
                        if (_HasChecks == false || this.poChkBoxSkipChecks.Checked == true)
                        {
                            this.accordionControlElement2.Enabled = true;
                            FillQueryParams();
                            RetrievingEntityData<sedfArrayProperties>(true);
                        }
                        else
                        {
                            this.accordionControlElement5.Enabled = true;
                            FillQueryParams();
                            // The pre-checks run only while setup still has to be retrieved.
                            // Otherwise navigation goes straight to poCommonDtPage.
                            if (RetrieveSetup)
                            {
                                // The return value is ignored here. On success DoAllChecks has
                                // already changed the page and committed the pre-check page
                                // itself.
                                DoAllChecks<sedfEntityBase>();
                            }
                        }
                    }
                    break;
                // This uses the same check-or-retrieve branching as the welcome page for the other
                // systems, after company and dates have been entered on this page.
                case "poCompanyDetails":
                    this.accordionControlElement6.Image = imageCollection1.Images[0];
                    if (_HasChecks == false || this.poChkBoxSkipChecks.Checked == true)
                    {
                        this.accordionControlElement2.Enabled = true;
                        FillQueryParams();
                        RetrievingEntityData<sedfArrayProperties>(true);
                    }
                    else
                    {
                        this.accordionControlElement5.Enabled = true;
                        FillQueryParams();
                        if (RetrieveSetup)
                        {
                            DoAllChecks<sedfEntityBase>();
                        }
                    }
                    break;
                // Leaving the pre-check page starts the retrieval of array properties, with the
                // same arguments as the skip-checks path.
                case "poPrecheckPage":
                    this.accordionControlElement5.Image = imageCollection1.Images[0];
                    this.accordionControlElement2.Enabled = true;
                    RetrievingEntityData<sedfArrayProperties>(true);
                    break;
                // On the common data page, the snapshot is filled and series are converted on the
                // server before the master properties are retrieved. These calls run in this order
                // and one after another.
                case "poCommonDtPage":
                    this.accordionControlElement3.Enabled = true;
                    this.accordionControlElement2.Image = imageCollection1.Images[0];
                    this.AppContext.CallObjectMethod("Hercules",
                                                     "sedfDataTransfer",
                                                     "cFillSnapshot",
                                                     new object[] { this.TransferSetup });

                    // The logger this call returns is not read here.
                    this.AppContext.CallObjectMethod<poActionLogger>("Hercules",
                                                                     "sedfDataTransfer",
                                                                     "cConvertSeriesToHandWriten",
                                                                     new object[] { TransferSetup });
                    RetrievingEntityData<sedfMasterProperties>(false);
                    break;
                // Leaving the entities page records the import step both on the server and in
                // StepName.
                case "poEntitiesPage":
                    this.accordionControlElement4.Enabled = true;
                    this.accordionControlElement3.Image = imageCollection1.Images[0];
                    updateSedfProcessProgress((int)sedfProcessSteps.poImportPage);
                    StepName = "poImportPage";
                    break;
            }
        }

        /// <summary>
        /// Builds TransferSetup.QueryParams for the server queries from the form's company and date
        /// editors, and then adds the decimal settings when the import date falls in a fiscal year.
        /// It also creates the process record on the first call.
        /// </summary>
        protected void FillQueryParams()
        {
            // The process record is created only once; later calls reuse the stored id.
            if (string.IsNullOrEmpty(ProcessHeID))
            {
                ProcessHeID = insertSedfProcess();
            }

            // The list is replaced, not extended, so committing a page again does not add
            // duplicate parameters.
            this.TransferSetup.QueryParams = new List<sedfQueryParams>();

            // At design time, the method stops here and the list stays empty.
            if (!poSys.RunTime)
            {
                return;
            }

            // Each form type supplies its own parameter names and editors. Dates are passed as
            // text with a four-digit year, then two-digit month and day, even though ParamType is
            // DateTime.
            if (this is SystemForms.sedfAtlantisTransferF)
            {
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "CompanyId", ParamValue = ((BaseEdit)this.poImageComboBoxCompanies).EditValue.ToString(), ParamType = typeof(System.String) });
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "dateFrom", ParamValue = Convert.ToDateTime(((BaseEdit)this.poDateFrom).EditValue).ToString("yyyy-MM-dd"), ParamType = typeof(System.DateTime) });
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "dateTo", ParamValue = Convert.ToDateTime(((BaseEdit)this.poDateImp).EditValue).ToString("yyyy-MM-dd"), ParamType = typeof(System.DateTime) });
            }
            else if (this is SystemForms.sedfWinEraTransferF)
            {
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "CompanyId", ParamValue = ((BaseEdit)this.poImageComboBoxCompanies).EditValue.ToString(), ParamType = typeof(System.String) });
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "dateTo", ParamValue = Convert.ToDateTime(((BaseEdit)this.poDateImp).EditValue).ToString("yyyy-MM-dd"), ParamType = typeof(System.DateTime) });
            }
            else if (this is SystemForms.sedfControlTransferF)
            {
                // The Control form spells the company parameter in upper case, unlike the Atlantis
                // and WinEra forms.
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "COMPANYID", ParamValue = ((BaseEdit)this.poImageComboBoxCompanies).EditValue.ToString(), ParamType = typeof(System.String) });
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "dateTo", ParamValue = Convert.ToDateTime(((BaseEdit)this.poDateImp).EditValue).ToString("yyyy-MM-dd"), ParamType = typeof(System.DateTime) });
            }
            else
            {
                // Any other form sends only dateTo, and reads it from poDateImpCap.
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "dateTo", ParamValue = Convert.ToDateTime(((BaseEdit)this.poDateImpCap).EditValue).ToString("yyyy-MM-dd"), ParamType = typeof(System.DateTime) });
            }

            string sFsyrIDCurr = null;

            // The fiscal year lookup must read the same date editor as the dateTo parameter for
            // that form. Atlantis, WinEra and Control use poDateImp, and all other forms use
            // poDateImpCap.
            if (this is SystemForms.sedfAtlantisTransferF || this is SystemForms.sedfWinEraTransferF || this is SystemForms.sedfControlTransferF)
            {
                sFsyrIDCurr = this.AppContext.GetService<heSystemParams>().FiscalYear.GetFiscalYearID(
                                                                                                        this.AppContext.GetService<heSystemParams>().CurrentCompanyID,
                                                                                                        Convert.ToDateTime(((BaseEdit)this.poDateImp).EditValue));
            }
            else
            {
                sFsyrIDCurr = this.AppContext.GetService<heSystemParams>().FiscalYear.GetFiscalYearID(
                                                                                                        this.AppContext.GetService<heSystemParams>().CurrentCompanyID,
                                                                                                        Convert.ToDateTime(((BaseEdit)this.poDateImpCap).EditValue));
            }


            // The four decimal parameters are added only when a fiscal year id was found.
            // Otherwise the list holds only the company and date parameters.
            if (!string.IsNullOrEmpty(sFsyrIDCurr))
            {
                // Gets the currency id of the fiscal year. Both decimal lookups below use it.
                string sFsyrPriceDecs = this.AppContext.GetService<heSystemParams>().FiscalYear.GetFiscalYearCurrID(sFsyrIDCurr);
                // When the decimals driver returns null, the value falls back to 2, so the
                // parameter becomes "2".
                string sFsyrPriceDecsVal = Convert.ToString(this.AppContext.GetService<IpoDecimalsDriver>().GetDecimalsFromString("@C:P:CurrID", sFsyrPriceDecs) ?? 2);
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "Fsyr_PriceDecs", ParamValue = sFsyrPriceDecsVal, ParamType = typeof(System.String) });


                // This is the same lookup with a different format key, and it gives the value
                // decimals instead of the price decimals, again with 2 as the fallback.
                string fsyrValdecs = Convert.ToString(this.AppContext.GetService<IpoDecimalsDriver>().GetDecimalsFromString("@C:V:CurrID", sFsyrPriceDecs) ?? 2);
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "Fsyr_ValDecs", ParamValue = fsyrValdecs, ParamType = typeof(System.String) });

                // The company-level decimal settings come from the system parameters and do not
                // depend on the fiscal year, but they are added only inside this branch.
                string cmpPriceDecs = Convert.ToString(this.AppContext.GetService<heSystemParams>().CompanyPriceDecs);
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "Cmp_PriceDecs", ParamValue = cmpPriceDecs, ParamType = typeof(System.String) });

                string cmpValDecs = Convert.ToString(this.AppContext.GetService<heSystemParams>().CompanyValueDecs);
                this.TransferSetup.QueryParams.Add(new sedfQueryParams() { ParamName = "Cmp_ValDecs", ParamValue = cmpValDecs, ParamType = typeof(System.String) });

            }

        }

        /// <summary>
        /// Runs when the user tries to leave a wizard page. The connection is checked every time,
        /// and fiscal year checks are added for certain forms. Any error keeps the user on the page
        /// and shows the logger's messages.
        /// </summary>
        private void OnPageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            DevExpress.XtraWizard.BaseWizardPage basePage = sender as DevExpress.XtraWizard.BaseWizardPage;
            // CheckConnection runs for every page, but its result is acted on only for the two
            // pages handled below.
            poActionLogger logger = this.CheckConnection();

            switch (basePage.Name)
            {
                case "poWelcomePage":
                    // The Capital and Business forms check the fiscal year on the welcome page.
                    // Atlantis checks it on the company details page, where its dates are entered.
                    if (this is SystemForms.sedfCapitalTransferF || this is SystemForms.sedfBusinessTransferF)
                    {
                        logger.Merge(ValidateFiscalYear());
                    }

                    if (logger.HasErrors())
                    {
                        e.ErrorIconType = System.Windows.Forms.MessageBoxIcon.Hand;
                        // Both icons are assigned one after the other, so the icon that shows is
                        // Exclamation.
                        e.ErrorIconType = System.Windows.Forms.MessageBoxIcon.Exclamation;
                        e.ErrorText = logger.GetMessagesDescriptions();
                        // Setting Valid to false keeps the wizard on the current page.
                        e.Valid = false;
                    }
                    break;
                case "poCompanyDetails":
                    if (this is SystemForms.sedfAtlantisTransferF)
                    {
                        logger.Merge(ValidateFiscalYear());
                        // Atlantis also has the server check that the start date in poDateFrom
                        // falls within a fiscal year.
                        logger.Merge(CheckStartDateFiscalYear());
                    }
                    if (logger.HasErrors())
                    {
                        e.ErrorIconType = System.Windows.Forms.MessageBoxIcon.Hand;
                        e.ErrorIconType = System.Windows.Forms.MessageBoxIcon.Exclamation;
                        e.ErrorText = logger.GetMessagesDescriptions();
                        e.Valid = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Looks up the fiscal year id for the import date and logs an error when none is found.
        /// Prelude and the Atlantis form read poDateImp; the other forms read poDateImpCap.
        /// </summary>
        private poActionLogger ValidateFiscalYear()
        {
            poActionLogger logger = new poActionLogger();
            string fsyrId = null;
            try
            {
                if (TransferSetup.SystemType == sedfSystemType.Prelude || this is SystemForms.sedfAtlantisTransferF)
                {
                    fsyrId = this.AppContext.GetService<heSystemParams>().FiscalYear.GetFiscalYearID(
                                                                                                       this.AppContext.GetService<heSystemParams>().CurrentCompanyID,
                                                                                                       Convert.ToDateTime(((BaseEdit)this.poDateImp).EditValue));
                }
                else
                {
                    fsyrId = this.AppContext.GetService<heSystemParams>().FiscalYear.GetFiscalYearID(
                                                                                                    this.AppContext.GetService<heSystemParams>().CurrentCompanyID,
                                                                                                    Convert.ToDateTime(((BaseEdit)this.poDateImpCap).EditValue));
                }
            }
            finally
            {
                // Only a null id counts as missing. Because this check sits in a finally block,
                // the error is also added when the lookup throws, and the exception still
                // propagates.
                if (fsyrId == null)
                    logger.AddError(seResources.sNoFiscalYearExistsForMigrationDate, null);
            }
            return logger;
        }
        /// <summary>
        /// Sends the start date from poDateFrom to the server, which returns the logger that the
        /// caller merges. The date is converted with poSys.ConvertToDateOrMinVal.
        /// </summary>
        private poActionLogger CheckStartDateFiscalYear()
        {
            poActionLogger logger = new poActionLogger();
            DateTime startDate = poSys.ConvertToDateOrMinVal(((BaseEdit)this.poDateFrom).EditValue);
            return (poActionLogger)this.AppContext.CallObjectProxyMethod("Hercules",
                                                                                      "sedfDataTransfer",
                                                                                      "sCheckStartDateFiscalYear",
                                                                                      new object[] { startDate });
        }

        /// <summary>
        /// Shows a counter on the wait form. Control.Invoke runs the update on the form's UI thread
        /// and blocks the caller until it has finished, so this method can be called from another
        /// thread. For example, pos 40 and max 200 show "40 / 200".
        /// </summary>
        [poFormMethod("UpdateProgress")]
        protected void UpdateProgress(int pos, int max)
        {
            Invoke((MethodInvoker)delegate
            {
                this.splashManager.SetWaitFormCaption(string.Empty);
                this.splashManager.SetWaitFormDescription($"{pos} / {max}");
            });
        }

        /// <summary>
        /// Shows a logger's messages on the UI thread, marshalled through Control.Invoke in the
        /// same way as UpdateProgress.
        /// </summary>
        [poFormMethod("WriteLog")]
        protected void WriteLog(poActionLogger logger)
        {
            Invoke((MethodInvoker)delegate
            {
                this.AppContext.GetService<IpoDialogs>().ShowActionLogger(logger);
            });
        }

        /// <summary>
        /// Overrides the wizard's default next or previous page by setting e.Page, so pages can be
        /// skipped. The RetrieveSetup and RetrieveData flags are cleared as the retrieval page is
        /// passed. Because of this, poRetrieveData appears once for setup and once for data.
        /// </summary>
        protected virtual void SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            if (!poSys.RunTime)
            {
                return;
            }

            // PrevPage is the page being left, and the routing is chosen by its name.
            var pp = e.PrevPage;

            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                switch (pp.Name)
                {
                    case "poWelcomePage":
                        // When a process is resumed, the wizard's default target is kept once and
                        // the flag is cleared, so later steps use the normal routing.
                        if (!ResumeProcess)
                        {
                            if (TransferSetup.SystemType == sedfSystemType.Prelude ||
                            TransferSetup.SystemType == sedfSystemType.Atlantis)
                            {
                                e.Page = this.poCompanyDetails;
                            }
                            else
                            {
                                // For example, with checks present and the skip box unticked,
                                // RetrieveSetup true leads to poPrecheckPage and false leads to
                                // poCommonDtPage.
                                if (_HasChecks == false || this.poChkBoxSkipChecks.Checked == true)
                                    e.Page = (RetrieveSetup == true) ? this.poRetrieveData : this.poCommonDtPage;
                                else
                                    e.Page = (RetrieveSetup == true) ? this.poPrecheckPage : this.poCommonDtPage;
                            }
                        }
                        else
                        {
                            ResumeProcess = false;
                        }
                        break;
                    case "poCompanyDetails":
                        if (_HasChecks == false || this.poChkBoxSkipChecks.Checked == true)
                            e.Page = (RetrieveSetup == true) ? this.poRetrieveData : this.poCommonDtPage;
                        else
                            e.Page = (RetrieveSetup == true) ? this.poPrecheckPage : this.poCommonDtPage;
                        break;
                    case "poPrecheckPage":
                        // The grid holds only entities that have errors, since DoAllChecks
                        // filtered them, so any row in it blocks moving forward.
                        if ((((BindingSource)BindingSources["bsCheckEntities"]).DataSource as List<sedfEntityBase>).Where(x => x.NumErrors > 0).Count() > 0)
                        {
                            this.AppContext.GetService<IpoDialogs>().ShowError(seResources.sDatabaseCheckingErrors, seResources.sMsg00013);
                            e.Cancel = true;
                        }
                        else
                            e.Page = (RetrieveSetup == true) ? this.poRetrieveData : this.poCommonDtPage;
                        break;
                    case "poCommonDtPage":
                        // For Control and Atlantis without skipping, HandlePageChanging decides
                        // the move. The auto-code arrays are saved only if it did not cancel the
                        // change.
                        if ((this.TransferSetup.SystemType == sedfSystemType.Control ||
                            this.TransferSetup.SystemType == sedfSystemType.Atlantis) &&
                            this.poChkBoxSkipChecks.Checked == false)
                        {
                            HandlePageChanging(e);
                            if (e.Cancel) { break; }
                            SaveAutoCodeArrays();
                        }
                        else
                        {
                            if (_HasChecks == false || this.poChkBoxSkipChecks.Checked == true)
                            {
                                // When entity data still has to be fetched, the wizard goes
                                // through the retrieval page again before the entities page.
                                e.Page = (RetrieveData == true) ? this.poRetrieveData : this.poEntitiesPage;
                                SaveAutoCodeArrays();
                            }
                            else
                            {
                                HandlePageChanging(e);
                                if (e.Cancel) { break; }
                                SaveAutoCodeArrays();
                            }
                        }
                        break;
                    case "poEntitiesPage":
                        // The auto-code masters are saved when leaving the entities page forward,
                        // and the default next page is kept.
                        SaveAutoCodeMasters();
                        break;
                    case "poRetrieveData":
                        // For example, on the first pass RetrieveSetup is true, so the wizard goes
                        // to poCommonDtPage and the flag is cleared. On the next pass it goes to
                        // poEntitiesPage and RetrieveData is cleared.
                        if (RetrieveSetup)
                        {
                            e.Page = this.poCommonDtPage;
                            RetrieveSetup = false;
                        }
                        else
                        {
                            e.Page = this.poEntitiesPage;
                            RetrieveData = false;
                        }
                        break;

                }

            }
            else
            {
                // Going backward, the routing mirrors the forward skips, so the pages that forward
                // navigation bypassed are bypassed here too.
                switch (pp.Name)
                {
                    case "poCompanyDetails":
                        e.Page = this.poWelcomePage;
                        break;
                    case "poPrecheckPage":
                        // Only Prelude returns to company details from here; every other system
                        // returns to the welcome page.
                        if (TransferSetup.SystemType == sedfSystemType.Prelude)
                        {
                            e.Page = this.poCompanyDetails;
                        }
                        else
                        {
                            e.Page = this.poWelcomePage;
                        }
                        break;
                    case "poCommonDtPage":
                        // When setup was retrieved, the previous page was the pre-check page or
                        // the retrieval page, depending on whether the checks ran.
                        if (RetrieveSetup)
                        {
                            if (_HasChecks == true && this.poChkBoxSkipChecks.Checked == false)
                                e.Page = this.poPrecheckPage;
                            else
                                e.Page = this.poRetrieveData;
                        }
                        else
                        {
                            if (TransferSetup.SystemType == sedfSystemType.Prelude)
                            {
                                e.Page = this.poCompanyDetails;
                            }
                            else
                            {
                                e.Page = this.poWelcomePage;
                            }
                        }

                        // The auto-code arrays are also saved when stepping back from the common
                        // data page.
                        SaveAutoCodeArrays();
                        break;
                    case "poRetrieveData":
                        if (RetrieveSetup)
                        {
                            if (TransferSetup.SystemType == sedfSystemType.Prelude)
                            {
                                e.Page = this.poCompanyDetails;
                            }
                            else
                            {
                                e.Page = this.poWelcomePage;
                            }
                            // Clearing the flag here means that the next forward pass from the
                            // start skips setup retrieval and goes to poCommonDtPage.
                            RetrieveSetup = false;
                        }
                        else
                        {
                            e.Page = this.poCommonDtPage;
                            RetrieveData = false;
                        }
                        break;
                    case "poEntitiesPage":
                        // Stepping back goes to the retrieval page only while entity data is still
                        // pending, and the masters are saved in either case.
                        e.Page = (RetrieveData == true) ? this.poRetrieveData : this.poCommonDtPage;
                        SaveAutoCodeMasters();
                        break;
                }
            }
        }

        #endregion
    }
}
