/*
 * Sets up a data-transfer wizard form: grids, wizard buttons and an import-mode setting. The
 * constructor builds a fresh sedfSystemSetup and creates four alias-keyed binding sources, each
 * bound to one grid. Init then routes grid, editor-button and wizard-button events to a single
 * ConnectivityHandlers instance owned by this form. It also sets icons and the import mode, and
 * fills the app-import grid by passing TransferSetup to a server-side object method. The public
 * properties expose the transfer setup and resume state (process id, dates, step, external company
 * and completed companies) for other code to read and set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWizard;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Controls.VS;
using Poseidon.Win.Forms;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Win.Connectivity
{
    public partial class sedfConnectivityF : poBaseF
    {
        /// <summary>
        /// Both flags are set to true by the constructor; nothing in this class reads them
        /// afterwards.
        /// </summary>
        protected bool        RetrieveData;
        protected bool        RetrieveSetup;
        private   sedfSystemSetup transferSetup;
        /// <summary>
        /// Filled from a resource string in the constructor and not used elsewhere in this class.
        /// </summary>
        protected string      SuccessConnectionMsg;
        /// <summary>
        /// Created in Init rather than by the designer, starts hidden, and its click is handled by
        /// ConnectivityHandlers.OnSelectedPageChanged.
        /// </summary>
        protected WizardButton CustomButton;

        /// <summary>
        /// Resume-state backing fields; the constructor gives ResumeProcess false and
        /// completedExtCompanies an empty list, while the id, dates, step and company stay at their
        /// defaults until assigned through the properties.
        /// </summary>
        private string processHeId;
        private bool _resumeProcess;
        DateTime startDate;
        DateTime endDate;
        string stepName;
        string extCompanyId;
        List<string> completedExtCompanies;

        /// <summary>
        /// Designer-created components; they exist only after InitializeComponent has run in the
        /// constructor.
        /// </summary>
        private IContainer components;
        private poLayoutControl statusLayoutControl;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem layoutRootItem;
        private poRepositoryButtonEdit browseButtonEdit;
        private RepositoryItemButtonEdit defaultButtonEdit;
        private poGridControl masterEntitiesGrid;
        private poGridView MasterGridView;
        private poGridColumn masterColumn1;
        private poGridColumn masterColumn2;
        private poRepositoryButtonEdit masterButtonEdit;
        private poLayoutControl progressLayoutControl;
        private LayoutControlGroup progressLayoutGroup;
        private poLabelControl statusLabel;
        private poLabelControl progressLabel;
        private LayoutControlItem statusLabelItem;
        private LayoutControlItem progressLabelItem;
        private poImageListBoxControl stepListBox;
        private poProgressBarControl importProgressBar;
        private poProgressBarControl checkProgressBar;
        private LayoutControlItem stepListItem;
        private poImageListBoxControl ProgressImageList;
        private LayoutControlItem checkListItem;
        private poGridColumn checkNameColumn;
        private poGridControl appImportGrid;
        private poGridView appImportView;
        private poGridColumn appImportColumn1;
        private poGridColumn appImportColumn2;
        private poGridColumn appImportColumn3;
        private poGridColumn appImportColumn4;
        private poRepositoryButtonEdit executeButtonEdit;
        private poGridColumn executeColumn;
        private poGridColumn checkResultColumn;
        private poRepositoryCheckComboBoxEdit companyCheckComboBox;
        private poRepositoryCheckComboBoxEdit entityCheckComboBox;
        protected WelcomeWizardPage poWelcomePage;
        protected poWizardControl poWizardControl1;
        protected AccordionControl accordionControl1;
        public poLabelControl poLabelControl1;
        protected poLabelControl poLabelControl6;
        public poImageComboBoxEdit poCmbImpMode;
        private poGridColumn commonColumn1;
        private poGridColumn commonColumn2;
        private poGridColumn commonColumn3;
        private poGridColumn commonColumn4;
        private poGridControl checkEntitiesGrid;
        private poDataInfoGridView CheckEntityGrid;
        private poGridColumn checkColumn1;
        private poGridColumn checkColumn2;
        private poGridColumn checkColumn3;
        private poGridColumn checkColumn4;
        private poRepositoryPictureEdit pictureRepository;
        private SplashScreenManager splashManager;
        protected poGroupControl poGroupControl1;
        protected poLabelControl poLabelControl2;
        protected poSimpleButton poSimpleButton1;
        protected poGroupControl poGroupControl2;
        public poLabelControl poLabelDateMessage;
        protected poDateEdit poDateFrom;
        protected poDateEdit poDateImp;
        protected poLabelControl poLabelControl7;
        protected poLabelControl poLabelControlFromDate;
        protected poLabelControl poLabelControlCompanies;
        protected poImageComboBoxEdit poImageComboBoxCompanies;
        public WizardPage poCompanyDetails;
        protected LayoutControlItem layoutControlItem2;
        protected AccordionControlElement accordionControlElement2;
        protected AccordionControlElement accordionControlElement3;
        protected AccordionControlElement accordionControlElement4;
        protected AccordionControlElement accordionControlElement1;
        protected AccordionControlElement accordionControlElement5;
        protected AccordionControlElement accordionControlElement6;
        protected ImageCollection imageCollection1;
        protected poCheckEdit poChkBoxSkipChecks;
        protected WizardPage poCommonDtPage;
        protected CompletionWizardPage poImportPage;
        protected WizardPage poEntitiesPage;
        protected WizardPage poRetrieveData;
        protected WizardPage poPrecheckPage;
        protected poDateEdit poDateImpCap;
        protected poLabelControl poLabelControlDateCap;
        protected poDataInfoGridView GViewCommon;
        protected poGridControl GridCommon;
        protected poGridColumn poGridColumn2;
        protected poRepositoryButtonEdit poRepPrecheckButtonEdit;
        private poGridColumn commonErrorColumn;
        private poRepositoryButtonEdit reloadButtonEdit;
        private poRepositoryButtonEdit recheckButtonEdit;
        private BehaviorManager behaviorManager;
        private poGridColumn checkStatusColumn;
        private RepositoryItemButtonEdit retryButtonEdit;

        /// <summary>
        /// Holds the setup object that Init updates with the chosen ImpMode and passes to the
        /// app-import query, so replacing it after Init does not reload the app-import grid.
        /// </summary>
        public sedfSystemSetup TransferSetup
        {
            get { return transferSetup; }
            set { transferSetup = value; }
        }

        public string ProcessHeID
        {
            get { return processHeId; }
            set { processHeId = value; }
        }

        public bool ResumeProcess
        {
            get { return _resumeProcess; }
            set { _resumeProcess = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public string StepName
        {
            get { return stepName; }
            set { stepName = value; }
        }

        public string ExtCompanyID
        {
            get { return extCompanyId; }
            set { extCompanyId = value; }
        }

        /// <summary>
        /// Starts as an empty list from the constructor; the setter accepts any list, including
        /// null.
        /// </summary>
        public List<string> CompletedExtCompanies
        {
            get { return completedExtCompanies; }
            set { completedExtCompanies = value; }
        }

        /// <summary>
        /// Sets the flags and message before building the controls, then wires binding sources to
        /// grids once the grids exist.
        /// </summary>
        public sedfConnectivityF()
        {
            RetrieveData = true;
            RetrieveSetup = true;
            SuccessConnectionMsg = seResources.sMsg00002;

            // Must run before the DataSource assignments below, because the grids are created here
            // and would otherwise still be null.
            InitializeComponent();

            //  Build the migration SETUP
            TransferSetup = new sedfSystemSetup();

            // Four binding sources are registered under aliases; the grids and Init fetch them by
            // the same alias strings, so renaming an alias means changing every lookup.
            poBindingSource lBS = new poBindingSource(DynamicContainer);
            lBS.Alias = "bsCommonEntities";
            BindingSources.Add(lBS);

            lBS = new poBindingSource(DynamicContainer);
            lBS.Alias = "bsMasterEntities";
            BindingSources.Add(lBS);

            lBS = new poBindingSource(DynamicContainer);
            lBS.Alias = "bsAppImport";
            BindingSources.Add(lBS);

            lBS = new poBindingSource(DynamicContainer);
            lBS.Alias = "bsCheckEntities";
            BindingSources.Add(lBS);

            // Each grid gets the binding source, not a list, so later code can swap the DataSource
            // of the binding source (as Init does for bsAppImport) without touching the grid.
            GridCommon.DataSource = BindingSources["bsCommonEntities"];
            masterEntitiesGrid.DataSource = BindingSources["bsMasterEntities"];
            appImportGrid.DataSource = BindingSources["bsAppImport"];
            checkEntitiesGrid.DataSource = BindingSources["bsCheckEntities"];

            // Reset after the setup is built so a new form always starts as a fresh run rather
            // than a resumed one.
            ResumeProcess = false;
            CompletedExtCompanies = new List<string>();
        }

        /// <summary>
        /// Set in Init to true when the schema manager returns at least one item tagged with
        /// sedfMigrationCheckItemAttribute; it decides whether accordionControlElement5 is visible.
        /// </summary>
        protected bool _HasChecks;

        protected override void Init()
        {
            // One handlers object serves every subscription below, so state stored on it, such as
            // PrecheckButton, is shared across all these events; Owner is set first so handlers
            // can reach this form.
            ConnectivityHandlers handlers = new ConnectivityHandlers();
            handlers.Owner = this;

            base.Init();

            // Uses handlers.FilterSchemaItems as the filter and only compares the count with zero;
            // an empty result hides the checks element at the end of Init.
            _HasChecks = poSchemaManager.Instance.GetItems<sedfMigrationCheckItemAttribute, sedfEntityBase>(handlers.FilterSchemaItems, this.AppContext).Count != 0;

            // Customize Repositories
            browseButtonEdit.ButtonClick += handlers.OnEnableSetupPressed;
            // Each repository editor button is tied to a different handler method; the editors are
            // shared by the grid columns that use them.
            reloadButtonEdit.ButtonClick += handlers.OnRetrieveArrayPressed;
            retryButtonEdit.ButtonClick += handlers.OnRetrieveMasterPressed;
            masterButtonEdit.ButtonClick += handlers.OnDisableSetupPressed;
            poRepPrecheckButtonEdit.ButtonClick += handlers.OnCheckGridButtonPressed;

            DXErrorProvider.GetErrorIcon += DelegateCache.Instance.OnGetErrorIcon;

            // Update Icons
            reloadButtonEdit.Buttons[0].ImageOptions.Image = Poseidon.Libs.UI.poSysUI.ResizeBitmapCache(nameof(poEpsilonResources.Reload_PKA040305),
                poEpsilonResources.Reload_PKA040305, 16, 16);

            // The precheck editor ends up with two buttons: index 0 with the zoom image and index
            // 1, added here with the reload image, both raising OnCheckGridButtonPressed.
            poRepPrecheckButtonEdit.Buttons[0].Image = Poseidon.Libs.UI.poSysUI.ResizeBitmapCache(nameof(poEpsilonResources.ZoomIn_PKA040003__2_), poEpsilonResources.ZoomIn_PKA040003__2_,16,16);
            poRepPrecheckButtonEdit.Buttons.Add(new poControlEditorButton(ButtonPredefines.Glyph));
            poRepPrecheckButtonEdit.Buttons[1].Image = Poseidon.Libs.UI.poSysUI.ResizeBitmapCache(nameof(poEpsilonResources.Reload_PKA040305),
                poEpsilonResources.Reload_PKA040305, 16, 16);

            // Browse and master editors reuse the same bitmap object as the precheck zoom button
            // instead of resizing it again.
            browseButtonEdit.Buttons[0].ImageOptions.Image = poRepPrecheckButtonEdit.Buttons[0].Image;
            masterButtonEdit.Buttons[0].ImageOptions.Image = poRepPrecheckButtonEdit.Buttons[0].Image;
            
            retryButtonEdit.Buttons[0].ImageOptions.Image = Poseidon.Libs.UI.poSysUI.ResizeBitmapCache(nameof(poEpsilonResources.Reload_PKA040305),
                poEpsilonResources.Reload_PKA040305, 16, 16);
            // The execute icon is resized to 20 by 20 while the other editor icons are 16 by 16.
            executeButtonEdit.Buttons[0].ImageOptions.Image = Poseidon.Libs.UI.poSysUI.ResizeBitmapCache(nameof(poEpsilonResources.Execute_PKA040019), poEpsilonResources.Execute_PKA040019, 20, 20);

            // The check grid picks its cell editor per row and fills unbound column data through
            // handler callbacks, so those columns have no stored values.
            CheckEntityGrid.CustomRowCellEdit += handlers.OnCustomRowCellEdit;
            CheckEntityGrid.CustomUnboundColumnData += handlers.OnCustomColumnData;
            executeButtonEdit.ButtonClick += handlers.OnImportButtonPressed;

            // Accordion INIT            
            accordionControl1.SelectedElement = accordionControlElement1;

            // Wizard BUTTONS INIT
            CustomButton = new WizardButton(poWizardControl1);
            // The custom wizard button is hidden here; this class never makes it visible again.
            CustomButton.Visible = false;
            CustomButton.Width += 20;
            CustomButton.Height += 2;
            CustomButton.SetText(seResources.sRetrieveData);
            CustomButton.TabIndex = 2;
            CustomButton.Click += handlers.OnSelectedPageChanged;

            // Stored on handlers rather than on the form so handler code can show it or change it;
            // its click runs OnRunChecksRequested.
            handlers.PrecheckButton = new WizardButton(poWizardControl1);
            handlers.PrecheckButton.Visible = false;
            CustomButton.Width += 20;
            CustomButton.Height += 2;
            handlers.PrecheckButton.SetText(seResources.sRecheck);
            handlers.PrecheckButton.TabIndex = 2;
            handlers.PrecheckButton.Click += handlers.OnRunChecksRequested;

            // OnCustomizeButtons receives the wizard's command-button customization event.
            poWizardControl1.CustomizeCommandButtons += handlers.OnCustomizeButtons;

            // The same HideSystemRows filter is applied to both the master view and the common
            // view, so both hide the same kinds of rows.
            MasterGridView.CustomRowFilter += HideSystemRows;
            GViewCommon.CustomRowFilter += HideSystemRows;
            GViewCommon.ShowingEditor += handlers.OnArrayRowOpening;
            MasterGridView.ShowingEditor += handlers.OnMasterRowOpening;
            GViewCommon.CustomRowColumnError += handlers.OnRowColumnError;

            // Cleared first so the combo holds exactly two entries, whose Value fields are
            // ImportMode members; this is what makes the cast below valid.
            poCmbImpMode.Properties.Items.Clear();
            poCmbImpMode.Properties.Items.Add(new ImageComboBoxItem() { Description = seResources.sAggregated, Value = ImportMode.Aggregated });
            poCmbImpMode.Properties.Items.Add(new ImageComboBoxItem() { Description = seResources.sDetailed, Value = ImportMode.Detailed });

            // Detailed is chosen and copied into TransferSetup before the server call, so the
            // app-import query always sees Detailed when Init runs.
            poCmbImpMode.EditValue = ImportMode.Detailed;
            TransferSetup.ImpMode = (ImportMode)poCmbImpMode.EditValue;

            // Calls csGetAppImports on the "sedfDataTransfer" object in "Hercules" with the
            // current setup and binds the returned List of sedfAppImport to appImportGrid through
            // bsAppImport.
            BindingSources["bsAppImport"].DataSource = AppContext.CallObjectMethod<List<sedfAppImport>>("Hercules", "sedfDataTransfer", "csGetAppImports", TransferSetup);
            // The combo and its label are hidden right after loading, so users cannot change the
            // import mode from this form.
            poCmbImpMode.Visible = false;
            poLabelControl6.Visible = false;

            // Shows the checks accordion entry only when the schema query above found check items.
            accordionControlElement5.Visible = _HasChecks;
        }

        /// <summary>
        /// Not called anywhere in this class; the three date editors only share OnDateEditChanging
        /// once a caller runs this method.
        /// </summary>
        protected void InitDateControls()
        {
            poDateImp.EditValueChanging += OnDateEditChanging;
            poDateFrom.EditValueChanging += OnDateEditChanging;
            poDateImpCap.EditValueChanging += OnDateEditChanging;
        }
    }
}
