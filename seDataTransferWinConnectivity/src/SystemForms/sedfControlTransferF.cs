/*
 * Provides a wizard form that reads SQL Server connection settings, lists the server's databases,
 * and loads the companies of the chosen database into a combo, marking companies already migrated.
 * Init relabels the inherited controls and sets the default authentication before it attaches the
 * handlers. A change of server or authentication clears the database and company lists, and
 * choosing a database reloads the companies. CheckConnection validates the fields in a fixed
 * order, and UpdateSystemSetup copies them into the shared TransferSetup. When the base resolves a
 * resume, ResolveMigrationProcessBase refills the fields, repopulates the databases and jumps to
 * the saved step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Hercules.Libs.Base;
using Hercules.Win.Forms;
using Poseidon.Libs.Base;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Control;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    /// <summary>
    /// Fills in the connection step of sedfConnectivityF for a SQL Server source. The controls
    /// declared at the end of the class are added to the inherited poGroupControl1 alongside the
    /// base controls.
    /// </summary>
    public class sedfControlTransferF : sedfConnectivityF
    {
        
        public sedfControlTransferF()
            : base()
        {
            // Must run first, because the rest of the constructor and Init use the controls that
            // InitializeComponent creates and places.
            InitializeComponent();
            
            // Marks the shared transfer setup as coming from this source system before Init runs.
            TransferSetup.SystemType = sedfSystemType.Control;
            accordionControlElement1.Text = seResources.sSQLConnection;
        }

        /// <summary>
        /// Runs after the base Init. It relabels the shared controls for a SQL Server source and
        /// hides the start-date field, moving the import date into its place.
        /// </summary>
        protected override void Init()
        {
            base.Init();


            SuccessConnectionMsg = seResources.sMsg00008;
            // The label text is built only when poSys.RunTime is true, so the heSystemParams
            // service is not looked up outside run time.
            if (poSys.RunTime)
            {
                poLabelDateMessage.Text = seResources.sControlSelectCompany;
                // The resource text is a format string that takes the current company name as its
                // first argument.
                poLabelDateMessage.Text = string.Format(poLabelDateMessage.Text, AppContext.GetService<heSystemParams>().CurrentCompanyName);
            }
            accordionControlElement2.Enabled = true;
            
            // The from-date label and editor are hidden, and the import date editor and its label
            // are moved into their positions, so no empty gap is left.
            poLabelControlFromDate.Visible = poDateFrom.Visible = false;
            poDateImp.Location = poDateFrom.Location;
            poLabelControl7.Location = poLabelControlFromDate.Location;
            
            poLabelControl2.Text = seResources.sServerName;
            poLabel6.Text = seResources.sDataBase;
            poLabel7.Text = seResources.sAuthentication;
            poLabel8.Text = seResources.sUserName;
            poLabel9.Text = seResources.sPassword;
            poButton.Text = seResources.sPopulateDatabases;
            // The reload image is fetched through a cache key and resized to 16x16 to fit the
            // 20x18 button set up in InitializeComponent.
            poButton.Image = poSysUI.ResizeBitmapCache("Reload_PKA040305", poEpsilonResources.Reload_PKA040305, 16, 16);
            // The items are cleared before the two authentication options are added, so the combo
            // holds exactly these two values.
            poCmbAuth.Properties.Items.Clear();
            poCmbAuth.Properties.Items.Add(new ImageComboBoxItem
            {
                Description = seResources.sWindowsAuthentication,
                Value = AuthenticationType.windows
            });
            poCmbAuth.Properties.Items.Add(new ImageComboBoxItem
            {
                Description = seResources.sSQLServerAuthentication,
                Value = AuthenticationType.sqlServer
            });
            
            // Set before the handlers are attached below, so this default does not trigger their
            // clearing or reset logic.
            poCmbAuth.EditValue = AuthenticationType.windows;
            // Windows is the default, so the credential boxes start disabled, matching what
            // poCmbAuth_EditValueChanged does for that value.
            poTxtUserName.Enabled = false;
            poTxtPassword.Enabled = false;

            //EVENTS  
            poCmbAuth.EditValueChanged += poCmbAuth_EditValueChanged;
            // The server box gets two handlers, this one and the retrieve handler below, so a
            // server edit both clears the lists and calls ResetRetrieveChange. The authentication
            // combo is wired the same way.
            poTxtServerName.EditValueChanged += poTxtServerName_EditValueChanged;
            poButton.Click += poButton_Click;
            poCmbDb.EditValueChanged += poCmbDb_EditValueChanged; 
            
            //RETRIEVE
            poTxtServerName.EditValueChanged += poTxtServerName_RetrieveDataChanged;
            poTxtUserName.EditValueChanged += poTxtUserName_RetrieveDataChanged;
            poTxtPassword.EditValueChanged += poTxtPassword_RetrieveDataChanged;
            poCmbAuth.EditValueChanged += poCmbAuth_RetrieveDataChanged;
            poDateImp.EditValueChanged += poDateImp_RetrieveDataChanged;
            // The company page is not shown to this system, so the welcome page's migration date is
            // the date it reads (poDateImp).
            poDateImpCap.EditValueChanged += (s, e) => poDateImp.EditValue = poDateImpCap.EditValue;
            poImageComboBoxCompanies.EditValueChanged += poImageComboBoxCompanies_RetrieveDataChanged;
            // imageCollection1 holds three images keyed information, warning and error. Index 0 is
            // the one poCmbDb_EditValueChanged assigns to migrated companies.
            poImageComboBoxCompanies.Properties.SmallImages = imageCollection1;           
        }
        /// <summary>
        /// Windows authentication clears and disables the credentials. Any authentication change
        /// drops the database and company lists, since they were read with the old login.
        /// </summary>
        private void poCmbAuth_EditValueChanged(object e, EventArgs o)
        {
            // Only the two values added in Init can appear here. Any value other than windows
            // enables the credential boxes.
            if ((AuthenticationType)poCmbAuth.EditValue == AuthenticationType.windows)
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
            
            poCmbDb.Properties.Items.Clear();
            // Setting the database value to null fires poCmbDb_EditValueChanged, which returns at
            // its null check without querying.
            poCmbDb.EditValue = null;
            poImageComboBoxCompanies.Properties.Items.Clear();
            // A null company value also fires poImageComboBoxCompanies_RetrieveDataChanged, so any
            // retrieved data is reset as well.
            poImageComboBoxCompanies.EditValue = null;
        }

        /// <summary>
        /// A new server name invalidates the databases and companies loaded from the previous
        /// server.
        /// </summary>
        private void poTxtServerName_EditValueChanged(object e, EventArgs o)
        {
            // Clears the lists the same way an authentication change does. The null database value
            // is ignored by poCmbDb_EditValueChanged.
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;
            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
            
        }

        private void poButton_Click(object e, EventArgs o)
        {
            // Each click reruns the full populate, including a fresh connection check with the
            // current field values.
            PopulateDatabase();
        }

        /// <summary>
        /// Checks the connection without a database, then lists the server's databases and selects
        /// the first one. Every exit path closes the wait form shown at the start.
        /// </summary>
        private void PopulateDatabase()
        {
            IpoExplorer explorer = AppContext.GetService<IpoExplorer>();
            // The wait form is opened through the explorer service by method name, before the
            // empty-server check, so that early return must close it too.
            explorer.InvokeMethod("ShowWaitForm");
            
            poActionLogger logger = new poActionLogger();
            // An empty server name returns silently and leaves the current lists untouched.
            if (string.IsNullOrEmpty(poTxtServerName.Text))
            {
                explorer.InvokeMethod("CloseWaitForm");
                return;
            }
            
            // DataBase is left unset here, unlike in poCmbDb_EditValueChanged and CheckConnection.
            // The timeout comes from the spin edit.
            sedfControlOptions options = new sedfControlOptions();
            options.SystemSetup.DataSource = poTxtServerName.Text;
            options.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            options.SystemSetup.UserID = poTxtUserName.Text;
            options.SystemSetup.Password = poTxtPassword.Text;
            // A non-numeric spin value becomes 0 here.
            options.SystemSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);
            // Replaces the logger created above. Only the connection check's result decides
            // whether to stop.
            logger = options.CheckConnection();
            if (logger.HasErrors())
            {
                explorer.InvokeMethod("CloseWaitForm"); 
                // The wait form is closed before logger.Validate runs on the connection errors.
                logger.Validate();
                return;
            }
            
            // For example, a result of ["A", "B"] gives two items, each with the name as both text
            // and value, and then selects "A".
            List<string> databases = options.GetDatabaseList();
            // Both lists are cleared before refilling, so a stale company list never stays under a
            // new database list.
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;
            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
            // An empty list leaves both combos empty and with no selection.
            if (databases.Count > 0)
            {
                for (int i = 0; i < databases.Count; i++)
                {
                    poCmbDb.Properties.Items.Add(new ImageComboBoxItem() { Description = databases[i], Value = databases[i] });
                }
                // Selecting the first database fires poCmbDb_EditValueChanged, which loads its
                // companies right away.
                poCmbDb.EditValue = databases[0]; 
            }
            explorer.InvokeMethod("CloseWaitForm");
        }

        /// <summary>
        /// A database change reloads the companies of that database. A null value, such as after a
        /// clear in another handler, returns before any query runs.
        /// </summary>
        private void poCmbDb_EditValueChanged(object e, EventArgs o)
        {
            if (poSys.IsNull(poCmbDb.EditValue)) return;

            
            sedfControlOptions options = new sedfControlOptions();
            options.SystemSetup.DataSource = poTxtServerName.Text;
            options.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            options.SystemSetup.UserID = poTxtUserName.Text;
            options.SystemSetup.Password = poTxtPassword.Text;
            // The selected database name is passed on, so the table check and the company query
            // run against that database.
            options.SystemSetup.DataBase = poCmbDb.EditValue.ToString();
            // A fixed 10-second timeout is used here rather than the spin edit value. 10 is also
            // the spin edit's minimum.
            options.SystemSetup.CommandTimeout = 10;
            
            
            // Only the items are cleared here. The selection is set again at the end when the
            // table exists.
            poImageComboBoxCompanies.Properties.Items.Clear();
            // Companies are listed only when the selected database has this table, so other
            // databases leave the company combo empty.
            if (options.ExistsInDB("EliteUser.COM "))
            {
                // The columns are aliased to HE-prefixed names. Below, HEMIGRKEY is used as the
                // item value and HENAME as its text. HEDOYCODE falls back to the DOY ID as text
                // when DOY.CODE is null or empty.
                string sql = @"SELECT COM.ID AS HEMIGRKEY
	                                   ,COM.ABBREVIATION AS HECODE
	                                   ,COM.NAME AS HENAME
	                                   ,COM.TITLE AS HEDISTINCTIVETITLE
	                                   ,COM.INITIALIZATIONDATE AS HESTARTDATE
	                                   ,COM.AFM AS HETIN
	                                   ,(CASE WHEN  ISNULL(DOY.CODE,'')='' THEN CAST(DOY.ID AS NVARCHAR(100)) ELSE DOY.CODE END)  AS HEDOYCODE
	                                   ,OCP.[NAME]   AS HEPROFFESION
                                FROM EliteUser.COM COM LEFT JOIN EliteUser.DOY DOY ON COM.DOYID = DOY.ID
	                                                   LEFT JOIN EliteUser.OCP OCP ON COM.OCPID = OCP.ID";

                var dataSet = options.ExecuteResultSet(sql);
                // Holds the preferred company to select. It stays null when no rule below picks
                // one.
                ImageComboBoxItem imageComboBoxItem = null;
                // Every table in the result set is read, so a batch returning several result sets
                // adds all of their rows to one list.
                if (dataSet.Tables.Count > 0)
                {
                    foreach (System.Data.DataTable table in dataSet.Tables)
                    {
                        foreach (System.Data.DataRow dr in table.Rows)
                        {
                            // Companies already migrated get image 0 from imageCollection1 as a
                            // marker. The others are added without an image.
                            if (CompletedExtCompanies.Contains(dr["HEMIGRKEY"].ToString()))
                            {
                                poImageComboBoxCompanies.Properties.Items.Add(new ImageComboBoxItem()
                                {
                                    Description = dr["HENAME"].ToString(),
                                    Value = dr["HEMIGRKEY"],
                                    ImageIndex = 0
                                });
                            }
                            else
                            {
                                poImageComboBoxCompanies.Properties.Items.Add(new ImageComboBoxItem()
                                {
                                    Description = dr["HENAME"].ToString(),
                                    Value = dr["HEMIGRKEY"],
                                });
                            }
                            
                            // A row matching ExtCompanyID selects that item. Otherwise, when some
                            // companies are already migrated and the current pick is not the
                            // ExtCompanyID item, the first unmarked item is chosen. Example:
                            // ExtCompanyID "K3", rows K1 (migrated), K2, K3. After K1 nothing is
                            // picked, after K2 the pick is K2, and after K3 the pick is K3.
                            if (!string.IsNullOrEmpty(ExtCompanyID) && ExtCompanyID.Equals(dr["HEMIGRKEY"].ToString()))
                            {
                                imageComboBoxItem = poImageComboBoxCompanies.Properties.Items.FirstOrDefault(IsExtCompanyItem);
                            }
                            else if (CompletedExtCompanies.Count() > 0 && (imageComboBoxItem == null || !IsExtCompanyItem(imageComboBoxItem)))
                            {
                                // Returns the first item that does not have image 0, which is the
                                // first company not yet migrated. This is null while every added
                                // item is marked.
                                imageComboBoxItem = poImageComboBoxCompanies.Properties.Items.FirstOrDefault(x => x.ImageIndex != 0);
                            }
                            
                        }
                    }

                    // When no preferred item was found, the first company is selected. With an
                    // empty result set there is no first item to select.
                    if (poSys.IsNull(imageComboBoxItem))
                    {
                        // A selection that changes the value runs ResetRetrieveChange through the
                        // company combo's retrieve handler.
                        poImageComboBoxCompanies.SelectedIndex = 0;
                    }
                    else
                    {
                        poImageComboBoxCompanies.SelectedItem = imageComboBoxItem;
                    }
                }
            }
        }

        /// <summary>
        /// Validation order is server, then database, then a live connection check, then the
        /// company table. Each early return reports one error only.
        /// </summary>
        protected override poActionLogger CheckConnection()
        {
            poActionLogger logger = new poActionLogger();
            // The server is tested by its EditValue being null. PopulateDatabase instead tests the
            // text for being empty.
            if (poSys.IsNull(poTxtServerName.EditValue))
            {
                logger.AddError(seResources.sMsg00007);
                return logger;
            }
            
            if (poSys.IsNull(poCmbDb.EditValue))
            {
                logger.AddError(seResources.sMsg00009);
                return logger;
            }

            // Unlike the company load, this check uses the selected database and the spin edit
            // timeout.
            sedfControlOptions options = new sedfControlOptions();
            options.SystemSetup.DataSource = poTxtServerName.Text;
            options.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            options.SystemSetup.UserID = poTxtUserName.Text;
            options.SystemSetup.Password = poTxtPassword.Text;
            options.SystemSetup.DataBase = poCmbDb.EditValue.ToString();
            options.SystemSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);
            // Connection errors are merged but do not stop the method, so the table check below
            // still runs after a failed connection.
            logger.Merge(options.CheckConnection());
            
            // Runs even after a failed connection check, so the logger can hold both the merged
            // connection errors and the invalid-database error.
            if (!options.ExistsInDB("EliteUser.COM "))
            {
                // The company list is emptied when the database lacks the table, so no company
                // from a previous database stays selectable.
                poImageComboBoxCompanies.Properties.Items.Clear();
                logger.AddError(seResources.sInvalidControlDatabase);
                return logger;
            }
            // When the table exists, the logger holds only what the connection check merged.
            return logger;
        }
        /// <summary>
        /// The base values are stored first. The fields of this form then overwrite the connection
        /// part, and empty text becomes null.
        /// </summary>
        protected override void UpdateSystemSetup()
        {
            base.UpdateSystemSetup();
            TransferSetup.DataSource = poSys.ConvertToStringOrNull(poTxtServerName.EditValue);
            TransferSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            TransferSetup.UserID = poSys.ConvertToStringOrNull(poTxtUserName.EditValue);
            TransferSetup.Password = poSys.ConvertToStringOrNull(poTxtPassword.EditValue);
            TransferSetup.DataBase = poSys.ConvertToStringOrNull(poCmbDb.EditValue);
            // The spin edit defaults to 30 and is limited to the range 10 to 9999 in
            // InitializeComponent. A non-numeric value is stored as 0.
            TransferSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);
        }


        /// <summary>
        /// Runs only when the base resolves a migration to resume. It refills the connection fields
        /// from the saved setup and jumps the wizard to its step.
        /// </summary>
        protected override bool ResolveMigrationProcessBase()
        {
            bool res = base.ResolveMigrationProcessBase();
            // Both conditions must hold: the base resolution must succeed and ResumeProcess must
            // be set.
            if (res && ResumeProcess)
            {
                // Restoring authentication first fires poCmbAuth_EditValueChanged, which enables
                // or clears the credential boxes. The user name and password are set after it so
                // that handler does not wipe them.
                poCmbAuth.EditValue = TransferSetup.Auth;
                // Setting the server fires its handler, which clears both lists. This does no
                // harm, because PopulateDatabase refills them just after.
                poTxtServerName.EditValue = TransferSetup.DataSource;
                poTxtUserName.EditValue = TransferSetup.UserID;
                poTxtPassword.EditValue = TransferSetup.Password;
                // The database list must be filled before the saved database is restored, because
                // the combo only holds the items PopulateDatabase adds. Setting the database then
                // fires poCmbDb_EditValueChanged, which reloads the company list before the wizard
                // moves on.
                PopulateDatabase();
                poCmbDb.EditValue = TransferSetup.DataBase;
                // Runs only after the fields, the database list and the company list are restored.
                MoveToStep();
            }
            return res;
        }
        
        /// <summary>
        /// Disposes the designer container only when disposing is true. The base dispose always
        /// runs.
        /// </summary>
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
        /// Creates the connection controls, adds them to poGroupControl1, sets the timeout spin to
        /// 30 within 10 to 9999, and resizes the inherited pages. The inherited components are put
        /// into BeginInit and SuspendLayout first and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sedfControlTransferF));
            this.poLabelControl8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.ctrlCmdTimeout = new Poseidon.Win.Controls.Dev.poSpinEdit();
            this.poLabelControl5 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel9 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poButton = new Poseidon.Win.Controls.Dev.poSimpleButton();
            this.poLabel7 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poLabel8 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poCmbAuth = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            this.poLabel6 = new Poseidon.Win.Controls.Dev.poLabelControl();
            this.poTxtUserName = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poTxtPassword = new Poseidon.Win.Controls.Dev.poTextEdit();
            this.poCmbDb = new Poseidon.Win.Controls.Dev.poImageComboBoxEdit();
            this.poTxtServerName = new Poseidon.Win.Controls.Dev.poTextEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // poWelcomePage
            // 
            this.poWelcomePage.Size = new System.Drawing.Size(646, 389);
            this.poWelcomePage.Text = "Connecting to Control";
            // 
            // poWizardControl1
            // 
            this.poWizardControl1.Size = new System.Drawing.Size(687, 556);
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
            this.poLabelControl1.Text = resources.GetString("poLabelControl1.Text");
            // 
            // poLabelControl6
            // 
            this.poLabelControl6.Location = new System.Drawing.Point(316, 358);
            // 
            // poCmbImpMode
            // 
            this.poCmbImpMode.Location = new System.Drawing.Point(430, 355);
            // 
            // poGroupControl1
            // 
            this.poGroupControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.poGroupControl1.Appearance.Options.UseBackColor = true;
            this.poGroupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.poGroupControl1.Controls.Add(this.poTxtServerName);
            this.poGroupControl1.Controls.Add(this.poLabelControl8);
            this.poGroupControl1.Controls.Add(this.ctrlCmdTimeout);
            this.poGroupControl1.Controls.Add(this.poLabelControl5);
            this.poGroupControl1.Controls.Add(this.poLabel9);
            this.poGroupControl1.Controls.Add(this.poButton);
            this.poGroupControl1.Controls.Add(this.poLabel7);
            this.poGroupControl1.Controls.Add(this.poLabel8);
            this.poGroupControl1.Controls.Add(this.poCmbAuth);
            this.poGroupControl1.Controls.Add(this.poLabel6);
            this.poGroupControl1.Controls.Add(this.poTxtUserName);
            this.poGroupControl1.Controls.Add(this.poTxtPassword);
            this.poGroupControl1.Controls.Add(this.poCmbDb);
            this.poGroupControl1.ShowCaption = false;
            this.poGroupControl1.Size = new System.Drawing.Size(614, 205);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl2, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poSimpleButton1, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poDateImpCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControlDateCap, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poCmbDb, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtPassword, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtUserName, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel6, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poCmbAuth, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel8, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel7, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poButton, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabel9, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl5, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.ctrlCmdTimeout, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poLabelControl8, 0);
            this.poGroupControl1.Controls.SetChildIndex(this.poTxtServerName, 0);
            // 
            // poLabelControl2
            // 
            this.poLabelControl2.Location = new System.Drawing.Point(6, 13);
            // 
            // poSimpleButton1
            // 
            this.poSimpleButton1.Location = new System.Drawing.Point(437, 73);
            // 
            // poGroupControl2
            // 
            this.poGroupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // poDateFrom
            // 
            this.poDateFrom.EditValue = null;
            // 
            // poDateImp
            // 
            this.poDateImp.EditValue = null;
            // 
            // poLabelControlCompanies
            // 
            this.poLabelControlCompanies.Size = new System.Drawing.Size(49, 13);
            this.poLabelControlCompanies.Text = "Company:";
            // 
            // poImageComboBoxCompanies
            // 
            this.poImageComboBoxCompanies.Size = new System.Drawing.Size(314, 20);
            // 
            // poCompanyDetails
            // 
            this.poCompanyDetails.Size = new System.Drawing.Size(646, 389);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Size = new System.Drawing.Size(198, 560);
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
            this.poChkBoxSkipChecks.Location = new System.Drawing.Point(4, 355);
            // 
            // poCommonDtPage
            // 
            this.poCommonDtPage.Size = new System.Drawing.Size(646, 389);
            // 
            // poImportPage
            // 
            this.poImportPage.Size = new System.Drawing.Size(646, 389);
            // 
            // poEntitiesPage
            // 
            this.poEntitiesPage.Size = new System.Drawing.Size(646, 389);
            // 
            // poRetrieveData
            // 
            this.poRetrieveData.Size = new System.Drawing.Size(646, 389);
            // 
            // poPrecheckPage
            // 
            this.poPrecheckPage.Size = new System.Drawing.Size(646, 389);
            // 
            // poDateImpCap
            // 
            this.poDateImpCap.EditValue = null;
            this.poDateImpCap.Location = new System.Drawing.Point(142, 176);
            // 
            // poLabelControlDateCap
            // 
            this.poLabelControlDateCap.Location = new System.Drawing.Point(7, 179);
            this.poLabelControlDateCap.Size = new System.Drawing.Size(74, 13);
            this.poLabelControlDateCap.Text = "Migration Date:";
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(909, 580);
            // 
            // RootPanel
            // 
            this.RootPanel.Size = new System.Drawing.Size(909, 580);
            // 
            // poLabelControl8
            // 
            this.poLabelControl8.Location = new System.Drawing.Point(7, 157);
            this.poLabelControl8.Name = "poLabelControl8";
            this.poLabelControl8.Size = new System.Drawing.Size(370, 13);
            this.poLabelControl8.TabIndex = 49;
            this.poLabelControl8.Text = "Please specify up to which date you wish to migrate Transaction from Control";
            // 
            // ctrlCmdTimeout
            // 
            this.ctrlCmdTimeout.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ctrlCmdTimeout.Location = new System.Drawing.Point(133, 118);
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
            this.ctrlCmdTimeout.Size = new System.Drawing.Size(98, 20);
            this.ctrlCmdTimeout.TabIndex = 48;
            // 
            // poLabelControl5
            // 
            this.poLabelControl5.Location = new System.Drawing.Point(7, 118);
            this.poLabelControl5.Name = "poLabelControl5";
            this.poLabelControl5.Size = new System.Drawing.Size(119, 13);
            this.poLabelControl5.TabIndex = 47;
            this.poLabelControl5.Text = "Command Timeout (sec):";
            // 
            // poLabel9
            // 
            this.poLabel9.Location = new System.Drawing.Point(7, 76);
            this.poLabel9.Name = "poLabel9";
            this.poLabel9.Size = new System.Drawing.Size(50, 13);
            this.poLabel9.TabIndex = 38;
            this.poLabel9.Text = "Password:";
            // 
            // poButton
            // 
            this.poButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.poButton.Location = new System.Drawing.Point(315, 98);
            this.poButton.Name = "poButton";
            this.poButton.Size = new System.Drawing.Size(20, 18);
            this.poButton.TabIndex = 45;
            this.poButton.ToolTip = "Refresh Database List";
            // 
            // poLabel7
            // 
            this.poLabel7.Location = new System.Drawing.Point(7, 34);
            this.poLabel7.Name = "poLabel7";
            this.poLabel7.Size = new System.Drawing.Size(74, 13);
            this.poLabel7.TabIndex = 40;
            this.poLabel7.Text = "Authentication:";
            // 
            // poLabel8
            // 
            this.poLabel8.Location = new System.Drawing.Point(7, 55);
            this.poLabel8.Name = "poLabel8";
            this.poLabel8.Size = new System.Drawing.Size(56, 13);
            this.poLabel8.TabIndex = 39;
            this.poLabel8.Text = "User Name:";
            // 
            // poCmbAuth
            // 
            this.poCmbAuth.Location = new System.Drawing.Point(133, 34);
            this.poCmbAuth.Name = "poCmbAuth";
            this.poCmbAuth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.poCmbAuth.Properties.UpdateImmediatelyObject = false;
            this.poCmbAuth.Size = new System.Drawing.Size(178, 20);
            this.poCmbAuth.TabIndex = 42;
            // 
            // poLabel6
            // 
            this.poLabel6.Location = new System.Drawing.Point(7, 97);
            this.poLabel6.Name = "poLabel6";
            this.poLabel6.Size = new System.Drawing.Size(50, 13);
            this.poLabel6.TabIndex = 41;
            this.poLabel6.Text = "Database:";
            // 
            // poTxtUserName
            // 
            this.poTxtUserName.Location = new System.Drawing.Point(133, 55);
            this.poTxtUserName.Name = "poTxtUserName";
            this.poTxtUserName.Size = new System.Drawing.Size(178, 20);
            this.poTxtUserName.TabIndex = 43;
            // 
            // poTxtPassword
            // 
            this.poTxtPassword.Location = new System.Drawing.Point(133, 76);
            this.poTxtPassword.Name = "poTxtPassword";
            this.poTxtPassword.Properties.PasswordChar = '*';
            this.poTxtPassword.Size = new System.Drawing.Size(178, 20);
            this.poTxtPassword.TabIndex = 44;
            // 
            // poCmbDb
            // 
            this.poCmbDb.Location = new System.Drawing.Point(133, 97);
            this.poCmbDb.Name = "poCmbDb";
            this.poCmbDb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.poCmbDb.Properties.UpdateImmediatelyObject = false;
            this.poCmbDb.Size = new System.Drawing.Size(178, 20);
            this.poCmbDb.TabIndex = 46;
            // 
            // poTxtServerName
            // 
            this.poTxtServerName.Location = new System.Drawing.Point(133, 12);
            this.poTxtServerName.Name = "poTxtServerName";
            this.poTxtServerName.Size = new System.Drawing.Size(178, 20);
            this.poTxtServerName.TabIndex = 50;
            // 
            // sedfControlTransferF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 580);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("sedfControlTransferF.IconOptions.Icon")));
            this.Name = "sedfControlTransferF";
            this.Text = "Import from Control";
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
            ((System.ComponentModel.ISupportInitialize)(this.poCmbAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poCmbDb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poTxtServerName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Retrieve Data Change

        /// <summary>
        /// Each of the six handlers below only calls ResetRetrieveChange. Init attaches them to the
        /// fields that feed data retrieval.
        /// </summary>
        private void poTxtServerName_RetrieveDataChanged(object e, EventArgs o)
        {
            ResetRetrieveChange();
        }

        private void poTxtUserName_RetrieveDataChanged(object e, EventArgs o)
        {
            ResetRetrieveChange();
        }

        private void poTxtPassword_RetrieveDataChanged(object e, EventArgs o)
        {
            ResetRetrieveChange();
        }

        private void poCmbAuth_RetrieveDataChanged(object e, EventArgs o)
        {
            ResetRetrieveChange();
        }

        private void poDateImp_RetrieveDataChanged(object e, EventArgs o)
        {
            ResetRetrieveChange();
        }

        private void poImageComboBoxCompanies_RetrieveDataChanged(object e, EventArgs o)
        {
            ResetRetrieveChange();
        }

        /// <summary>
        /// Matches a combo item whose value, as text, equals the current ExtCompanyID.
        /// </summary>
        private bool IsExtCompanyItem(ImageComboBoxItem e)
        {
            // The value is compared as text. For example, a row key of 5 gives "5", which matches
            // ExtCompanyID "5". A null ExtCompanyID never matches.
            return e.Value.ToString() == ExtCompanyID;
        }
        #endregion

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl8;
        /// <summary>
        /// The timeout in seconds, read by PopulateDatabase, CheckConnection and UpdateSystemSetup.
        /// The company load in poCmbDb_EditValueChanged does not read it.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poSpinEdit ctrlCmdTimeout;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabelControl5;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel9;
        /// <summary>
        /// The small refresh button next to the database combo. Its click runs PopulateDatabase.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poSimpleButton poButton;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel7;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel8;
        /// <summary>
        /// Holds AuthenticationType values. Init adds only windows and sqlServer.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbAuth;
        private Poseidon.Win.Controls.Dev.poLabelControl poLabel6;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtUserName;
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtPassword;
        /// <summary>
        /// Each item has the database name as both its text and its value. PopulateDatabase fills
        /// it.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poImageComboBoxEdit poCmbDb;
        /// <summary>
        /// An edit here clears the database and company lists and resets retrieved data.
        /// </summary>
        private Poseidon.Win.Controls.Dev.poTextEdit poTxtServerName;
    }
}
