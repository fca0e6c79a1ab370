/*
 * Fills the Atlantis connection page of the wizard. Server, authentication, user and password feed
 * doDatabase, which checks the connection and fills poCmbDb with the server's databases. When a
 * database is chosen, its active COMPANY rows fill the company combo. Completed companies are
 * marked with an icon, and one company is preselected. Editing a connection field clears the lists
 * that depend on it, and any edit to connection, date or company fields calls ResetRetrieveChange;
 * Init in the other partial file attaches all of these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI;
using seDataTransfer.Obj.Connectivity.Atlantis;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Win.Connectivity.SystemForms
{
    public partial class sedfAtlantisTransferF : sedfConnectivityF
    {
        /// <summary>
        /// Shows the "String" cell of GViewCommon's focused row in a message box; the direct cast
        /// throws if that cell holds a non-string value.
        /// </summary>
        private void poButton_Click1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            MessageBox.Show((string)GViewCommon.GetFocusedRowCellValue("String"));
        }
        void poImageComboBoxDb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!poCmbDb.EditValue.IsNull())
            {
                sedfAtlantisOptions options = new sedfAtlantisOptions();
                options.SystemSetup.DataSource = poTxtServerName.Text;
                options.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
                options.SystemSetup.UserID = poTxtUserName.Text;
                options.SystemSetup.Password = poTxtPassword.Text;
                options.SystemSetup.DataBase = poCmbDb.EditValue.ToString();
                // The company lookup uses a fixed 10-second timeout, not the value in
                // ctrlCmdTimeout.
                options.SystemSetup.CommandTimeout = 10;
                // The list is cleared before the table check, so a database without a COMPANY
                // table leaves the combo empty.
                poImageComboBoxCompanies.Properties.Items.Clear();
                if (!options.ExistsInDB("COMPANY"))
                    return;

                string strSQLStatement = "SELECT CODEID,[NAME] FROM COMPANY WHERE ISACTIVE = 1";
                System.Data.DataSet dSet = options.ExecuteResultSet(strSQLStatement);
                var Selected = default(ImageComboBoxItem);
                if (dSet.Tables.Count > 0)
                {
                    foreach (DataTable table in dSet.Tables)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            // Image index 0 is the first image in imageCollection1, which Init
                            // sets as the combo's SmallImages; it marks companies already
                            // completed.
                            if (CompletedExtCompanies.Contains(row["CODEID"].ToString()))
                            {
                                poImageComboBoxCompanies.Properties.Items.Add(new ImageComboBoxItem(row["NAME"].ToString(), row["CODEID"], 0));
                            }
                            else
                            {
                                poImageComboBoxCompanies.Properties.Items.Add(new ImageComboBoxItem(row["NAME"].ToString(), row["CODEID"]));
                            }

                            // The stored ExtCompanyID wins when it matches a row. Otherwise, once
                            // some companies are completed, the first item without the completed
                            // icon is chosen, unless the stored company was already found.
                            if (!string.IsNullOrEmpty(ExtCompanyID) && ExtCompanyID.Equals(row["CODEID"].ToString()))
                            {
                                Selected = poImageComboBoxCompanies.Properties.Items.FirstOrDefault(s => s.Value.ToString() == ExtCompanyID);
                            }
                            else if (CompletedExtCompanies.Count() > 0 && (Selected.IsNull() || Selected.Value.ToString() != ExtCompanyID))
                            {
                                // For example, with rows A, B and C, only A completed and no
                                // stored ID: row A finds no unmarked item, row B selects B, and
                                // row C selects B again.
                                Selected = poImageComboBoxCompanies.Properties.Items.FirstOrDefault(x => x.ImageIndex != 0);
                            }

                        }
                    }

                    // When nothing was picked, the first company in the list becomes the
                    // selection.
                    if (Selected.IsNull())
                    {
                        poImageComboBoxCompanies.SelectedIndex = 0;
                    }
                    else
                    {
                        poImageComboBoxCompanies.SelectedItem = Selected;
                    }

                }
            }
        }



        void poImageComboBoxDb_Enter(object sender, EventArgs e)
        {
            // Each time the combo gains focus, the server is queried again and the selection
            // resets to the first database.
            doDatabase();
        }



        void poButton_Click(object sender, EventArgs e)
        {
            doDatabase();
        }

        private void doDatabase()
        {
            // Heracles headsup
            IpoExplorer winexplorer = AppContext.GetService<IpoExplorer>();
            // Every return path below closes this wait form again.
            winexplorer.InvokeMethod("ShowWaitForm");

            poActionLogger MyActionLogger = new poActionLogger();
            // With no server name the method returns without contacting anything, and the current
            // lists are kept.
            if (string.IsNullOrEmpty(poTxtServerName.Text))
            {
                winexplorer.InvokeMethod("CloseWaitForm");
                return;
            }
            sedfAtlantisOptions options = new sedfAtlantisOptions();
            options.SystemSetup.DataSource = poTxtServerName.Text;
            options.SystemSetup.Auth = (AuthenticationType)poCmbAuth.EditValue;
            options.SystemSetup.UserID = poTxtUserName.Text;
            options.SystemSetup.Password = poTxtPassword.Text;
            options.SystemSetup.CommandTimeout = poSys.ConvToInt32OrZero(ctrlCmdTimeout.EditValue);

            MyActionLogger = options.CheckConnection();
            // A failed connection check leaves both lists unchanged and passes the errors to
            // Validate.
            if (MyActionLogger.HasErrors())
            {
                // Heracles headsup Close
                winexplorer.InvokeMethod("CloseWaitForm");
                MyActionLogger.Validate();
                return;
            }

            List<string> Dbases = options.GetDatabaseList();
            // Both lists are emptied first so entries from an earlier server never remain. Setting
            // null makes the company loader return at once.
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;
            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
            if (Dbases.Count > 0)
            {
                for (int i = 0; i < Dbases.Count; i++)
                {
                    poCmbDb.Properties.Items.Add(new ImageComboBoxItem(Dbases[i], Dbases[i]));
                }
                // Selecting the first database fires poCmbDb's EditValueChanged handlers, which
                // load its companies and call ResetRetrieveChange.
                poCmbDb.EditValue = Dbases[0];
            }


            // Heracles headsup Close
            winexplorer.InvokeMethod("CloseWaitForm");
        }

        private void poCmbAuth_EditValueChanged(object sender, EventArgs e)
        {
            // Windows authentication sends no credentials, so both fields are blanked and
            // disabled. Blanking them also fires their own change handlers.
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
            // Databases and companies listed under the old credentials are dropped; doDatabase
            // must run again to refill them.
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;
            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
        }



        /// <summary>
        /// A new server name drops the lists built for the previous server.
        /// </summary>
        void poTxtServerName_EditValueChanged(object sender, EventArgs e)
        {
            poCmbDb.Properties.Items.Clear();
            poCmbDb.EditValue = null;
            poImageComboBoxCompanies.Properties.Items.Clear();
            poImageComboBoxCompanies.EditValue = null;
        }

        /// <summary>
        /// This handler and every handler below only call ResetRetrieveChange, so each change to an
        /// input on the connection or company pages is reported to the base form.
        /// </summary>
        void poCmbDb_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poTxtPassword_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poCmbAuth_EditValueChanged1(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poTxtUserName_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poTxtServerName_EditValueChanged1(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poDateFrom_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poDateImp_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }

        void poImageComboBoxCompanies_EditValueChanged(object sender, EventArgs e)
        {
            ResetRetrieveChange();
        }
    }
}
