/*
 * Extends the sedfConnectivityF wizard with an ODBC data source field for Capital transfers. Init
 * sets up the field, and each edit to it resets data that was already retrieved. UpdateSystemSetup
 * copies the field into TransferSetup. A resumed process puts the saved value back into the field.
 * CheckConnection refuses an empty value and tests the connection through a separate options
 * object.
 */
using Poseidon.Libs.Base;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Controls.Drawing.GlobalResources;
using seDataTransfer.Obj.Connectivity.Base;
using System.Windows.Forms;
using System.Drawing;
using System;
using seDataTransfer.Obj.Connectivity.Capital;
using Poseidon.Win.GlobalForms;
using DevExpress.XtraEditors;
using Poseidon.Libs.GlobalResources;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    /// <summary>
    /// Form for Capital transfer
    /// </summary>
    public class sedfCapitalTransferF : sedfConnectivityF
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private poTextEdit poTxtDatasource;
        private poLabelControl poLabelControl5;

        /// <summary>
        /// Default constructor
        /// </summary>
        public sedfCapitalTransferF() : base()
        {
            InitializeComponent();
            TransferSetup.SystemType = sedfSystemType.Capital;
        }

        /// <summary>
        /// Initialize screen
        /// </summary>
        protected override void Init()
        {
            base.Init();
            // The label shows the process bitness: IntPtr.Size 4 gives 32 and 8 gives 64. ODBC
            // data sources are registered separately for each bitness.
            poLabelControl2.Text = string.Format(seResources.sODBCDatasource, IntPtr.Size == 4 ? 32 : 64);
            accordionControlElement6.Visible = false;
            poTxtDatasource.EditValueChanged += On_TextChanged;
        }

        /// <summary>
        ///  Resolve the migration process base
        /// </summary>
        protected override bool ResolveMigrationProcessBase()
        {
            bool result = base.ResolveMigrationProcessBase();
            // The saved data source is restored only when the base step succeeded and the process
            // is resuming.
            if (result && ResumeProcess)
            {
                poTxtDatasource.EditValue = TransferSetup.DataSource;
                MoveToStep();
            }
            return result;
        }

        /// <summary>
        /// Update system setup
        /// </summary>
        protected override void UpdateSystemSetup()
        {
            base.UpdateSystemSetup();
            TransferSetup.DataSource = poSys.ConvertToStringOrNull(poTxtDatasource.EditValue);
            // This fixed value replaces any timeout the base setup set.
            TransferSetup.CommandTimeout = 60;
        }

        /// <summary>
        /// Check connection
        /// </summary>
        protected override poActionLogger CheckConnection()
        {
            poActionLogger Result = new poActionLogger();
            // An empty field returns the error at once, without trying to connect.
            if (poSys.IsNull(poTxtDatasource.EditValue))
            {
                Result.AddError(seResources.sMsg00001);
                return Result;
            }
            // The options object is new and holds only the data source, so the test does not use
            // TransferSetup.
            sedfCapitalOptions Options = new sedfCapitalOptions();
            Options.SystemSetup.DataSource = poSys.ConvertToStringOrNull(poTxtDatasource.EditValue);
            Result.Merge(Options.CheckConnection());
            return Result;
        }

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

        /// <summary>
        /// Each BeginInit or SuspendLayout here is matched by an EndInit or ResumeLayout at the
        /// end. The SetChildIndex calls set the stacking order of the group's controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sedfCapitalTransferF));
            this.poTxtDatasource = new poTextEdit();
            this.poLabelControl5 = new poLabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootPanel)).BeginInit();
            this.RootPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtDatasource.Properties)).BeginInit();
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
            // poGroupControl1
            // 
            this.poGroupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.poGroupControl1.Appearance.Options.UseBackColor = true;
            this.poGroupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.poGroupControl1.Controls.Add(this.poLabelControl5);
            this.poGroupControl1.Controls.Add(this.poTxtDatasource);
            resources.ApplyResources(this.poGroupControl1, "poGroupControl1");
            this.poGroupControl1.Controls.SetChildIndex(this.poDateImpCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControlDateCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poSimpleButton1, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl2, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtDatasource, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl5, 0);
            // 
            // poSimpleButton1
            // 
            resources.ApplyResources(this.poSimpleButton1, "poSimpleButton1");
            // 
            // poGroupControl2
            // 
            resources.ApplyResources(this.poGroupControl2, "poGroupControl2");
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
            // poDateImpCap
            // 
            resources.ApplyResources(this.poDateImpCap, "poDateImpCap");
            // 
            // poLabelControlDateCap
            // 
            resources.ApplyResources(this.poLabelControlDateCap, "poLabelControlDateCap");
            // 
            // poTxtDatasource
            // 
            resources.ApplyResources(this.poTxtDatasource, "poTxtDatasource");
            this.poTxtDatasource.Name = "poTxtDatasource";
            // 
            // poLabelControl5
            // 
            resources.ApplyResources(this.poLabelControl5, "poLabelControl5");
            this.poLabelControl5.Name = "poLabelControl5";
            // 
            // sedfCapitalTransferF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sedfCapitalTransferF";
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
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootPanel)).EndInit();
            this.RootPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.poTxtDatasource.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reset retrieved data when the data source changes
        /// </summary>
        private void On_TextChanged(object sender, EventArgs e)
        {
            // Data retrieved for the old data source is no longer valid, so it is reset.
            ResetRetrieveChange();
        }
    }
}
