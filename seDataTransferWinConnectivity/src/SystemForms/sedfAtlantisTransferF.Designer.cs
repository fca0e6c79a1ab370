using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using Poseidon.Win.Controls.Dev;
using seDataTransfer.Obj.Connectivity.Atlantis;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    public partial class sedfAtlantisTransferF : sedfConnectivityF
    {
        public sedfAtlantisTransferF()
        {
            InitializeComponent();
            TransferSetup.SystemType = sedfSystemType.Atlantis;
            accordionControlElement1.Text = seResources.sSQLConnection;
        }

        protected override void Init()
        {
            base.Init();

            SuccessConnectionMsg = seResources.sMsg00008;
            if (poSys.RunTime)
            {
                poLabelDateMessage.Text = string.Format(poLabelDateMessage.Text, AppContext.GetService<heSystemParams>().CurrentCompanyName);
            }            
            poLabelControl2.Text = seResources.sServerName;
            poLabel6.Text = seResources.sDataBase;
            poLabel7.Text = seResources.sAuthentication;            
            poLabel8.Text = seResources.sUserName;
            poLabel9.Text = seResources.sPassword;
            poButton.Text = seResources.sPopulateDatabases;
            poButton.Image = poSysUI.ResizeBitmapCache("Reload_PKA040305",
                                                poEpsilonResources.Reload_PKA040305, 16, 16);

            // Load AuthenticationType
            poCmbAuth.Properties.Items.Clear();
            poCmbAuth.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(seResources.sWindowsAuthentication, AuthenticationType.windows, -1));
            poCmbAuth.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(seResources.sSQLServerAuthentication, AuthenticationType.sqlServer, -1));
            poCmbAuth.EditValue = AuthenticationType.windows;
            poTxtUserName.Enabled = false;
            poTxtPassword.Enabled = false;

            poCmbAuth.EditValueChanged += new EventHandler(poCmbAuth_EditValueChanged);
            poTxtServerName.EditValueChanged += new EventHandler(poTxtServerName_EditValueChanged);
            poButton.Click += new EventHandler(poButton_Click);
            poCmbDb.Enter += new EventHandler(poImageComboBoxDb_Enter);
            poCmbDb.EditValueChanged += new EventHandler(poImageComboBoxDb_SelectedIndexChanged);
            poTxtServerName.EditValueChanged += new EventHandler(poTxtServerName_EditValueChanged1);

            poTxtUserName.EditValueChanged += new EventHandler(poTxtUserName_EditValueChanged);
            poTxtPassword.EditValueChanged += new EventHandler(poTxtPassword_EditValueChanged);
            poCmbAuth.EditValueChanged += new EventHandler(poCmbAuth_EditValueChanged1);
            poCmbDb.EditValueChanged += new EventHandler(poCmbDb_EditValueChanged);

            poDateFrom.EditValueChanged += new EventHandler(poDateFrom_EditValueChanged);
            poDateImp.EditValueChanged += new EventHandler(poDateImp_EditValueChanged);

            poImageComboBoxCompanies.EditValueChanged += poImageComboBoxCompanies_EditValueChanged;

            poImageComboBoxCompanies.Properties.SmallImages = imageCollection1;
        }

        protected override bool ResolveMigrationProcessBase()
        {
            bool Res = base.ResolveMigrationProcessBase();
            if (Res)
            {
                if (ResumeProcess)
                {
                    poCmbAuth.EditValue = TransferSetup.Auth;
                    poTxtServerName.EditValue = TransferSetup.DataSource;
                    poTxtUserName.EditValue = TransferSetup.UserID;
                    poTxtPassword.EditValue = TransferSetup.Password;

                    doDatabase();

                    poCmbDb.EditValue = TransferSetup.DataBase;
                    MoveToStep();
                }
            }
            return Res;
        }

        protected override poActionLogger CheckConnection()
        {
            var _poActionLogger = new poActionLogger();

            if (poTxtServerName.EditValue.IsNull())
            {
                _poActionLogger.AddError(seResources.sMsg00007, null);
                return _poActionLogger;
            }

            if (poCmbDb.EditValue.IsNull())
            {
                _poActionLogger.AddError(seResources.sMsg00009, null);
                return _poActionLogger;
            }

            sedfAtlantisOptions options = new sedfAtlantisOptions();
            options.SystemSetup.DataSource = poTxtServerName.Text;
            options.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            options.SystemSetup.UserID = poTxtUserName.Text;
            options.SystemSetup.Password = poTxtPassword.Text;
            options.SystemSetup.DataBase = poCmbDb.EditValue.ToString();
            options.SystemSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);

            _poActionLogger.Merge(options.CheckConnection());
            if (_poActionLogger.HasErrors())
            {
                return _poActionLogger;
            }

            if (!options.ExistsInDB("COMPANY"))
            {
                poImageComboBoxCompanies.Properties.Items.Clear();
                _poActionLogger.AddError(seResources.sInvalidAtlantisDatabase, null);
            }

            return _poActionLogger;
        }

        protected override void UpdateSystemSetup()
        {
            base.UpdateSystemSetup();
            TransferSetup.DataSource = poTxtServerName.EditValue.ConvertToStringOrNull();
            TransferSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            TransferSetup.UserID = poTxtUserName.EditValue.ConvertToStringOrNull();
            TransferSetup.Password = poTxtPassword.EditValue.ConvertToStringOrNull();
            TransferSetup.DataBase = poCmbDb.EditValue.ConvertToStringOrNull();
            TransferSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(sedfAtlantisTransferF));
            poLabel7 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poLabel8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poLabel9 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poTxtPassword = new Poseidon.Win.Controls.Dev.poTextEdit();
            poTxtUserName = new Poseidon.Win.Controls.Dev.poTextEdit();
            poCmbAuth = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            poTxtServerName = new Poseidon.Win.Controls.Dev.poTextEdit();
            poLabel6 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poButton = new Poseidon.Win.Controls.Dev.poSimpleButton();
            poCmbDb = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            ctrlCmdTimeout = new Poseidon.Win.Controls.Dev.poSpinEdit();
            poLabel5 = new Poseidon.Win.Controls.Dev.poLabelControl();
            poLabelControl8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poWelcomePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poWizardControl1)).BeginInit();
            this.poWizardControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbImpMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poGroupControl1)).BeginInit();
            this.poGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poGroupControl2)).BeginInit();
            this.poGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poImageComboBoxCompanies.Properties)).BeginInit();
            this.poCompanyDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poChkBoxSkipChecks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImpCap.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImpCap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poRepPrecheckButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootPanel)).BeginInit();
            this.RootPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCmdTimeout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // poWelcomePage
            // 
            this.poWelcomePage.Text = "Connecting to Atlantis";
            // 
            // poWizardControl1
            // 
            this.poWizardControl1.Text = "Import From Atlantis";
            this.poWizardControl1.Controls.SetChildIndex(this.poPrecheckPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poRetrieveData, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poEntitiesPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poImportPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poCommonDtPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poCompanyDetails, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poWelcomePage, 0);
            // 
            // poLabelControl1
            // 
            this.poLabelControl1.Size = new System.Drawing.Size(604, 65);
            this.poLabelControl1.Text = resources.GetString("poLabelControl1.Text");
            // 
            // poLabelControl6
            // 
            this.poLabelControl6.Location = new System.Drawing.Point(328, 244);
            // 
            // poCmbImpMode
            // 
            this.poCmbImpMode.Location = new System.Drawing.Point(442, 241);
            // 
            // poGroupControl1
            // 
            this.poGroupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.poGroupControl1.Controls.Add(this.poTxtServerName);
            this.poGroupControl1.Controls.Add(this.poCmbAuth);
            this.poGroupControl1.Controls.Add(this.poTxtUserName);
            this.poGroupControl1.Controls.Add(this.poTxtPassword);
            this.poGroupControl1.Controls.Add(this.ctrlCmdTimeout);
            this.poGroupControl1.Controls.Add(this.poCmbDb);
            this.poGroupControl1.Controls.Add(this.poLabel5);
            this.poGroupControl1.Controls.Add(this.poLabel7);
            this.poGroupControl1.Controls.Add(this.poButton);
            this.poGroupControl1.Controls.Add(this.poLabel8);
            this.poGroupControl1.Controls.Add(this.poLabel9);
            this.poGroupControl1.Controls.Add(this.poLabel6);
            this.poGroupControl1.Location = new System.Drawing.Point(4, 75);
            this.poGroupControl1.Size = new System.Drawing.Size(615, 140);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControlDateCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poDateImpCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poSimpleButton1, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl2, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel6, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel9, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel8, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poButton, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel7, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel5, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poCmbDb, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.ctrlCmdTimeout, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtPassword, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtUserName, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poCmbAuth, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtServerName, 0);
            // 
            // poLabelControl2
            // 
            this.poLabelControl2.Location = new System.Drawing.Point(5, 11);
            // 
            // poSimpleButton1
            // 
            this.poSimpleButton1.Location = new System.Drawing.Point(379, 103);
            this.poSimpleButton1.Visible = false;
            // 
            // poGroupControl2
            // 
            this.poGroupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.poGroupControl2.Controls.Add(this.poLabelControl8);
            this.poGroupControl2.Location = new System.Drawing.Point(4, 3);
            this.poGroupControl2.Size = new System.Drawing.Size(615, 162);
            this.poGroupControl2.Controls.SetChildIndex(this.poImageComboBoxCompanies, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poLabelControlCompanies, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poLabelControlFromDate, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poLabelControl7, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poDateImp, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poDateFrom, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poLabelDateMessage, 0);
            this.poGroupControl2.Controls.SetChildIndex(this.poLabelControl8, 0);
            // 
            // poLabelDateMessage
            // 
            this.poLabelDateMessage.Location = new System.Drawing.Point(6, 11);
            this.poLabelDateMessage.Size = new System.Drawing.Size(318, 13);
            this.poLabelDateMessage.Text = "Please select the Atlantis company you want to migrate into \"{0}\":\r\n";
            // 
            // poDateFrom
            // 
            this.poDateFrom.EditValue = null;
            this.poDateFrom.Location = new System.Drawing.Point(91, 95);
            this.poDateFrom.Size = new System.Drawing.Size(130, 20);
            // 
            // poDateImp
            // 
            this.poDateImp.EditValue = null;
            this.poDateImp.Location = new System.Drawing.Point(91, 117);
            this.poDateImp.Size = new System.Drawing.Size(130, 20);
            // 
            // poLabelControl7
            // 
            this.poLabelControl7.Location = new System.Drawing.Point(5, 120);
            // 
            // poLabelControlFromDate
            // 
            this.poLabelControlFromDate.Location = new System.Drawing.Point(5, 98);
            // 
            // poLabelControlCompanies
            // 
            this.poLabelControlCompanies.Location = new System.Drawing.Point(5, 38);
            this.poLabelControlCompanies.Size = new System.Drawing.Size(49, 13);
            this.poLabelControlCompanies.Text = "Company:";
            // 
            // poImageComboBoxCompanies
            // 
            this.poImageComboBoxCompanies.Location = new System.Drawing.Point(91, 35);
            this.poImageComboBoxCompanies.Size = new System.Drawing.Size(330, 20);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "information.png");
            this.imageCollection1.Images.SetKeyName(1, "warning.png");
            this.imageCollection1.Images.SetKeyName(2, "error.png");
            // 
            // poChkBoxSkipChecks
            // 
            this.poChkBoxSkipChecks.Location = new System.Drawing.Point(4, 241);
            // 
            // poDateImpCap
            // 
            this.poDateImpCap.EditValue = null;
            this.poDateImpCap.Location = new System.Drawing.Point(459, 25);
            this.poDateImpCap.Visible = false;
            // 
            // poLabelControlDateCap
            // 
            this.poLabelControlDateCap.Location = new System.Drawing.Point(414, 28);
            this.poLabelControlDateCap.Visible = false;
            // 
            // poLabel9
            // 
            this.poLabel9.Location = new System.Drawing.Point(5, 74);
            this.poLabel9.Name = "poLabel9";
            this.poLabel9.Size = new System.Drawing.Size(50, 13);
            this.poLabel9.TabIndex = 21;
            this.poLabel9.Text = "Password:";
            // 
            // poLabel8
            // 
            this.poLabel8.Location = new System.Drawing.Point(5, 53);
            this.poLabel8.Name = "poLabel8";
            this.poLabel8.Size = new System.Drawing.Size(56, 13);
            this.poLabel8.TabIndex = 22;
            this.poLabel8.Text = "User Name:";
            // 
            // poLabel7
            // 
            this.poLabel7.Location = new System.Drawing.Point(5, 32);
            this.poLabel7.Name = "poLabel7";
            this.poLabel7.Size = new System.Drawing.Size(74, 13);
            this.poLabel7.TabIndex = 23;
            this.poLabel7.Text = "Authentication:";
            // 
            // poTxtPassword
            // 
            this.poTxtPassword.Location = new System.Drawing.Point(137, 71);
            this.poTxtPassword.Name = "poTxtPassword";
            this.poTxtPassword.Properties.PasswordChar = '*';
            this.poTxtPassword.Size = new System.Drawing.Size(178, 20);
            this.poTxtPassword.TabIndex = 27;
            // 
            // poTxtUserName
            // 
            this.poTxtUserName.Location = new System.Drawing.Point(137, 50);
            this.poTxtUserName.Name = "poTxtUserName";
            this.poTxtUserName.Size = new System.Drawing.Size(178, 20);
            this.poTxtUserName.TabIndex = 26;
            // 
            // poCmbAuth
            // 
            this.poCmbAuth.Location = new System.Drawing.Point(137, 30);
            this.poCmbAuth.Name = "poCmbAuth";
            this.poCmbAuth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.poCmbAuth.Properties.UpdateImmediatelyObject = false;
            this.poCmbAuth.Size = new System.Drawing.Size(178, 20);
            this.poCmbAuth.TabIndex = 25;
            // 
            // poTxtServerName
            // 
            this.poTxtServerName.Location = new System.Drawing.Point(137, 8);
            this.poTxtServerName.Name = "poTxtServerName";
            this.poTxtServerName.Size = new System.Drawing.Size(178, 20);
            this.poTxtServerName.TabIndex = 24;
            // 
            // poLabel6
            // 
            this.poLabel6.Location = new System.Drawing.Point(5, 95);
            this.poLabel6.Name = "poLabel6";
            this.poLabel6.Size = new System.Drawing.Size(50, 13);
            this.poLabel6.TabIndex = 28;
            this.poLabel6.Text = "Database:";
            // 
            // poButton
            // 
            this.poButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.poButton.Location = new System.Drawing.Point(321, 93);
            this.poButton.Name = "poButton";
            this.poButton.Size = new System.Drawing.Size(20, 18);
            this.poButton.TabIndex = 29;
            this.poButton.ToolTip = "Refresh Database List";
            this.poButton.Visible = false;
            // 
            // poCmbDb
            // 
            this.poCmbDb.Location = new System.Drawing.Point(137, 92);
            this.poCmbDb.Name = "poCmbDb";
            this.poCmbDb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.poCmbDb.Properties.UpdateImmediatelyObject = false;
            this.poCmbDb.Size = new System.Drawing.Size(178, 20);
            this.poCmbDb.TabIndex = 30;
            // 
            // ctrlCmdTimeout
            // 
            this.ctrlCmdTimeout.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ctrlCmdTimeout.Location = new System.Drawing.Point(137, 113);
            this.ctrlCmdTimeout.Name = "ctrlCmdTimeout";
            this.ctrlCmdTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ctrlCmdTimeout.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.ctrlCmdTimeout.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ctrlCmdTimeout.Size = new System.Drawing.Size(86, 20);
            this.ctrlCmdTimeout.TabIndex = 32;
            // 
            // poLabel5
            // 
            this.poLabel5.Location = new System.Drawing.Point(5, 116);
            this.poLabel5.Name = "poLabelControl5";
            this.poLabel5.Size = new System.Drawing.Size(119, 13);
            this.poLabel5.TabIndex = 31;
            this.poLabel5.Text = "Command Timeout (sec):";
            // 
            // poLabelControl8
            // 
            this.poLabelControl8.Location = new System.Drawing.Point(6, 76);
            this.poLabelControl8.Name = "poLabelControl8";
            this.poLabelControl8.Size = new System.Drawing.Size(415, 13);
            this.poLabelControl8.TabIndex = 7;
            this.poLabelControl8.Text = "Please specify the date range for which you wish to migrate Transactions from Atl" +
    "antis";
            // 
            // sedfAtlantisTransferF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 580);
            this.Name = "sedfAtlantisTransferF";
            this.Text = "Import from Atlantis";
            this.poWelcomePage.ResumeLayout(false);
            this.poWelcomePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poWizardControl1)).EndInit();
            this.poWizardControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.poCmbImpMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poGroupControl1)).EndInit();
            this.poGroupControl1.ResumeLayout(false);
            this.poGroupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poGroupControl2)).EndInit();
            this.poGroupControl2.ResumeLayout(false);
            this.poGroupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poImageComboBoxCompanies.Properties)).EndInit();
            this.poCompanyDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poChkBoxSkipChecks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImpCap.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImpCap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poRepPrecheckButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootPanel)).EndInit();
            this.RootPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCmdTimeout.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #region Define Controls

        private System.ComponentModel.IContainer components = null;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel7;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel8;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel9;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtPassword;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtUserName;
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbAuth;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtServerName;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel6;
        private Poseidon.Win.Controls.Dev.poSimpleButton poButton;
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbDb;
        private Poseidon.Win.Controls.Dev.poSpinEdit ctrlCmdTimeout;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel5;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl8;
        #endregion
    }
}
