/*
 * Configures a transfer from a SQL Server database of the Business system type. The user enters a
 * server, an authentication mode and optional credentials. poButton, or a resumed run, then calls
 * ResolveCompaniesBase, which tests the connection and fills poCmbDb with the server's database
 * names. CheckConnection validates the fields, connects, and accepts only a database that has an
 * am_base table and an X_App version of at least 16.3. UpdateSystemSetup copies the editors into
 * TransferSetup, and ResolveMigrationProcessBase copies them back when resuming.
 */
using System;
using System.Windows.Forms;
using Poseidon.Libs.Base;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using Poseidon.Libs.Base.Interfaces;
using DevExpress.XtraEditors;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.UI.Interfaces;
using System.Collections.Generic;
using seDataTransfer.Obj.Connectivity.Business;
using DevExpress.XtraWizard;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    public partial class sedfBusinessTransferF : sedfConnectivityF
    {
        /// <summary>
        /// Marks TransferSetup as the Business system type and relabels the first accordion element
        /// as the SQL connection.
        /// </summary>
        public sedfBusinessTransferF()
        {
            InitializeComponent();

            TransferSetup.SystemType = sedfSystemType.Business;
            accordionControlElement1.Text = seResources.sSQLConnection;
        }

        /// <summary>
        /// Runs base.Init first, then hides one accordion element, localizes the captions, loads
        /// the two authentication choices and attaches all handlers for the connection fields.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            accordionControlElement6.Visible = false;

            SuccessConnectionMsg = seResources.sMsg00008;
            //Add context to controls
            poLabelControl2.Text = seResources.sServerName;

            poLabel6.Text = seResources.sDataBase;
            poLabel7.Text = seResources.sAuthentication;
            poLabel8.Text = seResources.sUserName;
            poLabel9.Text = seResources.sPassword;

            poButton.Text = seResources.sPopulateDatabases;

            // The reload icon is resized to 16x16 pixels through a keyed cache.
            poButton.Image = poSysUI.ResizeBitmapCache("Reload_PKA040305", poEpsilonResources.Reload_PKA040305, 16, 16);

            poCmbAuth.Properties.Items.Clear();
            poCmbAuth.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = seResources.sWindowsAuthentication, Value = AuthenticationType.windows });
            poCmbAuth.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = seResources.sSQLServerAuthentication, Value = AuthenticationType.sqlServer });
            // Handlers are attached only further down, so selecting Windows here does not raise
            // poCmbAuth_EditValueChanged. The next two lines disable the credential fields by hand
            // to match that default.
            poCmbAuth.EditValue = AuthenticationType.windows;

            poTxtUserName.Enabled = false;
            poTxtPassword.Enabled = false;


            // Server name and authentication each get two handlers. The first clears the database
            // list or toggles the credential fields. The second, like the user, password and
            // database handlers, calls ResetRetrieveChange.
            poCmbAuth.EditValueChanged += poCmbAuth_EditValueChanged;
            poTxtServerName.EditValueChanged += poTxtServerName_EditValueChanged;
            poButton.Click += poButton_Click;

            poTxtServerName.EditValueChanged += poTxtServerName_EditValueChanged1;
            poTxtUserName.EditValueChanged += poTxtUserName_EditValueChanged;
            poTxtPassword.EditValueChanged += poTxtPassword_EditValueChanged;
            poCmbAuth.EditValueChanged += poCmbAuth_EditValueChanged1;
            poCmbDb.EditValueChanged += poCmbDb_EditValueChanged;

            CustomButton.Click += CustomButton_Click;
        }

        /// <summary>
        /// On a resume that the base accepts, restores the connection fields from TransferSetup and
        /// moves to the saved step.
        /// </summary>
        protected override bool ResolveMigrationProcessBase()
        {
            bool result = base.ResolveMigrationProcessBase();
            if (result && ResumeProcess)
            {
                // Auth is set before the credentials so that its handler's clearing or enabling of
                // them happens first. The stored user and password then overwrite whatever it
                // left.
                poCmbAuth.EditValue = TransferSetup.Auth;
                poTxtServerName.EditValue = TransferSetup.DataSource;
                poTxtUserName.EditValue = TransferSetup.UserID;
                poTxtPassword.EditValue = TransferSetup.Password;
                // Setting the server name above raises poTxtServerName_EditValueChanged, which
                // empties poCmbDb. The list is therefore refilled from the server before the
                // stored database is selected.
                ResolveCompaniesBase();
                poCmbDb.EditValue = TransferSetup.DataBase;
                MoveToStep();
            }
            return result;
        }

        private void poButton_Click(object sender, EventArgs e)
        {
            ResolveCompaniesBase();
        }

        /// <summary>
        /// Despite its name, this loads database names into poCmbDb. A wait form stays open for the
        /// whole call and is closed on every exit path. An empty server name returns without
        /// touching the list.
        /// </summary>
        private void ResolveCompaniesBase()
        {
            IpoExplorer loExplorer = AppContext.GetService<IpoExplorer>();
            loExplorer.InvokeMethod("ShowWaitForm");
            poActionLogger lpoActionLogger = new poActionLogger();

            if (string.IsNullOrEmpty(poTxtServerName.Text))
            {
                loExplorer.InvokeMethod("CloseWaitForm");
                return;
            }

            // No database is set on these options, because only the server connection is tested
            // before the databases are listed.
            sedfBusinessOptions lpoOptions = new sedfBusinessOptions();
            lpoOptions.SystemSetup.DataSource = poTxtServerName.Text;
            lpoOptions.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            lpoOptions.SystemSetup.UserID = poTxtUserName.Text;
            lpoOptions.SystemSetup.Password = poTxtPassword.Text;
            // The spin editor limits the timeout to 10–9999.
            lpoOptions.SystemSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);

            lpoActionLogger = lpoOptions.CheckConnection();
            // The wait form is closed before Validate reports the connection errors, and the
            // database list is left as it was.
            if (lpoActionLogger.HasErrors())
            {
                loExplorer.InvokeMethod("CloseWaitForm");
                lpoActionLogger.Validate();
                return;
            }

            List<string> lstDatabases = lpoOptions.GetDatabaseList();
            // The old items are removed even when the server returns none. In that case
            // poCmbDb.EditValue keeps its previous value.
            poCmbDb.Properties.Items.Clear();
            if (lstDatabases.Count > 0)
            {
                for (int i = 0; i < lstDatabases.Count; i++)
                    poCmbDb.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = lstDatabases[i], Value = lstDatabases[i] });
                
                // The first name returned is preselected; for ["A", "B"] the selection is "A".
                poCmbDb.EditValue = lstDatabases[0];
            }
            
            loExplorer.InvokeMethod("CloseWaitForm");
        }

        /// <summary>
        /// Windows authentication clears and disables the user name and password. SQL Server
        /// authentication enables both but keeps any text they still hold.
        /// </summary>
        private void poCmbAuth_EditValueChanged(object sender, EventArgs e)
        {
            AuthenticationType vxValue = (AuthenticationType)poCmbAuth.EditValue;

            if (vxValue == AuthenticationType.windows)
            {
                poTxtUserName.Text = null;
                poTxtPassword.Text = null;
                poTxtUserName.Enabled = false;
                poTxtPassword.Enabled = false;
            }
            else
            {
                poTxtUserName.Enabled = true;
                poTxtPassword.Enabled = true;
            }
        }

        /// <summary>
        /// A different server makes the listed databases stale, so the items and the selection are
        /// both cleared until the list is repopulated.
        /// </summary>
        private void poTxtServerName_EditValueChanged(object sender, EventArgs e)
        {
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;
        }

        /// <summary>
        /// Checks in a fixed order and returns at the first failure: server given, database chosen,
        /// connection succeeds, am_base table exists, then the version is supported. Each failure
        /// adds a single error.
        /// </summary>
        protected override poActionLogger CheckConnection()
        {
            poActionLogger lpoActionLogger = new poActionLogger();

            if (poSys.IsNull(poTxtServerName.EditValue))
            {
                lpoActionLogger.AddError(seResources.sMsg00007);
                return lpoActionLogger;
            }
            
            if (poSys.IsNull(poCmbDb.EditValue))
            {
                lpoActionLogger.AddError(seResources.sMsg00009);
                return lpoActionLogger;
            }

            sedfBusinessOptions lpoOptions = new sedfBusinessOptions();
            lpoOptions.SystemSetup.DataSource = poTxtServerName.Text;
            lpoOptions.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            lpoOptions.SystemSetup.UserID = poTxtUserName.Text;
            lpoOptions.SystemSetup.Password = poTxtPassword.Text;
            // Reaching this point means poCmbDb.EditValue is not null, so ToString is not called
            // on null here.
            lpoOptions.SystemSetup.DataBase = poCmbDb.EditValue.ToString();
            lpoOptions.SystemSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);

            lpoActionLogger.Merge(lpoOptions.CheckConnection());
            if (lpoActionLogger.HasErrors())
                return lpoActionLogger;

            // Counts user tables named am_base. Zero means the database is not a Business
            // database.
            string lcQuery = @"select Count(*) from sysobjects where name = 'am_base' and type = 'U'";
            if ((int)lpoOptions.ExecuteScalar(lcQuery) == 0)
            {
                lpoActionLogger.AddError(seResources.sInvalidBuisinessDatabase);
                return lpoActionLogger;
            }

            // The query yields 1 only when Vrsn is at or above 16.3.0.0, compared by its major and
            // minor numbers. A NULL Vrsn falls to else, giving 0, so the database is rejected as an
            // unsupported version.
            lcQuery = @"select 
						case
							when v.Major > 16 or (v.Major = 16 and v.Minor >= 3) then 1
							else 0 
						end
					from (select cast(left(Vrsn, charindex('.', Vrsn + '.') - 1) as int) as Major,
								cast(left(Rest, charindex('.', Rest + '.') - 1) as int) as Minor
							from (select Vrsn, substring(Vrsn, charindex('.', Vrsn + '.') + 1, 4000) as Rest from X_App) r) v";

            if ((int)lpoOptions.ExecuteScalar(lcQuery) == 0)
            {
                lpoActionLogger.AddError(seResources.sInvalidBusinessDatabaseVersion);
            }

            return lpoActionLogger;
        }

        /// <summary>
        /// Writes the editor values into TransferSetup after the base fields. This is the reverse
        /// of the copy in ResolveMigrationProcessBase, so a field added in one place must also be
        /// added in the other. String values pass through ConvertToStringOrNull.
        /// </summary>
        protected override void UpdateSystemSetup()
        {
            base.UpdateSystemSetup();

            #region Tab 1          

            TransferSetup.DataSource = poSys.ConvertToStringOrNull(poTxtServerName.EditValue);
            TransferSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            TransferSetup.UserID = poSys.ConvertToStringOrNull(poTxtUserName.EditValue);
            TransferSetup.Password = poSys.ConvertToStringOrNull(poTxtPassword.EditValue);
            TransferSetup.DataBase = poSys.ConvertToStringOrNull(poCmbDb.EditValue);
            TransferSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);

            #endregion
        }

        /// <summary>
        /// This and the next four handlers route every change to a connection field to
        /// ResetRetrieveChange in the base form.
        /// </summary>
        private void poTxtServerName_EditValueChanged1(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        private void poTxtUserName_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        private void poTxtPassword_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        private void poCmbAuth_EditValueChanged1(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        private void poCmbDb_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        /// <summary>
        /// The custom button acts only on the welcome page, the same page where
        /// CustomizeSystemCommandButtons shows it.
        /// </summary>
        private void CustomButton_Click(object sender, EventArgs e)
        {
            if (poWizardControl1.SelectedPage.Equals(poWelcomePage))
            {
                ImportCustomReports();
            }
        }


        /// <summary>
        /// Runs the full CheckConnection first, so reports are imported only from a reachable
        /// Business database of a supported version. If that check fails, no wait form is shown and
        /// the errors are reported directly.
        /// </summary>
        private void ImportCustomReports()
        {
            poActionLogger lpoActionLogger = CheckConnection();
            if (!lpoActionLogger.HasErrors())
            {
                IpoExplorer loExplorer = AppContext.GetService<IpoExplorer>();
                loExplorer.InvokeMethod("ShowWaitForm");

                string lcReportDatabase = "POCUSTOMREPORTS";

                // The remote method receives the fixed report database name and the "seBusiness"
                // tag, along with the current server and database. It returns its own logger,
                // which replaces the connection check's logger.
                lpoActionLogger = (poActionLogger)AppContext.CallObjectProxyMethod("Hercules",
                                                                        "sedfDataTransfer",
                                                                        "sImportCustomReports",
                                                                        new object[]{
                                                                            "Hercules",
                                                                            lcReportDatabase,
                                                                            true,
                                                                            "seBusiness",
                                                                            poSys.ConvertToStringOrNull(poTxtServerName.EditValue),
                                                                            poSys.ConvertToStringOrNull(poCmbDb.EditValue)
                                                                        });

                // The wait form is closed before either the errors or the success message is
                // shown.
                loExplorer.InvokeMethod("CloseWaitForm");

                if (lpoActionLogger.HasErrors())
                    lpoActionLogger.Validate();
                else
                    AppContext.GetService<IpoDialogs>().ShowInformation(Text, seResources.sCustomReportsMigrationSuccess);
            }
            else
                lpoActionLogger.Validate();
        }

        /// <summary>
        /// On welcome pages, moves the custom button to x = 10 at the Next button's height, shows
        /// it, and labels it for the report import. On other pages the button keeps the base
        /// settings.
        /// </summary>
        protected override void CustomizeSystemCommandButtons(WizardButton customButton, CustomizeCommandButtonsEventArgs e)
        {
            base.CustomizeSystemCommandButtons(customButton, e);

            if (e.Page is DevExpress.XtraWizard.WelcomeWizardPage)
            {
                customButton.Location = new System.Drawing.Point(10, e.NextButton.Location.Y);
                customButton.Visible = true;
                customButton.SetText(seResources.sImportFinancialDataReports);
            }

        }
    }
}
