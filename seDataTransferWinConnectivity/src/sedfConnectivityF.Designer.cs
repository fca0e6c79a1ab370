using DevExpress.Utils;
using Poseidon.Win.Forms;
using System.Windows.Forms;
using NonResources = Hercules.Libs.Base.NonResources;

namespace seDataTransfer.Win.Connectivity
{
    public partial class sedfConnectivityF : poBaseF
    {
        /// <summary>
        /// Designer-generated layout; Pages order sets wizard step order, not Controls.Add order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sedfConnectivityF));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject13 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject14 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject15 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject16 = new SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject17 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject18 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject19 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject20 = new SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject21 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject22 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject23 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject24 = new SerializableAppearanceObject();
            statusLayoutControl = new Poseidon.Win.Controls.Dev.poLayoutControl();
            accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            accordionControlElement6 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            accordionControlElement5 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            accordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            accordionControlElement4 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            poWizardControl1 = new Poseidon.Win.Controls.Dev.poWizardControl();
            poWelcomePage = new DevExpress.XtraWizard.WelcomeWizardPage();
            poGroupControl1 = new Poseidon.Win.Controls.Dev.poGroupControl();
            poLabelControlDateCap = new Poseidon.Win.Controls.Dev.poLabelControl();
            poDateImpCap = new Poseidon.Win.Controls.Dev.poDateEdit();
            poSimpleButton1 = new Poseidon.Win.Controls.Dev.poSimpleButton();
            poLabelControl2 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poChkBoxSkipChecks = new Poseidon.Win.Controls.Dev.poCheckEdit();
            poLabelControl6 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poCmbImpMode = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            poLabelControl1 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poCommonDtPage = new DevExpress.XtraWizard.WizardPage();
            GridCommon = new Poseidon.Win.Controls.Dev.poGridControl();
            GViewCommon = new Poseidon.Win.Controls.Dev.poDataInfoGridView();
            commonColumn1 = new Poseidon.Win.Controls.Dev.poGridColumn();
            poGridColumn2 = new Poseidon.Win.Controls.Dev.poGridColumn();
            browseButtonEdit = new Poseidon.Win.Controls.Dev.poRepositoryButtonEdit();
            commonColumn2 = new Poseidon.Win.Controls.Dev.poGridColumn();
            commonColumn3 = new Poseidon.Win.Controls.Dev.poGridColumn();
            commonColumn4 = new Poseidon.Win.Controls.Dev.poGridColumn();
            companyCheckComboBox = new Poseidon.Win.Controls.Dev.poRepositoryCheckComboBoxEdit();
            commonErrorColumn = new Poseidon.Win.Controls.Dev.poGridColumn();
            reloadButtonEdit = new Poseidon.Win.Controls.Dev.poRepositoryButtonEdit();
            defaultButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            recheckButtonEdit = new Poseidon.Win.Controls.Dev.poRepositoryButtonEdit();
            poImportPage = new DevExpress.XtraWizard.CompletionWizardPage();
            appImportGrid = new Poseidon.Win.Controls.Dev.poGridControl();
            appImportView = new Poseidon.Win.Controls.Dev.poGridView();
            appImportColumn1 = new Poseidon.Win.Controls.Dev.poGridColumn();
            appImportColumn2 = new Poseidon.Win.Controls.Dev.poGridColumn();
            executeButtonEdit = new Poseidon.Win.Controls.Dev.poRepositoryButtonEdit();
            appImportColumn4 = new Poseidon.Win.Controls.Dev.poGridColumn();
            poEntitiesPage = new DevExpress.XtraWizard.WizardPage();
            masterEntitiesGrid = new Poseidon.Win.Controls.Dev.poGridControl();
            MasterGridView = new Poseidon.Win.Controls.Dev.poGridView();
            masterColumn1 = new Poseidon.Win.Controls.Dev.poGridColumn();
            masterColumn2 = new Poseidon.Win.Controls.Dev.poGridColumn();
            masterButtonEdit = new Poseidon.Win.Controls.Dev.poRepositoryButtonEdit();
            checkNameColumn = new Poseidon.Win.Controls.Dev.poGridColumn();
            checkResultColumn = new Poseidon.Win.Controls.Dev.poGridColumn();
            entityCheckComboBox = new Poseidon.Win.Controls.Dev.poRepositoryCheckComboBoxEdit();
            checkStatusColumn = new Poseidon.Win.Controls.Dev.poGridColumn();
            retryButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            poRetrieveData = new DevExpress.XtraWizard.WizardPage();
            progressLayoutControl = new Poseidon.Win.Controls.Dev.poLayoutControl();
            ProgressImageList = new Poseidon.Win.Controls.Dev.poImageListBoxControl();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            checkProgressBar = new Poseidon.Win.Controls.Dev.poProgressBarControl();
            statusLabel = new Poseidon.Win.Controls.Dev.poLabelControl();
            progressLabel = new Poseidon.Win.Controls.Dev.poLabelControl();
            progressLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            statusLabelItem = new DevExpress.XtraLayout.LayoutControlItem();
            checkListItem = new DevExpress.XtraLayout.LayoutControlItem();
            progressLabelItem = new DevExpress.XtraLayout.LayoutControlItem();
            stepListItem = new DevExpress.XtraLayout.LayoutControlItem();
            poPrecheckPage = new DevExpress.XtraWizard.WizardPage();
            checkEntitiesGrid = new Poseidon.Win.Controls.Dev.poGridControl();
            CheckEntityGrid = new Poseidon.Win.Controls.Dev.poDataInfoGridView();
            checkColumn1 = new Poseidon.Win.Controls.Dev.poGridColumn();
            checkColumn2 = new Poseidon.Win.Controls.Dev.poGridColumn();
            poRepPrecheckButtonEdit = new Poseidon.Win.Controls.Dev.poRepositoryButtonEdit();
            checkColumn3 = new Poseidon.Win.Controls.Dev.poGridColumn();
            pictureRepository = new Poseidon.Win.Controls.Dev.poRepositoryPictureEdit();
            checkColumn4 = new Poseidon.Win.Controls.Dev.poGridColumn();
            poCompanyDetails = new DevExpress.XtraWizard.WizardPage();
            poGroupControl2 = new Poseidon.Win.Controls.Dev.poGroupControl();
            poLabelDateMessage = new Poseidon.Win.Controls.Dev.poLabelControl();
            poDateFrom = new Poseidon.Win.Controls.Dev.poDateEdit();
            poDateImp = new Poseidon.Win.Controls.Dev.poDateEdit();
            poLabelControl7 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poLabelControlFromDate = new Poseidon.Win.Controls.Dev.poLabelControl();
            poLabelControlCompanies = new Poseidon.Win.Controls.Dev.poLabelControl();
            poImageComboBoxCompanies = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutRootItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            stepListBox = new Poseidon.Win.Controls.Dev.poImageListBoxControl();
            importProgressBar = new Poseidon.Win.Controls.Dev.poProgressBarControl();
            appImportColumn3 = new Poseidon.Win.Controls.Dev.poGridColumn();
            executeColumn = new Poseidon.Win.Controls.Dev.poGridColumn();
            splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(ConnectivityWaitForm), true, true);
            behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            ((System.ComponentModel.ISupportInitialize)(MainPanel)).BeginInit();
            MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(RootPanel)).BeginInit();
            RootPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(statusLayoutControl)).BeginInit();
            statusLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poWizardControl1)).BeginInit();
            poWizardControl1.SuspendLayout();
            poWelcomePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(poGroupControl1)).BeginInit();
            poGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(poDateImpCap.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poDateImpCap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poChkBoxSkipChecks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poCmbImpMode.Properties)).BeginInit();
            poCommonDtPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(GViewCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(browseButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(companyCheckComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(reloadButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(defaultButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(recheckButtonEdit)).BeginInit();
            poImportPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(appImportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(appImportView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(executeButtonEdit)).BeginInit();
            poEntitiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(masterEntitiesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MasterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(masterButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(entityCheckComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(retryButtonEdit)).BeginInit();
            poRetrieveData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(progressLayoutControl)).BeginInit();
            progressLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ProgressImageList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(progressLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(statusLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkListItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(progressLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stepListItem)).BeginInit();
            poPrecheckPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(checkEntitiesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CheckEntityGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poRepPrecheckButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureRepository)).BeginInit();
            poCompanyDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(poGroupControl2)).BeginInit();
            poGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(poDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poDateImp.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poDateImp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(poImageComboBoxCompanies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutRootItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stepListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(importProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(behaviorManager)).BeginInit();
            SuspendLayout();
            // 
            // MainPanel
            // 
            MainPanel.Controls.Add(statusLayoutControl);
            resources.ApplyResources(MainPanel, "MainPanel");
            // 
            // RootPanel
            // 
            resources.ApplyResources(RootPanel, "RootPanel");
            // 
            // poLayoutControl1
            // 
            statusLayoutControl.Controls.Add(accordionControl1);
            statusLayoutControl.Controls.Add(poWizardControl1);
            resources.ApplyResources(statusLayoutControl, "poLayoutControl1");
            statusLayoutControl.Name = "poLayoutControl1";
            statusLayoutControl.OptionsView.AllowItemSkinning = false;
            statusLayoutControl.Root = layoutControlGroup;
            // 
            // accordionControl1
            // 
            accordionControl1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            accordionControl1.DistanceBetweenRootGroups = 0;
            accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            accordionControlElement1,
            accordionControlElement6,
            accordionControlElement5,
            accordionControlElement2,
            accordionControlElement3,
            accordionControlElement4});
            resources.ApplyResources(accordionControl1, "accordionControl1");
            accordionControl1.Name = "accordionControl1";
            accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            accordionControl1.StyleController = statusLayoutControl;
            accordionControlElement1.ImageOptions.Image = NonResources.square_8;
            accordionControlElement1.Name = "accordionControlElement1";
            accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(accordionControlElement1, "accordionControlElement1");
            accordionControlElement6.Enabled = false;
            accordionControlElement6.ImageOptions.Image = NonResources.square_8;
            accordionControlElement6.Name = "accordionControlElement6";
            accordionControlElement6.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(accordionControlElement6, "accordionControlElement6");
            accordionControlElement5.Enabled = false;
            accordionControlElement5.ImageOptions.Image = NonResources.square_8;
            accordionControlElement5.Name = "accordionControlElement5";
            accordionControlElement5.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(accordionControlElement5, "accordionControlElement5");
            accordionControlElement2.Enabled = false;
            accordionControlElement2.ImageOptions.Image = NonResources.square_8;
            accordionControlElement2.Name = "accordionControlElement2";
            accordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(accordionControlElement2, "accordionControlElement2");
            accordionControlElement3.Enabled = false;
            accordionControlElement3.ImageOptions.Image = NonResources.square_8;
            accordionControlElement3.Name = "accordionControlElement3";
            accordionControlElement3.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(accordionControlElement3, "accordionControlElement3");
            accordionControlElement4.Enabled = false;
            accordionControlElement4.ImageOptions.Image = NonResources.square_8;
            accordionControlElement4.Name = "accordionControlElement4";
            accordionControlElement4.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(accordionControlElement4, "accordionControlElement4");
            // 
            // poWizardControl1
            // 
            poWizardControl1.Controls.Add(poWelcomePage);
            poWizardControl1.Controls.Add(poCommonDtPage);
            poWizardControl1.Controls.Add(poImportPage);
            poWizardControl1.Controls.Add(poEntitiesPage);
            poWizardControl1.Controls.Add(poRetrieveData);
            poWizardControl1.Controls.Add(poPrecheckPage);
            poWizardControl1.Controls.Add(poCompanyDetails);
            resources.ApplyResources(poWizardControl1, "poWizardControl1");
            poWizardControl1.Name = "poWizardControl1";
            poWizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            poWelcomePage,
            poCompanyDetails,
            poPrecheckPage,
            poRetrieveData,
            poCommonDtPage,
            poEntitiesPage,
            poImportPage});
            poWizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            poWizardControl1.SelectedPageChanging += SelectedPageChanging;
            poWizardControl1.CancelClick += HandleFormClosing;
            poWizardControl1.FinishClick += HandleFinish;
            // 
            // poWelcomePage
            // 
            poWelcomePage.Controls.Add(poGroupControl1);
            poWelcomePage.Controls.Add(poChkBoxSkipChecks);
            poWelcomePage.Controls.Add(poLabelControl6);
            poWelcomePage.Controls.Add(poCmbImpMode);
            poWelcomePage.Controls.Add(poLabelControl1);
            poWelcomePage.Name = "poWelcomePage";
            resources.ApplyResources(poWelcomePage, "poWelcomePage");
            poWelcomePage.PageValidating += OnPageValidating;
            poWelcomePage.PageCommit += new System.EventHandler(PageCommit);
            // 
            // poGroupControl1
            // 
            resources.ApplyResources(poGroupControl1, "poGroupControl1");
            poGroupControl1.Controls.Add(poLabelControlDateCap);
            poGroupControl1.Controls.Add(poDateImpCap);
            poGroupControl1.Controls.Add(poSimpleButton1);
            poGroupControl1.Controls.Add(poLabelControl2);
            poGroupControl1.Name = "poGroupControl1";
            // 
            // poLabelControlDateCap
            // 
            resources.ApplyResources(poLabelControlDateCap, "poLabelControlDateCap");
            poLabelControlDateCap.Name = "poLabelControlDateCap";
            // 
            // poDateImpCap
            // 
            resources.ApplyResources(poDateImpCap, "poDateImpCap");
            poDateImpCap.Name = "poDateImpCap";
            poDateImpCap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poDateImpCap.Properties.Buttons")))) });
            poDateImpCap.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poDateImpCap.Properties.CalendarTimeProperties.Buttons")))) });
            // 
            // poSimpleButton1
            // 
            resources.ApplyResources(poSimpleButton1, "poSimpleButton1");
            poSimpleButton1.Name = "poSimpleButton1";
            poSimpleButton1.Click += OnCheckConnectionClick;
            // 
            // poLabelControl2
            // 
            resources.ApplyResources(poLabelControl2, "poLabelControl2");
            poLabelControl2.Name = "poLabelControl2";
            // 
            // poChkBoxSkipChecks
            // 
            resources.ApplyResources(poChkBoxSkipChecks, "poChkBoxSkipChecks");
            poChkBoxSkipChecks.Name = "poChkBoxSkipChecks";
            poChkBoxSkipChecks.Properties.Caption = resources.GetString("poChkBoxSkipChecks.Properties.Caption");
            // 
            // poLabelControl6
            // 
            resources.ApplyResources(poLabelControl6, "poLabelControl6");
            poLabelControl6.Name = "poLabelControl6";
            // 
            // poCmbImpMode
            // 
            resources.ApplyResources(poCmbImpMode, "poCmbImpMode");
            poCmbImpMode.Name = "poCmbImpMode";
            poCmbImpMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poCmbImpMode.Properties.Buttons")))) });
            poCmbImpMode.Properties.UpdateImmediatelyObject = false;
            // 
            // poLabelControl1
            // 
            resources.ApplyResources(poLabelControl1, "poLabelControl1");
            poLabelControl1.Name = "poLabelControl1";
            // 
            // poCommonDtPage
            // 
            poCommonDtPage.Controls.Add(GridCommon);
            poCommonDtPage.Name = "poCommonDtPage";
            resources.ApplyResources(poCommonDtPage, "poCommonDtPage");
            poCommonDtPage.PageCommit += new System.EventHandler(PageCommit);
            // 
            // GridCommon
            // 
            resources.ApplyResources(GridCommon, "GridCommon");
            GridCommon.MainView = GViewCommon;
            GridCommon.Name = "GridCommon";
            GridCommon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { defaultButtonEdit, browseButtonEdit, companyCheckComboBox, reloadButtonEdit, recheckButtonEdit });
            GridCommon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GViewCommon });
            // 
            // GViewCommon
            // 
            GViewCommon.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { commonColumn1, poGridColumn2, commonColumn2, commonColumn3, commonColumn4, commonErrorColumn });
            GViewCommon.GridControl = GridCommon;
            GViewCommon.Name = "GViewCommon";
            GViewCommon.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            GViewCommon.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            GViewCommon.OptionsView.ShowGroupPanel = false;
            // 
            // poGridColumn1
            // 
            resources.ApplyResources(commonColumn1, "poGridColumn1");
            commonColumn1.FieldName = "Description";
            commonColumn1.Name = "poGridColumn1";
            commonColumn1.OptionsColumn.ReadOnly = true;
            // 
            // poGridColumn2
            // 
            resources.ApplyResources(poGridColumn2, "poGridColumn2");
            poGridColumn2.ColumnEdit = browseButtonEdit;
            poGridColumn2.FieldName = "Name";
            poGridColumn2.Name = "poGridColumn2";
            // 
            // poRepCommonDetButton
            // 
            resources.ApplyResources(browseButtonEdit, "poRepCommonDetButton");
            browseButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepCommonDetButton.Buttons"))), resources.GetString("poRepCommonDetButton.Buttons1"), ((int)(resources.GetObject("poRepCommonDetButton.Buttons2"))), ((bool)(resources.GetObject("poRepCommonDetButton.Buttons3"))), ((bool)(resources.GetObject("poRepCommonDetButton.Buttons4"))), ((bool)(resources.GetObject("poRepCommonDetButton.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("poRepCommonDetButton.Buttons6"), resources.GetObject("poRepCommonDetButton.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("poRepCommonDetButton.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("poRepCommonDetButton.Buttons9")))) });
            browseButtonEdit.Name = "poRepCommonDetButton";
            browseButtonEdit.ReadOnly = false;
            browseButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // poGridColumn5
            // 
            resources.ApplyResources(commonColumn2, "poGridColumn5");
            commonColumn2.FieldName = "RowCount";
            commonColumn2.Name = "poGridColumn5";
            commonColumn2.OptionsColumn.ReadOnly = true;
            // 
            // poGridColumn6
            // 
            resources.ApplyResources(commonColumn3, "poGridColumn6");
            commonColumn3.FieldName = "MappedCount";
            commonColumn3.Name = "poGridColumn6";
            commonColumn3.OptionsColumn.ReadOnly = true;
            // 
            // poGridColumn12
            // 
            resources.ApplyResources(commonColumn4, "poGridColumn12");
            commonColumn4.ColumnEdit = companyCheckComboBox;
            commonColumn4.FieldName = "KeepSourceCode";
            commonColumn4.Name = "poGridColumn12";
            // 
            // poRepAutoCode
            // 
            resources.ApplyResources(companyCheckComboBox, "poRepAutoCode");
            companyCheckComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepAutoCode.Buttons")))) });
            companyCheckComboBox.Name = "poRepAutoCode";
            // 
            // poGridColumnReCheck
            // 
            commonErrorColumn.ColumnEdit = reloadButtonEdit;
            resources.ApplyResources(commonErrorColumn, "poGridColumnReCheck");
            commonErrorColumn.Name = "poGridColumnReCheck";
            // 
            // poRepButtonReCheck
            // 
            resources.ApplyResources(reloadButtonEdit, "poRepButtonReCheck");
            reloadButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepButtonReCheck.Buttons"))), resources.GetString("poRepButtonReCheck.Buttons1"), ((int)(resources.GetObject("poRepButtonReCheck.Buttons2"))), ((bool)(resources.GetObject("poRepButtonReCheck.Buttons3"))), ((bool)(resources.GetObject("poRepButtonReCheck.Buttons4"))), ((bool)(resources.GetObject("poRepButtonReCheck.Buttons5"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("poRepButtonReCheck.Buttons6"), resources.GetObject("poRepButtonReCheck.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("poRepButtonReCheck.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("poRepButtonReCheck.Buttons9")))) });
            reloadButtonEdit.Name = "poRepButtonReCheck";
            reloadButtonEdit.ReadOnly = false;
            reloadButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(defaultButtonEdit, "repositoryItemButtonEdit1");
            defaultButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            defaultButtonEdit.Name = "repositoryItemButtonEdit1";
            // 
            // poRepositoryButtonEdit2
            // 
            resources.ApplyResources(recheckButtonEdit, "poRepositoryButtonEdit2");
            recheckButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            recheckButtonEdit.Name = "poRepositoryButtonEdit2";
            recheckButtonEdit.ReadOnly = false;
            // 
            // poImportPage
            // 
            poImportPage.Controls.Add(appImportGrid);
            poImportPage.Name = "poImportPage";
            resources.ApplyResources(poImportPage, "poImportPage");
            poImportPage.PageCommit += new System.EventHandler(PageCommit);
            // 
            // GridImport
            // 
            resources.ApplyResources(appImportGrid, "GridImport");
            appImportGrid.MainView = appImportView;
            appImportGrid.Name = "GridImport";
            appImportGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { executeButtonEdit });
            appImportGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { appImportView });
            // 
            // GViewImport
            // 
            appImportView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { appImportColumn1, appImportColumn2, appImportColumn4 });
            appImportView.GridControl = appImportGrid;
            appImportView.Name = "GViewImport";
            appImportView.OptionsView.ShowGroupPanel = false;
            // 
            // poGridColumn8
            // 
            resources.ApplyResources(appImportColumn1, "poGridColumn8");
            appImportColumn1.FieldName = "Description";
            appImportColumn1.Name = "poGridColumn8";
            appImportColumn1.OptionsColumn.ReadOnly = true;
            // 
            // poGridColumn9
            // 
            resources.ApplyResources(appImportColumn2, "poGridColumn9");
            appImportColumn2.ColumnEdit = executeButtonEdit;
            appImportColumn2.FieldName = "ID";
            appImportColumn2.Name = "poGridColumn9";
            // 
            // poRepImportEdit
            // 
            resources.ApplyResources(executeButtonEdit, "poRepImportEdit");
            executeButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepImportEdit.Buttons"))), resources.GetString("poRepImportEdit.Buttons1"), ((int)(resources.GetObject("poRepImportEdit.Buttons2"))), ((bool)(resources.GetObject("poRepImportEdit.Buttons3"))), ((bool)(resources.GetObject("poRepImportEdit.Buttons4"))), ((bool)(resources.GetObject("poRepImportEdit.Buttons5"))), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("poRepImportEdit.Buttons6"), resources.GetObject("poRepImportEdit.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("poRepImportEdit.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("poRepImportEdit.Buttons9")))) });
            executeButtonEdit.Name = "poRepImportEdit";
            executeButtonEdit.ReadOnly = false;
            executeButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // poGridColumn11
            // 
            resources.ApplyResources(appImportColumn4, "poGridColumn11");
            appImportColumn4.FieldName = "ExecOrder";
            appImportColumn4.Name = "poGridColumn11";
            appImportColumn4.OptionsColumn.ReadOnly = true;
            // 
            // poEntitiesPage
            // 
            poEntitiesPage.Controls.Add(masterEntitiesGrid);
            poEntitiesPage.Name = "poEntitiesPage";
            resources.ApplyResources(poEntitiesPage, "poEntitiesPage");
            poEntitiesPage.PageCommit += new System.EventHandler(PageCommit);
            // 
            // GridMaster
            // 
            resources.ApplyResources(masterEntitiesGrid, "GridMaster");
            masterEntitiesGrid.MainView = MasterGridView;
            masterEntitiesGrid.Name = "GridMaster";
            masterEntitiesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { masterButtonEdit, entityCheckComboBox, retryButtonEdit });
            masterEntitiesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { MasterGridView });
            // 
            // GViewMaster
            // 
            MasterGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { masterColumn1, masterColumn2, checkNameColumn, checkResultColumn, checkStatusColumn });
            MasterGridView.GridControl = masterEntitiesGrid;
            MasterGridView.Name = "GViewMaster";
            MasterGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            MasterGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            MasterGridView.OptionsView.ShowGroupPanel = false;
            // 
            // poGridColumn3
            // 
            resources.ApplyResources(masterColumn1, "poGridColumn3");
            masterColumn1.FieldName = "Description";
            masterColumn1.Name = "poGridColumn3";
            masterColumn1.OptionsColumn.ReadOnly = true;
            // 
            // poGridColumn4
            // 
            resources.ApplyResources(masterColumn2, "poGridColumn4");
            masterColumn2.ColumnEdit = masterButtonEdit;
            masterColumn2.FieldName = "Name";
            masterColumn2.Name = "poGridColumn4";
            // 
            // poRepMasterDetButton
            // 
            resources.ApplyResources(masterButtonEdit, "poRepMasterDetButton");
            masterButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepMasterDetButton.Buttons"))), resources.GetString("poRepMasterDetButton.Buttons1"), ((int)(resources.GetObject("poRepMasterDetButton.Buttons2"))), ((bool)(resources.GetObject("poRepMasterDetButton.Buttons3"))), ((bool)(resources.GetObject("poRepMasterDetButton.Buttons4"))), ((bool)(resources.GetObject("poRepMasterDetButton.Buttons5"))), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("poRepMasterDetButton.Buttons6"), resources.GetObject("poRepMasterDetButton.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("poRepMasterDetButton.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("poRepMasterDetButton.Buttons9")))) });
            masterButtonEdit.Name = "poRepMasterDetButton";
            masterButtonEdit.ReadOnly = false;
            masterButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // poGridColumn7
            // 
            resources.ApplyResources(checkNameColumn, "poGridColumn7");
            checkNameColumn.FieldName = "RowCount";
            checkNameColumn.Name = "poGridColumn7";
            // 
            // poGridColumn14
            // 
            resources.ApplyResources(checkResultColumn, "poGridColumn14");
            checkResultColumn.ColumnEdit = entityCheckComboBox;
            checkResultColumn.FieldName = "KeepSourceCode";
            checkResultColumn.Name = "poGridColumn14";
            // 
            // poRepMasterCode
            // 
            resources.ApplyResources(entityCheckComboBox, "poRepMasterCode");
            entityCheckComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepMasterCode.Buttons")))) });
            entityCheckComboBox.Name = "poRepMasterCode";
            // 
            // poGridColumn19
            // 
            checkStatusColumn.ColumnEdit = retryButtonEdit;
            resources.ApplyResources(checkStatusColumn, "poGridColumn19");
            checkStatusColumn.Name = "poGridColumn19";
            // 
            // poRepButtonMasterReCheck
            // 
            resources.ApplyResources(retryButtonEdit, "poRepButtonMasterReCheck");
            retryButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepButtonMasterReCheck.Buttons"))), resources.GetString("poRepButtonMasterReCheck.Buttons1"), ((int)(resources.GetObject("poRepButtonMasterReCheck.Buttons2"))), ((bool)(resources.GetObject("poRepButtonMasterReCheck.Buttons3"))), ((bool)(resources.GetObject("poRepButtonMasterReCheck.Buttons4"))), ((bool)(resources.GetObject("poRepButtonMasterReCheck.Buttons5"))), editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, resources.GetString("poRepButtonMasterReCheck.Buttons6"), resources.GetObject("poRepButtonMasterReCheck.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("poRepButtonMasterReCheck.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("poRepButtonMasterReCheck.Buttons9")))) });
            retryButtonEdit.Name = "poRepButtonMasterReCheck";
            retryButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // poRetrieveData
            // 
            poRetrieveData.Controls.Add(progressLayoutControl);
            poRetrieveData.Name = "poRetrieveData";
            resources.ApplyResources(poRetrieveData, "poRetrieveData");
            // 
            // poLayoutControl2
            // 
            progressLayoutControl.Controls.Add(ProgressImageList);
            progressLayoutControl.Controls.Add(checkProgressBar);
            progressLayoutControl.Controls.Add(statusLabel);
            progressLayoutControl.Controls.Add(progressLabel);
            resources.ApplyResources(progressLayoutControl, "poLayoutControl2");
            progressLayoutControl.Name = "poLayoutControl2";
            progressLayoutControl.Root = progressLayoutGroup;
            // 
            // ctrlProgressList
            // 
            ProgressImageList.Appearance.Options.UseTextOptions = true;
            ProgressImageList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            ProgressImageList.Cursor = Cursors.Default;
            ProgressImageList.ImageList = imageCollection1;
            ProgressImageList.ItemAutoHeight = true;
            resources.ApplyResources(ProgressImageList, "ctrlProgressList");
            ProgressImageList.Name = "ctrlProgressList";
            ProgressImageList.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            ProgressImageList.StyleController = progressLayoutControl;
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            imageCollection1.Images.SetKeyName(0, "information.png");
            imageCollection1.Images.SetKeyName(1, "warning.png");
            imageCollection1.Images.SetKeyName(2, "error.png");
            // 
            // ctrlProgressBar
            // 
            resources.ApplyResources(checkProgressBar, "ctrlProgressBar");
            checkProgressBar.Name = "ctrlProgressBar";
            checkProgressBar.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("ctrlProgressBar.Properties.Appearance.Font");
            checkProgressBar.StyleController = progressLayoutControl;
            // 
            // poLabelControl4
            // 
            statusLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("poLabelControl4.Appearance.Font");
            statusLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(statusLabel, "poLabelControl4");
            statusLabel.Name = "poLabelControl4";
            statusLabel.StyleController = progressLayoutControl;
            // 
            // poLabelControl3
            // 
            progressLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("poLabelControl3.Appearance.Font");
            progressLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(progressLabel, "poLabelControl3");
            progressLabel.Name = "poLabelControl3";
            progressLabel.StyleController = progressLayoutControl;
            // 
            // layoutControlGroup2
            // 
            progressLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            progressLayoutGroup.GroupBordersVisible = false;
            progressLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { statusLabelItem, checkListItem, progressLabelItem, stepListItem });
            progressLayoutGroup.Name = "layoutControlGroup2";
            progressLayoutGroup.Size = new System.Drawing.Size(622, 389);
            progressLayoutGroup.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            statusLabelItem.Control = statusLabel;
            resources.ApplyResources(statusLabelItem, "layoutControlItem3");
            statusLabelItem.Location = new System.Drawing.Point(0, 0);
            statusLabelItem.Name = "layoutControlItem3";
            statusLabelItem.Size = new System.Drawing.Size(602, 17);
            statusLabelItem.TextSize = new System.Drawing.Size(0, 0);
            statusLabelItem.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            checkListItem.Control = ProgressImageList;
            checkListItem.Location = new System.Drawing.Point(0, 17);
            checkListItem.Name = "layoutControlItem6";
            checkListItem.Size = new System.Drawing.Size(602, 313);
            checkListItem.TextSize = new System.Drawing.Size(0, 0);
            checkListItem.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            progressLabelItem.Control = progressLabel;
            resources.ApplyResources(progressLabelItem, "layoutControlItem4");
            progressLabelItem.Location = new System.Drawing.Point(0, 330);
            progressLabelItem.Name = "layoutControlItem4";
            progressLabelItem.Size = new System.Drawing.Size(602, 17);
            progressLabelItem.TextSize = new System.Drawing.Size(0, 0);
            progressLabelItem.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            stepListItem.Control = checkProgressBar;
            stepListItem.Location = new System.Drawing.Point(0, 347);
            stepListItem.Name = "layoutControlItem5";
            stepListItem.Size = new System.Drawing.Size(602, 22);
            stepListItem.TextSize = new System.Drawing.Size(0, 0);
            stepListItem.TextVisible = false;
            // 
            // poPrecheckPage
            // 
            poPrecheckPage.Controls.Add(checkEntitiesGrid);
            poPrecheckPage.Name = "poPrecheckPage";
            resources.ApplyResources(poPrecheckPage, "poPrecheckPage");
            poPrecheckPage.PageCommit += new System.EventHandler(PageCommit);
            // 
            // GridPrecheck
            // 
            resources.ApplyResources(checkEntitiesGrid, "GridPrecheck");
            checkEntitiesGrid.MainView = CheckEntityGrid;
            checkEntitiesGrid.Name = "GridPrecheck";
            checkEntitiesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { poRepPrecheckButtonEdit, pictureRepository });
            checkEntitiesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { CheckEntityGrid });
            // 
            // GViewPrecheck
            // 
            CheckEntityGrid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { checkColumn1, checkColumn2, checkColumn3, checkColumn4 });
            CheckEntityGrid.GridControl = checkEntitiesGrid;
            CheckEntityGrid.Name = "GViewPrecheck";
            CheckEntityGrid.OptionsView.ShowGroupPanel = false;
            // 
            // poGridColumn15
            // 
            resources.ApplyResources(checkColumn1, "poGridColumn15");
            checkColumn1.FieldName = "Properties.EntityErrorMessage";
            checkColumn1.Name = "poGridColumn15";
            checkColumn1.OptionsColumn.AllowEdit = false;
            // 
            // poGridColumn16
            // 
            resources.ApplyResources(checkColumn2, "poGridColumn16");
            checkColumn2.ColumnEdit = poRepPrecheckButtonEdit;
            checkColumn2.Name = "poGridColumn16";
            // 
            // poRepPrecheckButtonEdit
            // 
            resources.ApplyResources(poRepPrecheckButtonEdit, "poRepPrecheckButtonEdit");
            poRepPrecheckButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poRepPrecheckButtonEdit.Buttons"))), resources.GetString("poRepPrecheckButtonEdit.Buttons1"), ((int)(resources.GetObject("poRepPrecheckButtonEdit.Buttons2"))), ((bool)(resources.GetObject("poRepPrecheckButtonEdit.Buttons3"))), ((bool)(resources.GetObject("poRepPrecheckButtonEdit.Buttons4"))), ((bool)(resources.GetObject("poRepPrecheckButtonEdit.Buttons5"))), editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, resources.GetString("poRepPrecheckButtonEdit.Buttons6"), resources.GetObject("poRepPrecheckButtonEdit.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("poRepPrecheckButtonEdit.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("poRepPrecheckButtonEdit.Buttons9")))) });
            poRepPrecheckButtonEdit.Name = "poRepPrecheckButtonEdit";
            poRepPrecheckButtonEdit.ReadOnly = false;
            poRepPrecheckButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // poGridColumn17
            // 
            resources.ApplyResources(checkColumn3, "poGridColumn17");
            checkColumn3.ColumnEdit = pictureRepository;
            checkColumn3.FieldName = "Image";
            checkColumn3.Name = "poGridColumn17";
            checkColumn3.OptionsColumn.AllowEdit = false;
            checkColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // poRepPictEdit
            // 
            pictureRepository.Name = "poRepPictEdit";
            // 
            // poGridColumn18
            // 
            resources.ApplyResources(checkColumn4, "poGridColumn18");
            checkColumn4.FieldName = "Properties.RowCount";
            checkColumn4.Name = "poGridColumn18";
            checkColumn4.OptionsColumn.AllowEdit = false;
            // 
            // poCompanyDetails
            // 
            poCompanyDetails.Controls.Add(poGroupControl2);
            poCompanyDetails.Name = "poCompanyDetails";
            resources.ApplyResources(poCompanyDetails, "poCompanyDetails");
            poCompanyDetails.PageValidating += OnPageValidating;
            poCompanyDetails.PageCommit += new System.EventHandler(PageCommit);
            // 
            // poGroupControl2
            // 
            resources.ApplyResources(poGroupControl2, "poGroupControl2");
            poGroupControl2.Controls.Add(poLabelDateMessage);
            poGroupControl2.Controls.Add(poDateFrom);
            poGroupControl2.Controls.Add(poDateImp);
            poGroupControl2.Controls.Add(poLabelControl7);
            poGroupControl2.Controls.Add(poLabelControlFromDate);
            poGroupControl2.Controls.Add(poLabelControlCompanies);
            poGroupControl2.Controls.Add(poImageComboBoxCompanies);
            poGroupControl2.Name = "poGroupControl2";
            // 
            // poLabelDateMessage
            // 
            resources.ApplyResources(poLabelDateMessage, "poLabelDateMessage");
            poLabelDateMessage.Name = "poLabelDateMessage";
            // 
            // poDateFrom
            // 
            resources.ApplyResources(poDateFrom, "poDateFrom");
            poDateFrom.Name = "poDateFrom";
            poDateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poDateFrom.Properties.Buttons")))) });
            poDateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poDateFrom.Properties.CalendarTimeProperties.Buttons")))) });
            // 
            // poDateImp
            // 
            resources.ApplyResources(poDateImp, "poDateImp");
            poDateImp.Name = "poDateImp";
            poDateImp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poDateImp.Properties.Buttons")))) });
            poDateImp.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poDateImp.Properties.CalendarTimeProperties.Buttons")))) });
            // 
            // poLabelControl7
            // 
            resources.ApplyResources(poLabelControl7, "poLabelControl7");
            poLabelControl7.Name = "poLabelControl7";
            // 
            // poLabelControlFromDate
            // 
            resources.ApplyResources(poLabelControlFromDate, "poLabelControlFromDate");
            poLabelControlFromDate.Name = "poLabelControlFromDate";
            // 
            // poLabelControlCompanies
            // 
            resources.ApplyResources(poLabelControlCompanies, "poLabelControlCompanies");
            poLabelControlCompanies.Name = "poLabelControlCompanies";
            // 
            // poImageComboBoxCompanies
            // 
            resources.ApplyResources(poImageComboBoxCompanies, "poImageComboBoxCompanies");
            poImageComboBoxCompanies.Name = "poImageComboBoxCompanies";
            poImageComboBoxCompanies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poImageComboBoxCompanies.Properties.Buttons")))) });
            poImageComboBoxCompanies.Properties.UpdateImmediatelyObject = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup.GroupBordersVisible = false;
            layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutRootItem, layoutControlItem2 });
            layoutControlGroup.Name = "layoutControlGroup1";
            layoutControlGroup.Size = new System.Drawing.Size(889, 580);
            layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutRootItem.Control = poWizardControl1;
            layoutRootItem.Location = new System.Drawing.Point(183, 0);
            layoutRootItem.Name = "layoutControlItem1";
            layoutRootItem.Size = new System.Drawing.Size(686, 560);
            layoutRootItem.TextSize = new System.Drawing.Size(0, 0);
            layoutRootItem.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = accordionControl1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(183, 560);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // poImageListBoxControl1
            // 
            stepListBox.ImageList = imageCollection1;
            stepListBox.ItemAutoHeight = true;
            resources.ApplyResources(stepListBox, "poImageListBoxControl1");
            stepListBox.Name = "poImageListBoxControl1";
            stepListBox.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
            // 
            // poProgressBarControl1
            // 
            resources.ApplyResources(importProgressBar, "poProgressBarControl1");
            importProgressBar.Name = "poProgressBarControl1";
            // 
            // poGridColumn10
            // 
            appImportColumn3.Name = "poGridColumn10";
            resources.ApplyResources(appImportColumn3, "poGridColumn10");
            // 
            // poGridColumn13
            // 
            resources.ApplyResources(executeColumn, "poGridColumn13");
            executeColumn.Name = "poGridColumn13";
            // 
            // splashManager
            // 
            splashManager.ClosingDelay = 500;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("sedfConnectivityF.IconOptions.Icon");
            Name = "sedfConnectivityF";
            ((System.ComponentModel.ISupportInitialize)(MainPanel)).EndInit();
            MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(RootPanel)).EndInit();
            RootPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(statusLayoutControl)).EndInit();
            statusLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poWizardControl1)).EndInit();
            poWizardControl1.ResumeLayout(false);
            poWelcomePage.ResumeLayout(false);
            poWelcomePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(poGroupControl1)).EndInit();
            poGroupControl1.ResumeLayout(false);
            poGroupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(poDateImpCap.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poDateImpCap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poChkBoxSkipChecks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poCmbImpMode.Properties)).EndInit();
            poCommonDtPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GridCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(GViewCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(browseButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(companyCheckComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(reloadButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(defaultButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(recheckButtonEdit)).EndInit();
            poImportPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(appImportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(appImportView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(executeButtonEdit)).EndInit();
            poEntitiesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(masterEntitiesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MasterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(masterButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(entityCheckComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(retryButtonEdit)).EndInit();
            poRetrieveData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(progressLayoutControl)).EndInit();
            progressLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(ProgressImageList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(progressLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(statusLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkListItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(progressLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stepListItem)).EndInit();
            poPrecheckPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(checkEntitiesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CheckEntityGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poRepPrecheckButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureRepository)).EndInit();
            poCompanyDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(poGroupControl2)).EndInit();
            poGroupControl2.ResumeLayout(false);
            poGroupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(poDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poDateImp.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poDateImp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(poImageComboBoxCompanies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutRootItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stepListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(importProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(behaviorManager)).EndInit();
            ResumeLayout(false);
        }
    }
}
