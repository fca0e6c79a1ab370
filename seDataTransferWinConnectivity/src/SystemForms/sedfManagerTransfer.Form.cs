/*
 * Wizard form for the manager system, where the user picks a .db3 file into a button edit whose
 * value becomes the data source. The constructor fixes the system type. Init wires the editor
 * events, and CheckConnection tests the chosen path through a manager options object.
 * UpdateSystemSetup copies the path and a fixed timeout into the shared transfer setup.
 */
namespace seDataTransfer.Win.Connectivity.SystemForms
{
    using Poseidon.Win.Forms;
    using System;
    using System.Drawing;
    using Poseidon.Win.Controls;
    using seDataTransfer.Obj.Connectivity.Manager;
    using Poseidon.Libs.Base;
    using System.Windows.Forms;

    public partial class sedfManagerTransferF : sedfConnectivityF
    {

        public sedfManagerTransferF()
        {
            InitializeComponent(); 
            // The system type is fixed per form class and is set in the constructor.
            TransferSetup.SystemType = seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Manager;
            this.accordionControlElement1.Text = seResources.sDBConnection;

        }

        protected override void Init()
        {
            base.Init();
            this.SuccessConnectionMsg = seResources.sMsg00005;
            accordionControlElement6.Visible = false;
            // Every change of the path calls ResetRetrieveChange, whether it is typed or chosen
            // through the dialog.
            poBtnDatasource.EditValueChanged += new EventHandler(poBtnDatasource_EditValueChanged);
            poBtnDatasource.ButtonClick += poBtnDatasource_ButtonClick;
        }

        protected override void UpdateSystemSetup()
        {
            base.UpdateSystemSetup();
            // An empty editor yields null here rather than an empty string.
            TransferSetup.DataSource = poSys.ConvertToStringOrNull(poBtnDatasource.EditValue);
            // Assigned after the base update, so this value of 60 replaces whatever the base set.
            TransferSetup.CommandTimeout = 60;
        }

        protected override poActionLogger CheckConnection()
        {

            poActionLogger oResult = new poActionLogger();

            // An empty path returns a single error at once, without building options or trying to
            // connect.
            if (poSys.IsNull(poBtnDatasource.EditValue))
            {
                oResult.AddError(seResources.sMsg00004, null);
                return oResult;
            }

            // A fresh options object gets only the path, so the check does not depend on
            // UpdateSystemSetup having run.
            sedfManagerOptions data = new sedfManagerOptions();
            data.SystemSetup.DataSource = poSys.ConvertToStringOrNull(poBtnDatasource.EditValue);

            oResult.Merge(data.CheckConnection());

            return oResult;

        }
        
        private void poBtnDatasource_EditValueChanged(object sender, EventArgs e)
        {
            this.ResetRetrieveChange();
        }

        private void poBtnDatasource_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            string sFileName = string.Empty;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "SqLite Db Files (*.db3)|*.db3";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    sFileName = dialog.FileName;
                }
            }
             
            // If the dialog is cancelled, sFileName stays empty and the editor keeps its current
            // text.
            if (!string.IsNullOrEmpty(sFileName))
                poBtnDatasource.Text = sFileName;

        }
    }
}

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    partial class sedfManagerTransferF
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sedfManagerTransferF));
            this.poBtnDatasource = new Poseidon.Win.Controls.Dev.poButtonEdit();
            this.poWelcomePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poWizardControl1)).BeginInit();
            this.poWizardControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbImpMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poGroupControl1)).BeginInit();
            this.poGroupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poGroupControl2)).BeginInit();
            this.poGroupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poImageComboBoxCompanies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootPanel)).BeginInit();
            this.RootPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poBtnDatasource.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // poWelcomePage
            // 
            resources.ApplyResources(this.poWelcomePage, "poWelcomePage");
            // 
            // poWizardControl1
            // 
            resources.ApplyResources(this.poWizardControl1, "poWizardControl1");
            // 
            // poWizardControl1.Controls
            // 
            this.poWizardControl1.Controls.SetChildIndex(this.poWelcomePage, 0);
            // 
            // poLabelControl1
            // 
            resources.ApplyResources(this.poLabelControl1, "poLabelControl1");
            // 
            // poGroupControl1
            // 
            this.poGroupControl1.Controls.Add(this.poBtnDatasource);
            resources.ApplyResources(this.poGroupControl1, "poGroupControl1");
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl2, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poBtnDatasource, 0);
            // 
            // poLabelControl2
            // 
            resources.ApplyResources(this.poLabelControl2, "poLabelControl2");
            // 
            // poGroupControl2
            // 
            resources.ApplyResources(this.poGroupControl2, "poGroupControl2");
            // 
            // poImageComboBoxCompanies
            // 
            resources.ApplyResources(this.poImageComboBoxCompanies, "poImageComboBoxCompanies");
            // 
            // poLabelControlCompanies
            // 
            resources.ApplyResources(this.poLabelControlCompanies, "poLabelControlCompanies");
            // 
            // poLabelControl7
            // 
            resources.ApplyResources(this.poLabelControl7, "poLabelControl7");
            // 
            // poLabelControlFromDate
            // 
            resources.ApplyResources(this.poLabelControlFromDate, "poLabelControlFromDate");
            // 
            // poDateImp
            // 
            resources.ApplyResources(this.poDateImp, "poDateImp");
            // 
            // poDateFrom
            // 
            resources.ApplyResources(this.poDateFrom, "poDateFrom");
            // 
            // poLabelDateMessage
            // 
            resources.ApplyResources(this.poLabelDateMessage, "poLabelDateMessage");
            // 
            // poBtnDatasource
            // 
            resources.ApplyResources(this.poBtnDatasource, "poBtnDatasource");
            this.poBtnDatasource.Name = "poBtnDatasource";
            this.poBtnDatasource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.poBtnDatasource.Properties.ReadOnly = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "sedfManagerTransferF";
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
            ((System.ComponentModel.ISupportInitialize)(this.poImageComboBoxCompanies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateImp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poDateFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RootPanel)).EndInit();
            this.RootPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.poBtnDatasource.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Holds the data source path. It is not read-only, so a path can be typed as well as
        /// chosen with its single button.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poButtonEdit poBtnDatasource;
    }
}
