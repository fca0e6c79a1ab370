using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using System.Drawing;
using System.Windows.Forms;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    partial class sedfBusinessTransferF
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sedfBusinessTransferF));
            this.poTxtServerName = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poCmbAuth = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            this.poTxtUserName = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poTxtPassword = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poCmbDb = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            this.poButton = new Poseidon.Win.Controls.Dev.poSimpleButton();
            this.poLabel6 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel7 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel9 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabelControl5 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.ctrlCmdTimeout = new Poseidon.Win.Controls.Dev.poSpinEdit();
            this.poLabelControl8 = new Poseidon.Win.Controls.Dev.poLabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCmdTimeout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // poWelcomePage
            // 
            resources.ApplyResources(this.poWelcomePage, "poWelcomePage");
            // 
            // poWizardControl1
            // 
            resources.ApplyResources(this.poWizardControl1, "poWizardControl1");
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
            resources.ApplyResources(this.poLabelControl1, "poLabelControl1");
            // 
            // poLabelControl6
            // 
            resources.ApplyResources(this.poLabelControl6, "poLabelControl6");
            // 
            // poCmbImpMode
            // 
            resources.ApplyResources(this.poCmbImpMode, "poCmbImpMode");
            // 
            // poGroupControl1
            // 
            this.poGroupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.poGroupControl1.Controls.Add(this.poLabelControl8);
            this.poGroupControl1.Controls.Add(this.ctrlCmdTimeout);
            this.poGroupControl1.Controls.Add(this.poLabelControl5);
            this.poGroupControl1.Controls.Add(this.poLabel9);
            this.poGroupControl1.Controls.Add(this.poButton);
            this.poGroupControl1.Controls.Add(this.poLabel7);
            this.poGroupControl1.Controls.Add(this.poLabel8);
            this.poGroupControl1.Controls.Add(this.poTxtServerName);
            this.poGroupControl1.Controls.Add(this.poCmbAuth);
            this.poGroupControl1.Controls.Add(this.poLabel6);
            this.poGroupControl1.Controls.Add(this.poTxtUserName);
            this.poGroupControl1.Controls.Add(this.poTxtPassword);
            this.poGroupControl1.Controls.Add(this.poCmbDb);
            resources.ApplyResources(this.poGroupControl1, "poGroupControl1");
            this.poGroupControl1.Controls.SetChildIndex(this.poDateImpCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControlDateCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poSimpleButton1, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poCmbDb, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtPassword, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtUserName, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel6, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poCmbAuth, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtServerName, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel8, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel7, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poButton, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel9, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl5, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl2, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.ctrlCmdTimeout, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl8, 0);
            // 
            // poLabelControl2
            // 
            resources.ApplyResources(this.poLabelControl2, "poLabelControl2");
            // 
            // poSimpleButton1
            // 
            resources.ApplyResources(this.poSimpleButton1, "poSimpleButton1");
            // 
            // poGroupControl2
            // 
            resources.ApplyResources(this.poGroupControl2, "poGroupControl2");
            // 
            // poLabelDateMessage
            // 
            resources.ApplyResources(this.poLabelDateMessage, "poLabelDateMessage");
            // 
            // poDateFrom
            // 
            resources.ApplyResources(this.poDateFrom, "poDateFrom");
            // 
            // poDateImp
            // 
            resources.ApplyResources(this.poDateImp, "poDateImp");
            // 
            // poLabelControl7
            // 
            resources.ApplyResources(this.poLabelControl7, "poLabelControl7");
            // 
            // poLabelControlFromDate
            // 
            resources.ApplyResources(this.poLabelControlFromDate, "poLabelControlFromDate");
            // 
            // poLabelControlCompanies
            // 
            resources.ApplyResources(this.poLabelControlCompanies, "poLabelControlCompanies");
            // 
            // poImageComboBoxCompanies
            // 
            resources.ApplyResources(this.poImageComboBoxCompanies, "poImageComboBoxCompanies");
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
            resources.ApplyResources(this.poChkBoxSkipChecks, "poChkBoxSkipChecks");
            // 
            // poDateImpCap
            // 
            resources.ApplyResources(this.poDateImpCap, "poDateImpCap");
            // 
            // poLabelControlDateCap
            // 
            resources.ApplyResources(this.poLabelControlDateCap, "poLabelControlDateCap");
            // 
            // poTxtServerName
            // 
            resources.ApplyResources(this.poTxtServerName, "poTxtServerName");
            this.poTxtServerName.Name = "poTxtServerName";
            // 
            // poCmbAuth
            // 
            resources.ApplyResources(this.poCmbAuth, "poCmbAuth");
            this.poCmbAuth.Name = "poCmbAuth";
            this.poCmbAuth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poCmbAuth.Properties.Buttons"))))});
            this.poCmbAuth.Properties.UpdateImmediatelyObject = false;
            // 
            // poTxtUserName
            // 
            resources.ApplyResources(this.poTxtUserName, "poTxtUserName");
            this.poTxtUserName.Name = "poTxtUserName";
            // 
            // poTxtPassword
            // 
            resources.ApplyResources(this.poTxtPassword, "poTxtPassword");
            this.poTxtPassword.Name = "poTxtPassword";
            this.poTxtPassword.Properties.PasswordChar = '*';
            // 
            // poCmbDb
            // 
            resources.ApplyResources(this.poCmbDb, "poCmbDb");
            this.poCmbDb.Name = "poCmbDb";
            this.poCmbDb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("poCmbDb.Properties.Buttons"))))});
            this.poCmbDb.Properties.UpdateImmediatelyObject = false;
            // 
            // poButton
            // 
            this.poButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.poButton, "poButton");
            this.poButton.Name = "poButton";
            // 
            // poLabel6
            // 
            resources.ApplyResources(this.poLabel6, "poLabel6");
            this.poLabel6.Name = "poLabel6";
            // 
            // poLabel7
            // 
            resources.ApplyResources(this.poLabel7, "poLabel7");
            this.poLabel7.Name = "poLabel7";
            // 
            // poLabel8
            // 
            resources.ApplyResources(this.poLabel8, "poLabel8");
            this.poLabel8.Name = "poLabel8";
            // 
            // poLabel9
            // 
            resources.ApplyResources(this.poLabel9, "poLabel9");
            this.poLabel9.Name = "poLabel9";
            // 
            // poLabelControl5
            // 
            resources.ApplyResources(this.poLabelControl5, "poLabelControl5");
            this.poLabelControl5.Name = "poLabelControl5";
            // 
            // ctrlCmdTimeout
            // 
            resources.ApplyResources(this.ctrlCmdTimeout, "ctrlCmdTimeout");
            this.ctrlCmdTimeout.Name = "ctrlCmdTimeout";
            this.ctrlCmdTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ctrlCmdTimeout.Properties.Buttons"))))});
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
            // 
            // poLabelControl8
            // 
            resources.ApplyResources(this.poLabelControl8, "poLabelControl8");
            this.poLabelControl8.Name = "poLabelControl8";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sedfBusinessTransferF";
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
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCmdTimeout.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Poseidon.Win.Controls.Dev.poTextEdit poTxtServerName;
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbAuth;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtUserName;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtPassword;
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbDb;
        private Poseidon.Win.Controls.Dev.poSimpleButton poButton;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel6;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel7;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel8;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel9;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl5;
        private Poseidon.Win.Controls.Dev.poSpinEdit ctrlCmdTimeout;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl8;
    }
}
