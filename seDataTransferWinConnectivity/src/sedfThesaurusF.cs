/*
 * Shows the thesaurus of source-to-target name pairs in an editable grid, one page of rows at a
 * time, and saves, imports and exports it through server proxy calls on sedfDataTransfer.
 * DefineForm builds the layout and the bsThesaurus binding source, Init reads the record count and
 * page size and wires menus and navigator buttons, and LoadData fetches the first page and then
 * sets up the page box. Every page change goes through cbslGetThesaurusData, which first saves
 * pending edits, then reloads the grid and updates the page fields and button states. Edits and
 * appended rows set the shared ScreenerIsDirty flag and put a "*" before the caption; a save
 * clears both.
 */
using DevExpress.XtraEditors;
using Hercules.Libs.Base.Schema;
using Hercules.Libs.UI.Schema;
using Hercules.Win.Forms.Defined;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Helpers;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Schema;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Controls.Complex;
using Poseidon.Win.Controls.VS;
using Poseidon.Win.Framework;
using Poseidon.Win.Framework.Dialogs;
using Poseidon.Win.Forms.Defined;
using Poseidon.Win.Forms.Definitions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Poseidon.Libs.Base.Helpers;

namespace seDataTransfer.Win.Connectivity
{
    public class sedfThesaurusF : heDefinedBaseF
     {
        /// <summary>
        /// One-based number of the page on screen; cbslGetThesaurusData sets it only after that
        /// page's data is loaded.
        /// </summary>
        private int _mCurrPage;
        /// <summary>
        /// Derived in cbslGetThesaurusData as the ceiling of record count over page size, for
        /// example 250 records at 100 per page gives 3 pages; 0 records gives 0 pages.
        /// </summary>
        private int _mTotalPages;
        /// <summary>
        /// Total record count, read once in Init and not refreshed by later saves or imports.
        /// </summary>
        private int _msedfRecsCount;
        private int _msedfRecsPerStack;
        private poTextEdit ctrlPageInfo;

        /// <summary>
        /// Paging starts at page 1, the page LoadData loads first.
        /// </summary>
        public sedfThesaurusF() : base()
        {
            _mCurrPage = 1;
        }

        protected override void DefineForm()
        {
            base.DefineForm();

            Caption = seResources.sThesaurus;
            Width = 1000;
            Height = 800;
            Resizable = true;

            LayoutMaxID = (short)Defs.LayoutItems.Max;

            // The grid, the text edits and later code all find this source by the alias
            // "bsThesaurus", so that alias must stay the same in each place.
            poBindingSource n_ds = new poBindingSource(this.Form.DynamicContainer);
            n_ds.Alias = "bsThesaurus";
            n_ds.AutoEnabled = true;
            BindingSources.Add(n_ds);



            this.LayoutStack((short)Defs.LayoutItems.Stack, 90, true, seResources.sThesaurusEntries, () =>
            {

                this.LayoutGrid((short)Defs.LayoutItems.gThesaurus, 100, true, null,
                    "bsThesaurus", poDefinedLayoutGridMode.grmDefault, () =>
                    {
                        // Both edits bind to columns of the fetched table, so the server data must
                        // return HESOURCENAME and HETARGETNAME.
                        LayoutTextEdit((short)Defs.LayoutItems.edtSourceName, 50, true, seResources.sSourceName, "bsThesaurus", "HESOURCENAME");
                        LayoutTextEdit((short)Defs.LayoutItems.edtTargetName, 50, true, seResources.sTargetName, "bsThesaurus", "HETARGETNAME");
                    }
                );

                this.LayoutButtonsNavigator((short)Defs.LayoutItems.Btns, 100, true, null, (short)Defs.LayoutItems.gThesaurus);
                // The page box is added to the navigator, and createPageInfoControl also stores it
                // in the ctrlPageInfo field, which setPageButtonsState and setPageControl use
                // later.
                LayoutObjectByID<poButtonsNavigator>((short)Defs.LayoutItems.Btns).AddExtraControl((short)Defs.LayoutItems.ctrlPageInfo, "ctrlPageInfo", createPageInfoControl());
            });
        }

        private System.Windows.Forms.Control createPageInfoControl()
        {
            this.ctrlPageInfo = new poTextEdit();
            this.ctrlPageInfo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ctrlPageInfo.Name = "ctrlPageInfo";
            // The EditValueChanged handler is attached only after this value is set, so the
            // initial 0 does not trigger a page load.
            this.ctrlPageInfo.EditValue = 0;
            this.ctrlPageInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.ctrlPageInfo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ctrlPageInfo.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ctrlPageInfo.Font = new System.Drawing.Font("Calibri", 9f);
            this.ctrlPageInfo.EditValueChanged += new EventHandler(ctrlPageInfo_EditValueChanged);
            return this.ctrlPageInfo;
        }

        /// <summary>
        /// Expects text of the form "page/total", as the mask set in setPageControl produces. A
        /// value without a slash, such as the plain page number that setPageButtonsState writes,
        /// splits into one part and loads nothing, so setting the page box from code does not
        /// reload. An empty page part or page 0 is ignored as well. Nothing loads before the grid
        /// source has a table.
        /// </summary>
        private void ctrlPageInfo_EditValueChanged(object sender, EventArgs e)
        {
            poTextEdit currCtrl = sender as poTextEdit;
            currCtrl.DoValidate();

            if ((this.LayoutObjectByID<poGridControl>((int)Defs.LayoutItems.gThesaurus).MainView.DataSource as poBindingSource).DataSource == null)
                return;

            if (String.IsNullOrEmpty(Convert.ToString(currCtrl.EditValue)))
                return;

            string[] values = Convert.ToString(currCtrl.EditValue).Split('/');

            if (values.Length > 1)
            {
                if (String.IsNullOrEmpty(values[0]))
                    return;

                int page = Convert.ToInt32(values[0]);
                if (page != 0)
                {
                    this.cbslGetThesaurusData(page);
                }
            }

        }

        protected override void Init()
        {
            base.Init();
            
            // The count is fetched once here, before any page loads, because cbslGetThesaurusData
            // passes it to the paged query and uses it to work out the page total.
            this._msedfRecsCount = this.AppContext.CallObjectProxyMethod<int>("Hercules", "sedfDataTransfer", "sGetThesaurusDataCount");

            this._msedfRecsPerStack = this.AppContext.SystemParams.MaxBrowserRecords;

            // The custom navigator buttons are set up before the menu and event wiring; their
            // callbacks read _mCurrPage and _mTotalPages when clicked, not when defined.
            this.DefineNavigatorButtons();

            this.FormMenu.AddItem(new poFormMenuItem() { Kind = poFormMenuItemKind.fmRefresh, Style = poFormMenuItemStyle.ddbsVisible, Caption = seResources.sRefresh }, Mni_fmRefresh_OnClick);
            this.FormMenu.AddItem(new poFormMenuItem() { Kind = poFormMenuItemKind.fmSave, Style = poFormMenuItemStyle.ddbsVisible }, Mni_fmSave_OnClick);
            this.FormMenu.AddItem(new poFormMenuItem() { Kind = poFormMenuItemKind.fmCancel, Style = poFormMenuItemStyle.ddbsVisible }, Mni_fmCancel_OnClick);
            this.FormMenu.AddItem(new poFormMenuItem() { Kind = poFormMenuItemKind.fmClose, Style = poFormMenuItemStyle.ddbsVisible }, Mni_fmClose_OnClick);

            this.FormMenu.AddItem(new poFormMenuItem()
            {
                Kind = poFormMenuItemKind.fmCustom,
                Style = poFormMenuItemStyle.ddbsVisible,
                Caption = seResources.sImportThesaurus
            }, mni_FmImportThesaurus_OnClick);

            this.FormMenu.AddItem(new poFormMenuItem()
            {
                Kind = poFormMenuItemKind.fmCustom2,
                Style = poFormMenuItemStyle.ddbsVisible,
                Caption = seResources.sExportThesaurus
            }, mni_fmExportThesaurus_OnClick);


            // Handles the navigator's own buttons, of which only Append is acted on.
            this.LayoutObjectByID<poButtonsNavigator>((short)Defs.LayoutItems.Btns).AfterButtonClick += OnNavigatorButtonClick;

            poGridView gv = this.LayoutObjectByID<poGridControl>((int)Defs.LayoutItems.gThesaurus).MainView as poGridView;
            gv.CellValueChanging += Gv_CellValueChanging;
        }

        /// <summary>
        /// The check on ScreenerIsDirty means only the first change adds the "*" to the caption, so
        /// further edits do not add more.
        /// </summary>
        private void Gv_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!this.ScreenerIsDirty)
            {
                this.ScreenerIsDirty = true;
                this.Caption = "*" + this.Caption;
            }
        }

        protected override void LoadData()
        {
            base.LoadData();
            // Order matters: cbslGetThesaurusData computes _mTotalPages, which setPageControl then
            // uses to build the page mask.
            this.cbslGetThesaurusData(_mCurrPage);
            this.setPageControl();
        }
     

        /// <summary>
        /// A new row gets a sequential GUID in HEID at once, so it has a value in the column the
        /// save uses as key, and the form is marked dirty even before any cell is typed in.
        /// </summary>
        private void OnNavigatorButtonClick(NavigatorButtonType obj)
        {
            if (obj == NavigatorButtonType.Append) {
                ((this.BindingSources["bsThesaurus"]).Current as DataRowView).Row["HEID"] = Poseidon.Libs.Base.poSys.SequentialGuid();
                if (!this.ScreenerIsDirty)
                {
                    this.ScreenerIsDirty = true;
                    this.Caption = "*" + this.Caption;
                }
            }
        }
        private void DefineNavigatorButtons()
        {
            poButtonsNavigator btns = this.LayoutObjectByID<poButtonsNavigator>((short)Defs.LayoutItems.Btns);
            
            // Each button reloads through cbslGetThesaurusData with a target page worked out from
            // the fields at click time; for example, Next on page 2 of 3 loads page 3.
            btns.SetCustomButton((int)Defs.LayoutItemBtnsNavigator.First, seResources.sFirst, Poseidon.Libs.UI.Schema.poFormMenuItemKind.fmFirst, () => { this.cbslGetThesaurusData(1); });
            btns.SetCustomButton((int)Defs.LayoutItemBtnsNavigator.Previous, seResources.sPrevious, Poseidon.Libs.UI.Schema.poFormMenuItemKind.fmPrevious, () => this.cbslGetThesaurusData(this._mCurrPage - 1));
            btns.SetCustomButton((int)Defs.LayoutItemBtnsNavigator.Next, seResources.sNext, Poseidon.Libs.UI.Schema.poFormMenuItemKind.fmNext, () =>  this.cbslGetThesaurusData(this._mCurrPage + 1) );
            btns.SetCustomButton((int)Defs.LayoutItemBtnsNavigator.Last, seResources.sLast, Poseidon.Libs.UI.Schema.poFormMenuItemKind.fmLast, () => this.cbslGetThesaurusData(this._mTotalPages));
            // Runs whenever the navigator refreshes its state. It recomputes enabled flags with
            // the same rule as setPageButtonsState: First and Previous only above page 1, Next and
            // Last only on a positive page below the total.
            btns.SetButtonsState += (dataSource) =>
            {
                poGridView gv = this.LayoutObjectByID<poGridControl>((int)Defs.LayoutItems.gThesaurus).MainView as poGridView;

                btns.SetCustomButtonEnabled((int)Defs.LayoutItemBtnsNavigator.First, (_mCurrPage > 1));

                btns.SetCustomButtonEnabled((int)Defs.LayoutItemBtnsNavigator.Previous, (_mCurrPage > 1));

                btns.SetCustomButtonEnabled((int)Defs.LayoutItemBtnsNavigator.Next, ((_mCurrPage > 0) && (_mCurrPage < _mTotalPages)));
                btns.SetCustomButtonEnabled((int)Defs.LayoutItemBtnsNavigator.Last, ((_mCurrPage > 0) && (_mCurrPage < _mTotalPages)));
            };
        }

        /// <summary>
        /// Pending edits are saved only when moving to a different page. For the same page, as with
        /// Refresh, the grid table is replaced by freshly fetched data without a save.
        /// </summary>
        private void cbslGetThesaurusData(int page)
        {
            if (this.ScreenerIsDirty && page != this._mCurrPage)
                this.saveThesaurus();
            DataSet ds = new DataSet();
            // With the show-all setting equal to 1, the whole table loads whatever page is asked
            // for, though the page fields are still updated below.
            if (this.AppContext.SystemParams.BrowserShowAllRercs == 1)
            {
                ds = this.AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetThesaurusData");
            }
            else
            {
                ds = this.AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetThesaurusPagedData"
                                                   , page 
                                                   , this._msedfRecsPerStack 
                                                   , this._msedfRecsCount);
            }

            (this.BindingSources["bsThesaurus"] as poBindingSource).DataSource = ds.Tables[0];
            (this.BindingSources["bsThesaurus"] as poBindingSource).ResetBindings(true);
            // The current page is set only after the fetch succeeds, so a failed call leaves the
            // old page number in place.
            this._mCurrPage = page;
            _mTotalPages = (int)Math.Ceiling((double)_msedfRecsCount / (double)_msedfRecsPerStack);
            // For example, on page 3 of 3 First and Previous are on and Next and Last are off;
            // with 0 total pages both Next and Last are off.
            setPageButtonsState((_mCurrPage > 1), _mCurrPage > 0 && _mCurrPage < _mTotalPages);
        }

        /// <summary>
        /// Indices 0 to 3 match the values of Defs.LayoutItemBtnsNavigator. Index 4, outside that
        /// enum, is enabled only when the grid has rows and one of them is focused.
        /// </summary>
        private void setPageButtonsState(bool EnabledFirstPrev, bool EnabledNextLast)
        {
            poButtonsNavigator pseNav = this.LayoutObjectByID<poButtonsNavigator>((short)Defs.LayoutItems.Btns);
            pseNav.SetCustomButtonEnabled(0, EnabledFirstPrev);
            pseNav.SetCustomButtonEnabled(1, EnabledFirstPrev);
            pseNav.SetCustomButtonEnabled(2, EnabledNextLast);
            pseNav.SetCustomButtonEnabled(3, EnabledNextLast);
            poGridView gv = this.LayoutObjectByID<poGridControl>((int)Defs.LayoutItems.gThesaurus).MainView as poGridView;
            pseNav.SetCustomButtonEnabled(4, (gv.RowCount>0) && (gv.FocusedRowHandle >= 0));

            // Writes the bare page number, which the EditValueChanged handler ignores because it
            // has no slash.
            this.ctrlPageInfo.EditValue = _mCurrPage;
        }

        private void setPageControl()
        {
            // Builds a regex mask that takes a page from 1 to the total followed by "/total", so
            // typed input arrives in the form the EditValueChanged handler parses; it depends on
            // _mTotalPages being computed first.
            this.ctrlPageInfo.Properties.Mask.EditMask = String.Format("{0}/{1}", Poseidon.Libs.Base.Helpers.poRegexHelper.Range(1, this._mTotalPages), this._mTotalPages);
            this.ctrlPageInfo.Properties.Mask.IgnoreMaskBlank = false;
            this.ctrlPageInfo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.ctrlPageInfo.Properties.Mask.ShowPlaceHolders = true;
            this.ctrlPageInfo.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// PostEditor commits the cell being edited and EndEdit commits the current row. Without
        /// them the last change would be left out of the DataSet that gets saved.
        /// </summary>
        private void saveThesaurus()
        {
            (this.LayoutObjectByID<poGridControl>((int)Defs.LayoutItems.gThesaurus).MainView as poGridView).PostEditor();
            
            (this.BindingSources["bsThesaurus"]).EndEdit();
            DataTable dt = ((this.BindingSources["bsThesaurus"]).DataSource as DataTable);
            // The table name and primary key are set just before the save, because SaveDataSet
            // receives the whole DataSet that owns this table.
            dt.TableName = "SEDFTHESAURUS";
            // Setting Primary Key Constrain
            dt.PrimaryKey = new DataColumn[1] { dt.Columns["heID"] };

            this.AppContext.Db.SaveDataSet(dt.DataSet);
            // Resetting the caption removes the "*" dirty marker, and clearing the flag stops
            // cbslGetThesaurusData from saving again on the next page change.
            this.Caption = seResources.sThesaurus;
            this.ScreenerIsDirty = false;
        }


        /// <summary>
        /// Sends the chosen path to the server-side export; the DataSet it returns is not used.
        /// </summary>
        private void ExportThesaurus(string fileName)
        {
            this.AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sExportThesaurus", fileName);
        }

        /// <summary>
        /// A path that does not exist on disk does nothing. Otherwise the user picks Yes to merge,
        /// No to replace, or cancels, and any import ends by reloading the current page.
        /// </summary>
        private void importThesaurus(string fileName)
        {
            if (File.Exists(fileName))
            {
                DataSet ds = this.AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetThesaurusData");

                poDialogRes res = askMergeOrReplaceThesaurus(seResources.sImportThesaurus
                                                           , seResources.sThesaurusMerge
                                                           , seResources.sMerge
                                                           , seResources.sReplace);

                if (res == poDialogRes.drCancel)
                    return;

                //To replace to kseroume. Xreiazete na diagrapsoume to periexomeno tou proigoumenou thesaurus kai na evaloume to neo
                if (res == poDialogRes.drNo) {
                    // The table is cleared first so that the import that follows becomes the whole
                    // thesaurus.
                    this.AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sClearThesaurusTable");
                    this.AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sImportThesaurus", fileName);
                    cbslGetThesaurusData(_mCurrPage);
                }
                else{
                    this.AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sImportThesaurus", fileName);
                    cbslGetThesaurusData(_mCurrPage);
                }
            }
        }

        /// <summary>
        /// Opens the question form with custom Yes and No captions and reads its result from
        /// OutArgs["Res"]. If the dialog sets no poDialogRes there, for example when closed another
        /// way, this returns drCancel, so the import is dropped.
        /// </summary>
        private poDialogRes askMergeOrReplaceThesaurus(string strTitle, string strText, string strYesCaption, string strNoCaption)
        {
            IpoFormsFactory ffactory = this.AppContext.GetService<IpoFormsFactory>();
            poFormArgs f_args = new poFormArgs();
            f_args.InArgs["QuestionCaption"] = strTitle;
            f_args.InArgs["QuestionText"] = strText;
            f_args.InArgs["CaptionBtnYes"] = strYesCaption;
            f_args.InArgs["CaptionBtnNo"] = strNoCaption;
            using (IpoForm fdialog = ffactory.Create<poQuestionExtraF>(f_args))
            {
                fdialog.ShowDialog();
                if (fdialog.Args.OutArgs.ContainsKey("Res"))
                    if (fdialog.Args.OutArgs["Res"] is poDialogRes)
                        return (poDialogRes)fdialog.Args.OutArgs["Res"];
            }
            return poDialogRes.drCancel;
        }

        #region StandarMenuHandlers
        private void Mni_fmRefresh_OnClick(poFormMenuItem obj)
        {
            // Reloads the same page, so per cbslGetThesaurusData unsaved edits on it are not saved
            // first.
            this.cbslGetThesaurusData(_mCurrPage);
        }

        private void Mni_fmSave_OnClick(poFormMenuItem obj)
        {
            this.saveThesaurus();
        }

        private void Mni_fmCancel_OnClick(poFormMenuItem obj)
        {
            // The Cancel menu item discards pending changes before closing the form.
            this.ScreenerIsDirty = false;
            // The dirty flag is cleared before Close, so that this path does not save the pending
            // edits.
            this.Close();
        }
        #endregion


        private void Mni_fmClose_OnClick(poFormMenuItem obj)
        {
            this.Close();
        }

        
        /// <summary>
        /// Only .xml files are offered; cancelling or choosing no file name leaves the data
        /// untouched.
        /// </summary>
        private void mni_FmImportThesaurus_OnClick(poFormMenuItem obj)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "xml files (*.xml)|*.xml";

            openFileDialog1.Title = seResources.sImportThesaurus;
            openFileDialog1.InitialDirectory = @"C:";
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            if (String.IsNullOrEmpty(openFileDialog1.FileName))
                return;

            this.importThesaurus(openFileDialog1.FileName);

        }

        /// <summary>
        /// The save dialog suggests SEDFTHESAURUS.xml; the export runs only once the user confirms
        /// a non-empty path.
        /// </summary>
        private void mni_fmExportThesaurus_OnClick(poFormMenuItem obj)
        {
            SaveFileDialog openFileDialog1 = new SaveFileDialog();
            openFileDialog1.FileName = "SEDFTHESAURUS.xml";
            openFileDialog1.Filter = "xml files (*.xml)|*.xml";
            openFileDialog1.Title = seResources.sExportThesaurus;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            if (String.IsNullOrEmpty(openFileDialog1.FileName))
                return;
            
            this.ExportThesaurus(openFileDialog1.FileName);

        }

        /// <summary>
        /// LayoutItems IDs name each layout element, and Max is passed to LayoutMaxID.
        /// LayoutItemBtnsNavigator values are the custom-button indices that setPageButtonsState
        /// also uses as raw numbers.
        /// </summary>
        private static class Defs
        {
            public enum LayoutItems
            {
                Stack = 1,
                gThesaurus = 2,
                edtSourceName = 3,
                edtTargetName = 4,
                Btns = 5,
                ctrlPageInfo = 6,
                Max = 7
            }

            public enum LayoutItemBtnsNavigator
            {
                First = 0,
                Previous = 1,
                Next = 2,
                Last = 3
            }
        }
    }

    /// <summary>
    /// Registers the form as the schema action "Hercules"/"sedfThesaurus" in the configuration
    /// module and the found package, so the framework can open sedfThesaurusF through this action.
    /// </summary>
    [poSchemaAction("Hercules", "sedfThesaurus")]
    [poSchemaActionModule(heApplicationModules.msConfigSys)]
    [poSchemaActionPackage(heApplicationPackages.psFound)]
    public class sedfThesaurusAction : heActionForm<sedfThesaurusF>
    {
        public sedfThesaurusAction() : base(false) { }
    }
}
