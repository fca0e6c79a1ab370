/*
 * Hosts the WinEra wizard form that collects a SQL Server connection, lists the server's databases
 * and the company stored in the chosen database, checks that database, and copies the settings
 * into TransferSetup. Clicking the populate button runs BrowseDatabases; setting the first
 * database fires poCmbDb_EditValueChanged, which reads PL_COMPANY and fills the company list.
 * Changing the server or authentication empties both lists, and many editor changes call
 * ResetRetrieveChange. UpdateSystemSetup writes the editors into TransferSetup, and
 * ResolveMigrationProcessBase writes them back on resume in an order the change handlers require.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.pp;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using Poseidon.Win.Controls.Dev;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.WinEra;


namespace seDataTransfer.Win.Connectivity.SystemForms
{
    /// <summary>
    /// Every database call below builds its own sedfWinEraOptions from the current editor values,
    /// so no connection object is kept between handlers and each call reflects whatever the editors
    /// hold at that moment.
    /// </summary>
    public class sedfWinEraTransferF : sedfConnectivityF
    {
        /// <summary>
        /// InitializeComponent must run first, because the following lines write to the controls it
        /// creates.
        /// </summary>
        public sedfWinEraTransferF()
        {
            InitializeComponent();
            TransferSetup.SystemType = sedfSystemType.WinEra;
            accordionControlElement1.Text = seResources.sSQLConnection;
        }
        #region Overrides
        /// <summary>
        /// The connection fields have two change handlers each: one clears the dependent lists and
        /// one resets retrieved data through ResetRetrieveChange.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            SuccessConnectionMsg = seResources.sMsg00008;
            // The resource string is used as a format string, with the current company name from
            // heSystemParams filled into it; outside run time the label is not changed.
            if (poSys.RunTime)
            {
                poLabelDateMessage.Text = seResources.sWinEraSelectCompany;
                poLabelDateMessage.Text = string.Format(poLabelDateMessage.Text, AppContext
                    .GetService<heSystemParams>().CurrentCompanyName);
            }

            accordionControlElement6.Visible = false;
            // The from-date is hidden and the import date and its label move into its place.
            poLabelControlFromDate.Visible = poDateFrom.Visible = false;
            poDateImp.Location = poDateFrom.Location;
            poLabelControl7.Location = poLabelControlFromDate.Location;

            poLabelControl2.Text = seResources.sServerName;
            poLabel6.Text = seResources.sDataBase;
            poLabel7.Text = seResources.sAuthentication;
            poLabel8.Text = seResources.sUserName;
            poLabel9.Text = seResources.sPassword;
            poButton.Text = seResources.sPopulateDatabases;
            poButton.Image = poSysUI.ResizeBitmapCache("Reload_PKA040305",
                poEpsilonResources.Reload_PKA040305, 16, 16);

            // Clearing first leaves exactly these two entries, and their Values are the
            // AuthenticationType that later code casts back from poCmbAuth.EditValue.
            poCmbAuth.Properties.Items.Clear();
            poCmbAuth.Properties.Items.Add(new ImageComboBoxItem
            {
                Description = seResources.sWindowsAuthentication, Value = AuthenticationType.windows
            });
            poCmbAuth.Properties.Items.Add(new ImageComboBoxItem
            {
                Description = seResources.sSQLServerAuthentication, Value = AuthenticationType.sqlServer
            });
            // Windows authentication is the default, so the user name and password boxes start
            // disabled to match.
            poCmbAuth.EditValue = AuthenticationType.windows;
            poTxtUserName.Enabled = false;
            poTxtPassword.Enabled = false;
            // Handlers are attached after the default authentication is set, so setting that
            // default does not clear the lists or call ResetRetrieveChange.
            poCmbAuth.EditValueChanged += poCmbAuth_EditValueChanged;
            poTxtServerName.EditValueChanged += poTxtServerName_EditValueChanged;
            
            poButton.Click += poButton_Click;
            poCmbDb.EditValueChanged += poCmbDb_EditValueChanged;
            poTxtServerName.EditValueChanged += poTxtServerName_EditValueChanged_1;
            poTxtUserName.EditValueChanged += poTxtUserName_EditValueChanged;
            poTxtPassword.EditValueChanged += poTxtPassword_EditValueChanged;
            poCmbAuth.EditValueChanged += poCmbAuth_EditValueChanged_1;
            poDateImp.EditValueChanged += poDateImp_EditValueChanged;
            // The company page is not shown to this system, so the welcome page's migration date is
            // the date it reads (poDateImp).
            poDateImpCap.EditValueChanged += (s, e) => poDateImp.EditValue = poDateImpCap.EditValue;
            poImageComboBoxCompanies.EditValueChanged += poImageComboBoxCompanies_EditValueChanged;
            // With imageCollection1 as SmallImages, the ImageIndex 0 given to completed companies
            // below shows that collection's first image.
            poImageComboBoxCompanies.Properties.SmallImages = imageCollection1;

        }

        /// <summary>
        /// Runs whenever the database value changes, including when BrowseDatabases or
        /// ResolveMigrationProcessBase sets it; a null value returns before the company list is
        /// touched, so callers that clear the database clear the companies themselves.
        /// </summary>
        private void poCmbDb_EditValueChanged(object e, EventArgs o)
        {
            if (poSys.IsNull(poCmbDb.EditValue))
                return;

            // Listing companies uses a fixed 10 second command timeout rather than the timeout
            // control, whose minimum is also 10.
            var myCn = new sedfWinEraOptions
            {
                SystemSetup =
                {
                    DataSource = poTxtServerName.Text,
                    Auth = (AuthenticationType)poCmbAuth.EditValue,
                    UserID = poTxtUserName.Text,
                    Password = poTxtPassword.Text,
                    DataBase = poCmbDb.EditValue.ToString(),
                    CommandTimeout = 10
                }
            };

            // The list is cleared before the view check, so a database without the view never
            // keeps showing the previous database's company.
            poImageComboBoxCompanies.Properties.Items.Clear();
            // Without a PL_COMPANY view the company list stays empty and nothing is selected;
            // CheckConnection later reports this case as an invalid database.
            if (!myCn.ExistsInDBAsView("PL_COMPANY")) return;
            string mySQLCont =
                @"SELECT TOP(1) HEMIGRKEY, HECODE, HENAME, HESTREET, HESTREETNUMBER, HEPOSTALCODE,
                                                HECITY, HEPHONE1, HEPHONE2, HEFAX, HEEMAIL, HEWEBSITE, HETAXOFFICEID
                                         FROM PL_COMPANY";

            // TOP(1) means at most one company row comes back, so the loops below add at most one
            // item.
            System.Data.DataSet eDS = myCn.ExecuteResultSet(mySQLCont);

            DevExpress.XtraEditors.Controls.ImageComboBoxItem itemToSelect = null;

            // A result with no tables leaves the company list empty and selects nothing.
            if (eDS.Tables.Count <= 0)
                return;

            foreach (System.Data.DataTable myAEDT in eDS.Tables)
            {
                foreach (System.Data.DataRow myADR in myAEDT.Rows)
                {
                    // Companies whose code is in CompletedExtCompanies get image 0 from
                    // imageCollection1, marking them in the list as already transferred.
                    if (CompletedExtCompanies.Contains(myADR["HECODE"].ToString()))
                    {
                        poImageComboBoxCompanies.Properties.Items.Add(new ImageComboBoxItem
                            { Description = myADR["HENAME"].ToString(), Value = myADR["HECODE"], ImageIndex = 0 });
                    }
                    else
                    {
                        poImageComboBoxCompanies.Properties.Items.Add(new ImageComboBoxItem
                            { Description = myADR["HENAME"].ToString(), Value = myADR["HECODE"] });
                    }

                    // ExtCompanyID is overwritten with each row's code, so the test below always
                    // matches whenever the code is non-empty, and the item for the row just read
                    // becomes the one to select.
                    ExtCompanyID = myADR["HECODE"].ToString();

                    if (!string.IsNullOrEmpty(ExtCompanyID) && ExtCompanyID.Equals(myADR["HECODE"].ToString()))
                    {
                        // Value and ExtCompanyID are compared as strings, so the HECODE column
                        // matches whatever its column type is.
                        itemToSelect =
                            poImageComboBoxCompanies.Properties.Items.FirstOrDefault(item => ((ComboBoxItem)item).Value.ToString() == ExtCompanyID);
                    }
                    else if (CompletedExtCompanies.Count() > 0)
                    {
                        // Reached only when the row's code is empty; the first item whose
                        // ImageIndex is not 0, meaning not yet transferred, is then chosen.
                        itemToSelect =
                            poImageComboBoxCompanies.Properties.Items.FirstOrDefault(
                                x => x.ImageIndex != 0);
                    }
                }
            }

            // When no item was chosen, index 0 is selected; with an empty list this selects
            // nothing.
            if (poSys.IsNull(itemToSelect))
                poImageComboBoxCompanies.SelectedIndex = 0;
            else
                poImageComboBoxCompanies.SelectedItem = itemToSelect;
        }

        /// <summary>
        /// Wired in Init; the same browse also runs from ResolveMigrationProcessBase when a saved
        /// process is resumed.
        /// </summary>
        private void poButton_Click(object e, EventArgs o)
        {
            BrowseDatabases();
        }

        /// <summary>
        /// Connects without a database name to list the server's databases, then fills the database
        /// list and picks the first entry, which in turn triggers the company lookup.
        /// </summary>
        private void BrowseDatabases()
        {
            IpoExplorer WinExplorer = AppContext.GetService<IpoExplorer>();
            // Every return path below closes the wait form again, so any new early return must do
            // the same.
            WinExplorer.InvokeMethod("ShowWaitForm");

            var eLogger = new poActionLogger();

            // An empty server name ends the browse silently, with no message to the user.
            if (string.IsNullOrEmpty(poTxtServerName.Text))
            {
                WinExplorer.InvokeMethod("CloseWaitForm");
                return;
            }

            // No DataBase is set here; the timeout comes from ctrlCmdTimeout, which the designer
            // limits to 10 through 9999, and becomes 0 if the value cannot be read as a number.
            var myCn = new sedfWinEraOptions
            {
                SystemSetup =
                {
                    DataSource = poTxtServerName.Text,
                    Auth = (AuthenticationType)poCmbAuth.EditValue,
                    UserID = poTxtUserName.Text,
                    Password = poTxtPassword.Text,
                    CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue)
                }
            };

            eLogger = myCn.CheckConnection();

            // A failed connection shows the logged errors and leaves the current database and
            // company lists untouched.
            if (eLogger.HasErrors())
            {
                WinExplorer.InvokeMethod("CloseWaitForm");
                eLogger.Validate();
                return;
            }

            // The database names returned here become both the Description and the Value of each
            // item in poCmbDb.
            var myL = myCn.GetDatabaseList();

            // Companies are cleared before the new database list is set, so no company from the
            // previous server stays selectable.
            poCmbDb.Properties.Items.Clear();
            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
            // An empty list leaves poCmbDb empty with nothing selected, so no company lookup runs.
            if (myL.Count > 0)
            {
                for (int i = 0; i < myL.Count; i++)
                {
                    poCmbDb.Properties.Items.Add(new ImageComboBoxItem
                        { Description = myL[i], Value = myL[i] });
                }

                // Setting null first makes the next assignment a real change even when the first
                // database equals the old value, so poCmbDb_EditValueChanged always runs the
                // company lookup for the new list.
                poCmbDb.EditValue = null;
                poCmbDb.EditValue = myL[0];
            }

            WinExplorer.InvokeMethod("CloseWaitForm");
        }

        /// <summary>
        /// Switching to Windows authentication empties and disables the user name and password
        /// boxes; any change of method also clears the database and company lists, since they came
        /// from the old credentials.
        /// </summary>
        private void poCmbAuth_EditValueChanged(object e, EventArgs o)
        {
            if ((AuthenticationType)poCmbAuth.EditValue == AuthenticationType.windows)
            {
                // Clearing these boxes also fires their own change handlers, so
                // ResetRetrieveChange runs for each of them as well.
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

            poCmbDb.Properties.Items.Clear();
            // The null value sent to poCmbDb_EditValueChanged makes it return at once, so the
            // company list is cleared here instead.
            poCmbDb.EditValue = null;

            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
        }

        /// <summary>
        /// A different server makes the listed databases and companies stale, so both lists are
        /// cleared.
        /// </summary>
        private void poTxtServerName_EditValueChanged(object e, EventArgs o)
        {
            // This handler was attached before poTxtServerName_EditValueChanged_1, so a server
            // change empties the lists first and then calls ResetRetrieveChange.
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;

            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
        }

        /// <summary>
        /// Checks, in order, that a server and database are given, that the connection works, that
        /// the PL_COMPANY view exists and that the database version is high enough; each failing
        /// step returns at once with its error.
        /// </summary>
        protected override poActionLogger CheckConnection()
        {
            poActionLogger eLogger = new poActionLogger();

            // The two required-field checks run before any connection is attempted, so a missing
            // server or database never reaches SQL Server.
            if (poSys.IsNull(poTxtServerName.EditValue))
            {
                eLogger.AddError(seResources.sMsg00007);
                return eLogger;
            }

            if (poSys.IsNull(poCmbDb.EditValue))
            {
                eLogger.AddError(seResources.sMsg00009);
                return eLogger;
            }

            var myCn = new sedfWinEraOptions
            {
                SystemSetup =
                {
                    DataSource = poTxtServerName.Text,
                    Auth = (AuthenticationType)poCmbAuth.EditValue,
                    UserID = poTxtUserName.Text,
                    Password = poTxtPassword.Text,
                    DataBase = poCmbDb.EditValue.ToString(),
                    CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue)
                }
            };
            // Connection errors are merged but do not stop here; the view check below still runs
            // against the same connection.
            eLogger.Merge(myCn.CheckConnection());

            if (!myCn.ExistsInDBAsView("PL_COMPANY"))
            {
                // Only the company items are cleared here; the company EditValue is left as it
                // was.
                poImageComboBoxCompanies.Properties.Items.Clear();
                eLogger.AddError(seResources.sInvalidWinEraDatabase);
                return eLogger;
            }

            string mySQLCont =
                @"select case when replace(dbu_version,'.','') < 230404 then 0 else 1 end from db_update";

            // The query returns 0 when the dotted version with its dots removed sorts below
            // 230404, and 1 otherwise; a 0 stops the check with a version error, so any database
            // older than that mark is refused.
            if ((int)myCn.ExecuteScalar(mySQLCont) == 0)
            {
                eLogger.AddError(seResources.sInvalidWinEraDatabaseVersion);
                return eLogger;
            }


            // Execution reaches this point with any connection errors merged earlier still in the
            // logger, so callers must test it for errors, not only look at which step returned.
            return eLogger;
        }

        /// <summary>
        /// The base fields are set first, then the WinEra connection fields;
        /// ResolveMigrationProcessBase reads these same TransferSetup values back into the editors
        /// on resume.
        /// </summary>
        protected override void UpdateSystemSetup()
        {
            base.UpdateSystemSetup();
            // Empty editors are stored as null through ConvertToStringOrNull, while the timeout
            // becomes 0 when it cannot be read as a number.
            TransferSetup.DataSource = poSys.ConvertToStringOrNull(poTxtServerName.EditValue);
            // The cast needs poCmbAuth to hold one of the two AuthenticationType items added in
            // Init.
            TransferSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            TransferSetup.UserID = poSys.ConvertToStringOrNull(poTxtUserName.EditValue);
            TransferSetup.Password = poSys.ConvertToStringOrNull(poTxtPassword.EditValue);
            TransferSetup.DataBase = poSys.ConvertToStringOrNull(poCmbDb.EditValue);
            TransferSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);
        }

        /// <summary>
        /// The form is restored only when the base step succeeds and the process is being resumed;
        /// otherwise the base result is returned unchanged.
        /// </summary>
        protected override bool ResolveMigrationProcessBase()
        {
            bool mySuccess = base.ResolveMigrationProcessBase();

            // On resume the authentication is set before the user name and password, because its
            // change handler clears both boxes when Windows authentication is chosen.
            if (mySuccess && ResumeProcess)
            {
                poCmbAuth.EditValue = TransferSetup.Auth;
                // Setting the server fires the clearing handler and empties both lists, which the
                // BrowseDatabases call below fills again.
                poTxtServerName.EditValue = TransferSetup.DataSource;
                poTxtUserName.EditValue = TransferSetup.UserID;
                poTxtPassword.EditValue = TransferSetup.Password;
                // The database list is filled before the saved database is set, so the saved name
                // can be matched against the listed items.
                BrowseDatabases();
                // Setting the saved database fires poCmbDb_EditValueChanged again, so the company
                // lookup runs for the saved database instead of the first one listed.
                poCmbDb.EditValue = TransferSetup.DataBase;
                // This runs only after every connection editor and the database have been
                // restored.
                MoveToStep();
            }

            return mySuccess;
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the connection editors, adds them to poGroupControl1 and applies resources to
        /// the inherited pages and controls. It also sets ctrlCmdTimeout's range of 10 to 9999,
        /// masks the password with '*', and sets UpdateImmediatelyObject to false on both image
        /// combo boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sedfWinEraTransferF));
            this.poLabelControl8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.ctrlCmdTimeout = new Poseidon.Win.Controls.Dev.poSpinEdit();
            this.poLabelControl5 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel9 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poButton = new Poseidon.Win.Controls.Dev.poSimpleButton();
            this.poLabel7 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poTxtServerName = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poCmbAuth = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            this.poLabel6 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poTxtUserName = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poTxtPassword = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poCmbDb = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCmdTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // poWelcomePage
            // 
            resources.ApplyResources(this.poWelcomePage, "poWelcomePage");
            // 
            // poWizardControl1
            // 
            resources.ApplyResources(this.poWizardControl1, "poWizardControl1");
            this.poWizardControl1.Controls.SetChildIndex(this.poCompanyDetails, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poPrecheckPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poRetrieveData, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poEntitiesPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poImportPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poCommonDtPage, 0);
            this.poWizardControl1.Controls.SetChildIndex(this.poWelcomePage, 0);
            // 
            // poLabelControl1
            // 
            this.poLabelControl1.Appearance.Options.UseTextOptions = true;
            this.poLabelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            this.poGroupControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.poGroupControl1.Appearance.Options.UseBackColor = true;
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
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl2, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poSimpleButton1, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poDateImpCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControlDateCap, 0);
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
            this.poGroupControl1.Controls.SetChildIndex(this.ctrlCmdTimeout, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl8, 0);
            // 
            // poLabelControl2
            // 
            resources.ApplyResources(this.poLabelControl2, "poLabelControl2");
            // 
            // poDateFrom
            // 
            resources.ApplyResources(this.poDateFrom, "poDateFrom");
            // 
            // poDateImp
            // 
            resources.ApplyResources(this.poDateImp, "poDateImp");
            // 
            // poCompanyDetails
            // 
            resources.ApplyResources(this.poCompanyDetails, "poCompanyDetails");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Size = new System.Drawing.Size(189, 560);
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
            // poCommonDtPage
            // 
            resources.ApplyResources(this.poCommonDtPage, "poCommonDtPage");
            // 
            // poImportPage
            // 
            resources.ApplyResources(this.poImportPage, "poImportPage");
            // 
            // poEntitiesPage
            // 
            resources.ApplyResources(this.poEntitiesPage, "poEntitiesPage");
            // 
            // poRetrieveData
            // 
            resources.ApplyResources(this.poRetrieveData, "poRetrieveData");
            // 
            // poPrecheckPage
            // 
            resources.ApplyResources(this.poPrecheckPage, "poPrecheckPage");
            // 
            // poDateImpCap
            // 
            resources.ApplyResources(this.poDateImpCap, "poDateImpCap");
            // 
            // poLabelControlDateCap
            // 
            resources.ApplyResources(this.poLabelControlDateCap, "poLabelControlDateCap");
            // 
            // MainPanel
            // 
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // RootPanel
            // 
            resources.ApplyResources(this.RootPanel, "RootPanel");
            // 
            // poLabelControl8
            // 
            resources.ApplyResources(this.poLabelControl8, "poLabelControl8");
            this.poLabelControl8.Name = "poLabelControl8";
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
            // poLabelControl5
            // 
            resources.ApplyResources(this.poLabelControl5, "poLabelControl5");
            this.poLabelControl5.Name = "poLabelControl5";
            // 
            // poLabel9
            // 
            resources.ApplyResources(this.poLabel9, "poLabel9");
            this.poLabel9.Name = "poLabel9";
            // 
            // poButton
            // 
            this.poButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.poButton, "poButton");
            this.poButton.Name = "poButton";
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
            // poLabel6
            // 
            resources.ApplyResources(this.poLabel6, "poLabel6");
            this.poLabel6.Name = "poLabel6";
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
            // sedfWinEraTransferF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("sedfWinEraTransferF.IconOptions.Icon")));
            this.Name = "sedfWinEraTransferF";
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
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCmdTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// The components container is disposed only when disposing is true and it exists; the base
        /// form always gets the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl8;
        /// <summary>
        /// The command timeout editor, read by BrowseDatabases, CheckConnection and
        /// UpdateSystemSetup; the company lookup uses a fixed value instead.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poSpinEdit ctrlCmdTimeout;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl5;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel9;
        private Poseidon.Win.Controls.Dev.poSimpleButton poButton;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel7;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel8;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtServerName;
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbAuth;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel6;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtUserName;
        /// <summary>
        /// Its text is sent to every connection built here and stored in TransferSetup.Password;
        /// with Windows authentication it is emptied and disabled.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtPassword;
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbDb;

        /// <summary>
        /// Registered in Init alongside the list-clearing server handler; this one only calls
        /// ResetRetrieveChange.
        /// </summary>
        private void poTxtServerName_EditValueChanged_1(object sender, EventArgs e)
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

        /// <summary>
        /// Runs after poCmbAuth_EditValueChanged, which was attached earlier, so the credential
        /// boxes and lists are already updated when ResetRetrieveChange runs.
        /// </summary>
        private void poCmbAuth_EditValueChanged_1(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        /// <summary>
        /// Also fires when the lambda in Init copies poDateImpCap into poDateImp, so a change to
        /// the welcome page date calls ResetRetrieveChange as well.
        /// </summary>
        private void poDateImp_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        /// <summary>
        /// Fires for changes made in code as well, such as the clears and the automatic selection
        /// in poCmbDb_EditValueChanged, and not only when the user picks a company.
        /// </summary>
        private void poImageComboBoxCompanies_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }
    }
}
