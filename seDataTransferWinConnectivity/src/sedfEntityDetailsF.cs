/*
 * Shows the rows of one mapping entity (Entity) or one check result (CheckEntity) in a grid, a
 * page of pageSize rows at a time. Init picks the mode: Entity when it is set, otherwise
 * CheckEntity, which is read-only. DataBinding loads each page, from the server call
 * sGetEntityData in entity mode or by slicing CheckEntity.GetResultSet() in check mode, and it is
 * driven by the navigator buttons and the page box. In entity mode, edits to HEPYLONNAME are
 * collected in thesaurusEntries. Saving writes the bound DataTable, posts those entries and
 * reports MappedCount to the caller through Args.OutArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Hercules.Win.Forms;
using Hercules.Win.Forms.Defined;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Helpers;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.System;
using Poseidon.Libs.GlobalResources;
using Poseidon.Libs.UI;
using Poseidon.Libs.UI.Attributes;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Libs.UI.Schema;
using Poseidon.Win.Controls.Complex;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Controls.VS;
using Poseidon.Win.Forms.Defined;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// Provides details view for entity mappings.
    /// </summary>
    public class sedfEntityDetailsF : heDefinedBaseF
    {
        #region Declarations

        /// <summary>
        /// Gets or sets the check entity.
        /// </summary>
        /// <value>The check entity.</value>
        [poFactoryInit]
        public sedfEntityBase CheckEntity
        {
            get => checkEntity;
            set => checkEntity = value;
        }
        /// <summary>
        /// Gets or sets the entity.
        /// </summary>
        /// <value>The entity.</value>
        [poFactoryInit]
        public sedfEntityProperties Entity
        {
            get => entity;
            set => entity = value;
        }
        /// <summary>
        /// Gets or sets the type of the system.
        /// </summary>
        /// <value>The type of the system.</value>
        [poFactoryInit]
        public sedfSystemType SystemType
        {
            get => systemType;
            set => systemType = value;
        }
        /// <summary>
        /// Gets or sets a value indicating whether [automatic mapped].
        /// </summary>
        /// <value><c>true</c> if [automatic mapped]; otherwise, <c>false</c>.</value>
        [poFactoryInit]
        public bool AutoMapped
        {
            get => autoMapped;
            set => autoMapped = value;
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is check entity.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is check entity; otherwise, <c>false</c>.
        /// </value>
        public bool IsCheckEntity
        {
            get => isCheckEntity;
            set => isCheckEntity = value;
        }

        private sedfEntityBase checkEntity;
        private sedfEntityProperties entity;
        private sedfSystemType systemType;
        private bool autoMapped;
        private bool isCheckEntity;

        /// <summary>
        /// Created by CreatePageInfoControl while the layout stack is built, so it stays null until
        /// then; UpdateNavigationButtons and SetupPageInfoMask use it.
        /// </summary>
        private poTextEdit pageInfoEdit;
        /// <summary>
        /// Rows per page, set to 200 in the constructor; it is also the divisor for pageCount, so
        /// it must stay above zero.
        /// </summary>
        private int pageSize;
        /// <summary>
        /// 1-based number of the page now bound to the grid.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Ceiling of the entity's row count divided by pageSize, recomputed on every DataBinding;
        /// for example 450 rows / 200 gives 3. It is 0 until the first bind.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// Maps a source value to the value the user mapped it to; a later edit of the same source
        /// value overwrites the earlier entry.
        /// </summary>
        private Dictionary<string, string> thesaurusEntries;

        #endregion

        #region Defines
        /// <summary>
        /// Sets the window and registers the "bsEntity" binding source, which the grid binds to and
        /// which later code fetches by that alias; LayoutMaxID covers the layout ids used here (2,
        /// 3, 4, 12, 13, 14, 15).
        /// </summary>
        protected override void DefineForm()
        {
            base.DefineForm();

            Caption = seResources.sEntityDetails;
            Width = 1000;
            Height = 800;
            Resizable = true;
            LayoutMaxID = 15;

            poBindingSource BsEntity = new poBindingSource(Form.DynamicContainer)
            {
                Alias = "bsEntity",
                AutoEnabled = true
            };

            BindingSources.Add(BsEntity);
            
            // Root stack id 4; LayoutEntityStack fills it with the auto-code row, the grid and the
            // navigator.
            LayoutStack(
                id: 4,
                zoomFactor: 100,
                refreshLayout: true,
                caption: seResources.sEntityDetails,
                action: LayoutEntityStack);
        }

        #endregion
        #region Init

        /// <summary>
        /// Initializes the form.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            // Grid id 2 builds its columns from whatever DataTable is bound, which is why
            // SetupGridColumns can only adjust columns after the first DataBinding.
            var tmpGV = LayoutObjectByID<poGridControl>(2).MainView as poGridView;
            tmpGV.OptionsBehavior.AutoPopulateColumns = true;
            (LayoutObjectByID<poGridControl>(2).MainView as poGridView).CustomUnboundColumnData += gridView1_CustomUnboundColumnData;

            // Entity mode wins when both Entity and CheckEntity are set; with neither set, no menu
            // items or handlers are added.
            if (Entity != null)
            {
                #region Entity

                Caption = Entity.Description;
                SetupNavigator();
                // The closing prompt is wired only in entity mode, because only there can rows
                // become Modified.
                Form.FormClosing += formEntityDetails_FormClosing;

                // The auto-code stack (id 13) and the Create missing item appear only when the
                // entity resolves differences (ResolveDifferences == 1) and was auto mapped;
                // otherwise the stack is hidden.
                if (Entity.ResolveDifferences == 1 && AutoMapped)
                {
                    GetLayoutItem(13).Visibility = LayoutVisibility.Always;
                    FormMenu.AddItem(new poFormMenuItem
                    {
                        Kind = poFormMenuItemKind.Submit,
                        Style = poFormMenuItemStyle.Default,
                        Caption = seResources.sCreateMissing
                    }, CreateMissing_Click);
                }
                else
                {
                    GetLayoutItem(13).Visibility = LayoutVisibility.Never;
                }

                poGridView gv = LayoutObjectByID<poGridControl>(2).MainView as poGridView;

                // Per-row editors are needed only when the entity defines domains;
                // poGridView1_CustomRowCellEdit picks one from the row's domain value.
                if (Poseidon.Libs.Base.poSys.IsNull(Entity.Domains) == false && Entity.Domains.Count > 0)
                {
                    gv.CustomRowCellEdit += poGridView1_CustomRowCellEdit;
                }

                FormMenu.AddItem(new poFormMenuItem
                {
                    Kind = poFormMenuItemKind.Save,
                    Style = poFormMenuItemStyle.Default
                }, Save_Click);

                FormMenu.AddItem(new poFormMenuItem
                {
                    Kind = poFormMenuItemKind.SaveAndClose,
                    Style = poFormMenuItemStyle.Default
                }, SaveAndClose_Click);

                FormMenu.AddItem(new poFormMenuItem
                {
                    Kind = poFormMenuItemKind.Exit,
                    Style = poFormMenuItemStyle.Default
                }, Close_Click);

                #endregion
            }
            else
            {
                // Check mode: read-only grid with export, reload and close instead of save items.
                if (CheckEntity != null)
                {
                    #region CheckEntity

                    Caption = CheckEntity.Properties.Description;
                    SetupNavigator();
                    tmpGV.OptionsBehavior.Editable = false;

                    GetLayoutItem(13).Visibility = LayoutVisibility.Never;

                    FormMenu.AddItem(new poFormMenuItem
                    {
                        Name = "sedfExportXlsx",
                        Kind = poFormMenuItemKind.Submit,
                        Style = poFormMenuItemStyle.Default,
                        Caption = seResources.sExportToExcelXlsx,
                        Enabled = true
                    }, ExportXlsx_Click);

                    FormMenu.AddItem(new poFormMenuItem
                    {
                        Name = "sedfReload",
                        Kind = poFormMenuItemKind.Reload,
                        Style = poFormMenuItemStyle.Default
                    }, Reload_Click);

                    FormMenu.AddItem(new poFormMenuItem
                    {
                        Name = "sedfClose",
                        Kind = poFormMenuItemKind.Exit,
                        Style = poFormMenuItemStyle.Default
                    }, CloseCheck_Click);
                    #endregion
                }
            }
        }

        #endregion
        #region CellValueChanged

        /// <summary>
        /// Handles the CellValueChanged event of the gridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CellValueChangedEventArgs"/> instance containing the event data.</param>
        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only committed edits of the mapped-value column with a non-null value feed the
            // thesaurus.
            if (string.Equals(e.Column.FieldName, "HEPYLONNAME", StringComparison.OrdinalIgnoreCase) && e.Value != null)
            {
                poGridView gv = LayoutObjectByID<poGridControl>(2).MainView as poGridView;
                // The display text is taken rather than the stored value, so the thesaurus gets
                // the visible mapped text even when the cell stores an id.
                string mappedValue = gv.GetRowCellDisplayText(e.RowHandle, e.Column);
                DataRow r = gv.GetDataRow(e.RowHandle);
                // The source value comes from the first column of EntityMapping when one is set,
                // otherwise from HENAME.
                string sourceValue = Poseidon.Libs.Base.poSys.IsNull(Entity.EntityMapping) ? poSys.ConvertToStringOrEmpty(r["HENAME"]) : poSys.ConvertToStringOrEmpty(r[Entity.EntityMapping.Item1]);

                // An entry is recorded only when both sides are non-empty and differ; mapping
                // "ABC" to "ABC" adds nothing, and mapping "ABC" to "X" and then to "Y" leaves
                // ABC→Y.
                if (string.IsNullOrEmpty(mappedValue) == false && string.IsNullOrEmpty(sourceValue) == false && sourceValue != poSys.ConvertToStringOrNull(mappedValue))
                {
                    thesaurusEntries[sourceValue] = poSys.ConvertToStringOrNull(mappedValue);
                }
            }
        }
        #endregion
        #region Custom unbound column data

        /// <summary>
        /// Called when unbound column value is required.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CustomColumnDataEventArgs"/> instance containing the event data.</param>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // "MapType" is the unbound field that SetupGridColumns gives to the HEMAPTYPE column.
            if (e.Column.FieldName == "MapType" && e.IsGetData && e.Row != null && e.Row is DataRowView)
            {
                // Only rows with HeMapType "3" get the zoom icon. Other rows get null, so the
                // picture editor shows its blank NullText and MapTypeEdit_Click does nothing for
                // them.
                if ((e.Row as DataRowView).Row["HeMapType"].ToString() == "3")
                {
                    e.Value = poSysUI.ResizeBitmapCache(nameof(poEpsilonResources.ZoomIn_PKA040003__2_), poEpsilonResources.ZoomIn_PKA040003__2_, 16, 16);
                }
                else
                {
                    e.Value = null;
                }
            }
        }

        #endregion
        #region CustomRowCellEdit

        /// <summary>
        /// Called when a custom repository item is required for a cell.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CustomRowCellEditEventArgs"/> instance containing the event data.</param>
        private void poGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != "HEPYLONNAME")
            {
                return;
            }

            poGridView targetView = sender as poGridView;

            // The row's domain value is read as an int and used as a key into Entity.Domains.
            int rowDomainValue = Convert.ToInt32(targetView.GetRowCellValue(e.RowHandle, Entity.DomainColumn));

            if (Entity.Domains.ContainsKey(rowDomainValue))
            {
                // Only lookup editors are swapped; the replacement is the repository item
                // SetupGridColumns added under the domain key as its name, for example domain 5
                // uses the item named "5".
                if (e.RepositoryItem is poRepositoryLookUpArray || e.RepositoryItem is poRepositoryLookUpTreeArray)
                {
                    e.RepositoryItem = targetView.GridControl.RepositoryItems[rowDomainValue.ToString()];
                }
            }
        }

        #endregion
        #region AfterUpdateCtrlsAndData

        /// <summary>
        /// Called after controls and underlying data sources are updated.
        /// </summary>
        protected override void AfterUpdateCtrlsAndData()
        {
            base.AfterUpdateCtrlsAndData();

            // Runs before the Entity null check, but SetupPylonNameColumn returns on its own when
            // Entity is null.
            SetupPylonNameColumn();

            if (Entity == null)
            {
                return;
            }
            // The combo gets a default only when nothing is selected: KeepSourceCode 0 selects
            // index 1, any other value selects index 0. CreateMissingEntries applies the reverse
            // mapping when it writes the value back.
            if (LayoutObjectByID<poCheckComboBoxEdit>(14).SelectedIndex < 0)
            {
                LayoutObjectByID<poCheckComboBoxEdit>(14).SelectedIndex = Entity.KeepSourceCode.Value == 0 ? 1 : 0;
            }
        }

        #endregion

        #region LoadData

        /// <summary>
        /// Binds page 1 and shapes the columns before building the page mask, because the mask
        /// needs pageCount, which DataBinding sets. Reload_Click runs this again.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            SetupGridColumns();
            SetupPageInfoMask();
        }
        private void SetupGridColumns()
        {
            var tmpGv = LayoutObjectByID<poGridControl>(2).MainView as poGridView;
            // Binding comes first so the auto-populated columns exist before they are hidden or
            // given editors.
            DataBinding(1);

            // Matches by substring of the upper-cased column name, so any name containing HEID,
            // HEDOMAIN, PASSWORD or HEMAPTYPE is caught.
            var cols = from col in tmpGv.Columns
                       where col.Name.ToUpper().Contains("HEID") ||
                       col.Name.ToUpper().Contains("HEDOMAIN") ||
                       col.Name.ToUpper().Contains("PASSWORD") ||
                       col.Name.ToUpper().Contains("HEMAPTYPE")
                       select col;

            foreach (var col in cols.Select(g => g as poGridColumn))
            {
                if (col != null)
                {
                    if (col.Name.ToUpper().Contains("HEMAPTYPE"))
                    {
                        var repositoryPictureBox = new poRepositoryPictureEdit();
                        repositoryPictureBox.NullText = " ";
                        repositoryPictureBox.Click += MapTypeEdit_Click;
                        col.ColumnEdit = repositoryPictureBox;
                        col.Caption = " ";
                        col.Fixed = FixedStyle.Right;
                        col.Tag = null;
                        col.Width = 20;
                        // The field name changes to the unbound "MapType", so the cell value comes
                        // from gridView1_CustomUnboundColumnData instead of the data column; the
                        // pinned 20-pixel icon column opens the mapping dialog on click.
                        col.FieldName = "MapType";
                        col.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }

            // Rows come only from the server or the result set, so the grid cannot add or delete
            // them.
            tmpGv.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            tmpGv.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;

            if (CheckEntity != null)
            {
                // In check mode, captions come from the check entity's caption map, keyed by field
                // name.
                foreach (var col in tmpGv.Columns.Where(c => CheckEntity.Properties.Captions.ContainsKey(c.FieldName)))
                {
                    col.Caption = CheckEntity.Properties.Captions[col.FieldName];
                }
            }

            if (Entity == null)
            {
                return;
            }
            // When the entity does not auto-size, columns are fitted to their content and a
            // horizontal scrollbar is allowed instead of squeezing them into the view width.
            if (Entity.AutoSize == false)
            {
                tmpGv.BestFitColumns(true);
                tmpGv.OptionsView.ColumnAutoWidth = false;
                tmpGv.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            }

            var pylonNameCol = tmpGv.Columns.Where(c => c.Name.ToUpper().Contains("HEPYLONNAME")).FirstOrDefault() as poGridColumn;

            if (pylonNameCol != null)
            {
                // One lookup repository item is added per domain key and named by that key; tree
                // entities get the tree variant. poGridView1_CustomRowCellEdit then selects among
                // them per row.
                if (Poseidon.Libs.Base.poSys.IsNull(Entity.DomainColumn) == false && Entity.Domains.Count > 0)
                {
                    poGridControl gc = LayoutObjectByID<poGridControl>(2);

                    foreach (var x in Entity.Domains.Keys)
                    {
                        if (Entity is sedfTreesProperties)
                        {
                            gc.RepositoryItems.Add(new poRepositoryLookUpTreeArray { LookUpArrayDefinition = Entity.Domains[x], Name = x.ToString() });
                        }
                        else
                        {
                            gc.RepositoryItems.Add(new poRepositoryLookUpArray { LookUpArrayDefinition = Entity.Domains[x], Name = x.ToString() });
                        }
                    }
                }

                // The default editor for the mapped-value column uses the entity's ProviderName as
                // its lookup definition, and rows are filtered through Entity.FilterRaw only when
                // the entity is filtered.
                poRepositoryLookUpArray pylonNameEdit = new poRepositoryLookUpArray();
                pylonNameEdit.LookUpArrayDefinition = Entity.ProviderName;

                if (Entity.IsFiltered)
                {
                    pylonNameEdit.FilterRaw += PylonNameEdit_FilterRaw;
                }

                LayoutObjectByID<poGridControl>(2).RepositoryItems.Add(pylonNameEdit);
                pylonNameEdit.UpdateImmediatelyObject = true;

                pylonNameCol.ColumnEdit = pylonNameEdit;
                pylonNameCol.Caption = seResources.sMappedValue;
            }

            // Entity captions are applied last, so they override the captions set above.
            foreach (var col in tmpGv.Columns.Where(c => Entity.Captions.ContainsKey(c.FieldName)))
            {
                col.Caption = Entity.Captions[col.FieldName];
            }
        }

        #endregion
        #region Support methods

        private bool PylonNameEdit_FilterRaw(object sender, DataRow row)
        {
            return Entity.FilterRaw(row);
        }

        private void MapTypeEdit_Click(object sender, EventArgs e)
        {
            // The picture value is non-null only on rows showing the icon (HeMapType "3"), so
            // clicks on other rows are ignored.
            if (Poseidon.Libs.Base.poSys.IsNull((sender as poPictureEdit).EditValue) == false)
            {
                poGridView gv = LayoutObjectByID<poGridControl>(2).MainView as poGridView;
                // The dialog works on the focused row, which the click on its cell has just
                // focused.
                DataRow r = (gv.GetRow(gv.FocusedRowHandle) as DataRowView).Row;

                IpoActionsFactory actionFactory = AppContext.GetService<IpoActionsFactory>();
                poFormArgs formArgs = new poFormArgs();
                formArgs.InArgs["Entity"] = Entity;
                // DomainValue is the row's domain column value only when there is more than one
                // domain. With no domain map, or one with zero or one entry, it is -1.
                formArgs.InArgs["DomainValue"] = (Poseidon.Libs.Base.poSys.IsNull(Entity.Domains) == false) ? (Entity.Domains.Count > 1 ? r[Entity.DomainColumn] : -1) : -1;
                formArgs.InArgs["SourceValue"] = Poseidon.Libs.Base.poSys.IsNull(Entity.EntityMapping) ? r["HENAME"] : r[Entity.EntityMapping.Item1];

                // Opens the thesaurus mapping form modally; only a confirmed result that returns
                // "mappedValue" writes it into HEPYLONNAME. That write marks the row Modified,
                // which the save prompt checks.
                if (actionFactory.FormShowDialog("Hercules", "sedfThesaurusMapping", this, formArgs))
                {
                    if (formArgs.OutArgs.ContainsKey("mappedValue"))
                    {
                        r["HEPYLONNAME"] = formArgs.OutArgs["mappedValue"];
                    }
                }
            }
        }

        /// <summary>
        /// Hooks the thesaurus capture and fixes what the mapped-value column stores; it applies
        /// only when the entity has a provider or any domain and the column exists.
        /// </summary>
        private void SetupPylonNameColumn()
        {
            if (Entity == null)
            {
                return;
            }

            poGridView gv = this.LayoutObjectByID<poGridControl>(2).MainView as poGridView;

            if (Poseidon.Libs.Base.poSys.IsNull(Entity.ProviderName) == false || (Poseidon.Libs.Base.poSys.IsNull(Entity.Domains) == false && Entity.Domains.Count > 0))
            {
                var pylonNameCol = gv.Columns.Where(c => c.Name.ToUpper().Contains("HEPYLONNAME")).FirstOrDefault() as poGridColumn;

                if (pylonNameCol != null)
                {
                    gv.CellValueChanged += gridView_CellValueChanged;

                    // When the entity does not store ids, the lookup's value member is set to its
                    // display member, so the cell keeps the visible text.
                    if (Entity.StorePylonID == false)
                    {
                        var lookUpArray = pylonNameCol.ColumnEdit as poRepositoryLookUpArray;
                        lookUpArray.ValueMember = lookUpArray.DisplayMember;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the grid first so the server sees the current mappings. It then writes the combo
        /// choice back (index 1 gives KeepSourceCode 0, anything else 1), stores the auto-code
        /// options and asks the server to auto-resolve this entity's table for SystemType.
        /// </summary>
        private Poseidon.Libs.Base.poActionLogger CreateMissingEntries()
        {
            Poseidon.Libs.Base.poActionLogger actionLogger = new Poseidon.Libs.Base.poActionLogger();

            SaveEntityData();

            poGridView gv = this.LayoutObjectByID<poGridControl>(2).MainView as poGridView;
            Entity.KeepSourceCode = (short)(this.LayoutObjectByID<poCheckComboBoxEdit>(14).SelectedIndex == 1 ? 0 : 1);
            List<sedfArrayProperties> entitites = new List<sedfArrayProperties>();
            entitites.Add(Entity as sedfArrayProperties);
            AppContext.CallObjectMethod("Hercules", "sedfDataTransfer", "cSaveAutoCodeOptions", entitites);
            actionLogger.Merge(AppContext.CallObjectMethod<poActionLogger>("Hercules", "sedfDataTransfer", "csAutoResolveChanges", this.SystemType, Entity.TableName));
            
            // KeepSourceCode is returned to the caller alongside MappedCount.
            Args.OutArgs["KeepSourceCode"] = Entity.KeepSourceCode;

            if (gv.Columns.Any(c => c.Name.ToUpper().Contains("HEPYLONNAME")) && actionLogger.HasErrors() == false)
            {
                // After a successful auto-resolve, every row counts as mapped, so Entity.RowCount
                // replaces the count SaveEntityData stored.
                Args.OutArgs["MappedCount"] = Entity.RowCount;
            }
            return actionLogger;
        }



        private void SaveEntityData()
        {
            poGridView gv = this.LayoutObjectByID<poGridControl>(2).MainView as poGridView;
            // PostEditor commits the cell being edited and EndEdit pushes pending binding edits
            // into the DataTable, so the save includes the last change.
            gv.PostEditor();
            (this.BindingSources["bsEntity"] as poBindingSource).EndEdit();

            DataTable dt = (this.BindingSources["bsEntity"] as poBindingSource).DataSource as DataTable;
            // The table name and the heID key are set on the DataTable before its DataSet is
            // saved.
            dt.TableName = Entity.TableName;
            dt.PrimaryKey = new DataColumn[] { dt.Columns["heID"] };
            AppContext.Db.SaveDataSet(dt.DataSet);
            // AcceptChanges clears the Modified state, so the closing prompt does not offer to
            // save the same rows again.
            dt.AcceptChanges();
            
            if (gv.Columns.Any(c => c.Name.ToUpper().Contains("HEPYLONNAME")))
            {
                // With one page the loaded table holds every row, so rows with a non-empty
                // HEPYLONNAME are counted locally; with more pages, CountMappedRows fetches each
                // page from the server.
                if (pageCount == 1)
                {
                    Args.OutArgs["MappedCount"] = dt.AsEnumerable().Where(p => Poseidon.Libs.Base.poSys.IsNull(p.Field<string>("HEPYLONNAME")) == false).Count();
                }
                else
                {
                    Args.OutArgs["MappedCount"] = CountMappedRows();
                }
            }

            // Collected thesaurus entries are sent only when at least one exists.
            if (thesaurusEntries.Count > 0)
            {
                AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sInsertThesaurus", thesaurusEntries);
            }
        }

        /// <summary>
        /// Counts rows with a non-empty HEPYLONNAME across all pages by fetching each one; with
        /// RowCount 450 and pageSize 200, pageCount is 3 and pages 1, 2 and 3 are requested.
        /// </summary>
        private int CountMappedRows()
        {
            int mappedCount = 0;
            for (int i = 1; i <= pageCount; i++)
            {
                DataSet ds = AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetEntityData", Entity.TableName, i, pageSize, Entity.RowCount);
                mappedCount += ds.Tables[0].AsEnumerable().Where(p => Poseidon.Libs.Base.poSys.IsNull(p.Field<string>("HEPYLONNAME")) == false).Count();
            }
            return mappedCount;
        }
        #endregion
        #region FormClosing

        /// <summary>
        /// Handles the FormClosing event of the Form control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void formEntityDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmFormEntityDetails_FormClosing();
        }

        /// <summary>
        /// Offers to save only when the bound table has Modified rows. On yes it saves with the
        /// entity's table name and heID key and recounts mapped rows over all pages; on no the
        /// edits are left unsaved.
        /// </summary>
        private void frmFormEntityDetails_FormClosing()
        {
            DataTable dt = (this.BindingSources["bsEntity"] as poBindingSource).DataSource as DataTable;

            if (Poseidon.Libs.Base.poSys.IsNull(dt) == false && dt.AsEnumerable().Any(r => r.RowState == DataRowState.Modified))
            {
                if (AppContext.GetService<IpoDialogs>().Question(seResources.sQuestion, seResources.sSaveQuestion))
                {
                    dt.TableName = Entity.TableName;
                    dt.PrimaryKey = new DataColumn[] { dt.Columns["heID"] };
                    AppContext.Db.SaveDataSet(dt.DataSet);
                    Args.OutArgs["MappedCount"] = CountMappedRows();
                }
            }
        }

        #endregion            

        #region Navigation

        /// <summary>
        /// Loads the given 1-based page into the grid and updates pageCount, currentPage, the
        /// navigator buttons and the page box.
        /// </summary>
        private void DataBinding(int page)
        {
            // Before another page replaces the bound table, unsaved edits on the current one are
            // offered for saving; with a single page nothing is replaced, so there is no prompt.
            if (pageCount > 1)
            {
                frmFormEntityDetails_FormClosing();
            }

            if (Entity != null)
            {
                // The server returns the requested page of the entity's table for this page number
                // and page size.
                var ds = AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetEntityData", Entity.TableName, page, pageSize, Entity.RowCount);

                // The HEDOCSERIESSNAPSHOT column is dropped before binding, so it never reaches
                // the auto-populated grid.
                if (ds.Tables[0].Columns.Contains("HEDOCSERIESSNAPSHOT"))
                {
                    ds.Tables[0].Columns.Remove("HEDOCSERIESSNAPSHOT");
                }
                (this.BindingSources["bsEntity"] as poBindingSource).DataSource = ds.Tables[0];
                (this.BindingSources["bsEntity"] as poBindingSource).ResetBindings(true);

                this.currentPage = page;
                pageCount = (int)Math.Ceiling((double)Entity.RowCount / pageSize);
                // First and previous are enabled from page 2 on; next and last are enabled while
                // the page is below pageCount. With 3 pages, page 3 disables next and last; with
                // RowCount 0, pageCount is 0 and both stay disabled.
                UpdateNavigationButtons((currentPage > 1), currentPage > 0 && currentPage < pageCount);
            }
            else
            {
                if (CheckEntity != null)
                {
                    DataSet ds = CheckEntity.GetResultSet();
                    DataTable dt = new DataTable();

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Check results are paged in memory, for example page 2 takes rows 200 to
                        // 399. An empty result binds a blank table instead of calling
                        // CopyToDataTable.
                        dt = ds.Tables[0].AsEnumerable().Skip((page - 1) * pageSize).Take(pageSize).CopyToDataTable();
                    }

                    (this.BindingSources["bsEntity"] as poBindingSource).DataSource = dt;
                    (this.BindingSources["bsEntity"] as poBindingSource).ResetBindings(true);

                    this.currentPage = page;
                    // The page count comes from the check entity's RowCount property, not from the
                    // rows actually returned.
                    pageCount = (int)Math.Ceiling((double)CheckEntity.Properties.RowCount / pageSize);
                    UpdateNavigationButtons((currentPage > 1), currentPage > 0 && currentPage < pageCount);
                }
            }
        }

        /// <summary>
        /// Custom buttons 0 and 1 (first, previous) follow the first flag, 2 and 3 (next, last)
        /// follow the last flag, and button 4 needs a non-empty grid with a focused row.
        /// </summary>
        private void UpdateNavigationButtons(bool first, bool last)
        {
            poButtonsNavigator navigator = this.LayoutObjectByID<poButtonsNavigator>(3);
            navigator.SetCustomButtonEnabled(0, first);
            navigator.SetCustomButtonEnabled(1, first);
            navigator.SetCustomButtonEnabled(2, last);
            navigator.SetCustomButtonEnabled(3, last);
            poGridView grid = this.LayoutObjectByID<poGridControl>(2).MainView as poGridView;
            navigator.SetCustomButtonEnabled(4, grid.RowCount > 0 && grid.FocusedRowHandle >= 0);

            // This sets a bare number such as 2; PageInfo_EditValueChanged finds no '/' in it and
            // does not rebind, so setting the page here does not loop.
            pageInfoEdit.EditValue = currentPage;
        }

        /// <summary>
        /// Hides add and delete and points the four paging buttons at DataBinding. SetButtonsState
        /// recomputes their enabled state from currentPage and pageCount whenever the navigator
        /// refreshes.
        /// </summary>
        private void SetupNavigator()
        {
            poButtonsNavigator navigator = this.LayoutObjectByID<poButtonsNavigator>(3);
            navigator.Btn("Add").Visible = false;
            navigator.Btn("Delete").Visible = false;

            navigator.SetCustomButton(
                id: 0,
                img: seResources.sFirst,
                kind: poFormMenuItemKind.NavFirst,
                action: () => DataBinding(1));
            navigator.SetCustomButton(
                id: 1,
                img: seResources.sPrevious,
                kind: poFormMenuItemKind.NavPrev,
                action: () => DataBinding(currentPage - 1));
            navigator.SetCustomButton(
                id: 2,
                img: seResources.sNext,
                kind: poFormMenuItemKind.NavNext,
                action: () => DataBinding(currentPage + 1));
            navigator.SetCustomButton(
                id: 3,
                img: seResources.sLast,
                kind: poFormMenuItemKind.NavLast,
                action: () => DataBinding(pageCount));
            navigator.SetButtonsState += provider =>
            {
                navigator.SetCustomButtonEnabled(0, (currentPage > 1));
                navigator.SetCustomButtonEnabled(1, (currentPage > 1));
                navigator.SetCustomButtonEnabled(2, currentPage > 0 && currentPage < pageCount);
                navigator.SetCustomButtonEnabled(3, currentPage > 0 && currentPage < pageCount);
            };
        }

        /// <summary>
        /// The regex mask lets the user type a page in the range 1 to pageCount before a fixed
        /// "/pageCount", for example "/3" with three pages. It is rebuilt after each LoadData, once
        /// pageCount is known.
        /// </summary>
        private void SetupPageInfoMask()
        {
            pageInfoEdit.Properties.Mask.EditMask = $"{poRegexHelper.Range(1, pageCount)}/{pageCount}";
            pageInfoEdit.Properties.Mask.IgnoreMaskBlank = false;
            pageInfoEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            pageInfoEdit.Properties.Mask.ShowPlaceHolders = true;
            pageInfoEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Builds the page box and stores it in pageInfoEdit; it starts at 0, which
        /// PageInfo_EditValueChanged ignores.
        /// </summary>
        private Control CreatePageInfoControl()
        {
            pageInfoEdit = new poTextEdit();
            pageInfoEdit.Properties.AllowNullInput = DefaultBoolean.True;
            pageInfoEdit.Name = "ctrlPageInfo";
            pageInfoEdit.EditValue = 0;
            pageInfoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            pageInfoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            pageInfoEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            pageInfoEdit.Font = new System.Drawing.Font("Calibri", 9F);
            pageInfoEdit.EditValueChanged += PageInfo_EditValueChanged;
            return pageInfoEdit;
        }

        private void PageInfo_Validating(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString((sender as poTextEdit).EditValue)))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reacts to a typed page: nothing happens before the grid has a data source or while the
        /// text is empty.
        /// </summary>
        private void PageInfo_EditValueChanged(object sender, EventArgs e)
        {
            poTextEdit pageEdit = sender as poTextEdit;
            pageEdit.DoValidate();
            if ((this.LayoutObjectByID<poGridControl>(2).MainView.DataSource as poBindingSource).DataSource == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(Convert.ToString(pageEdit.EditValue)))
            {
                return;
            }

            // Only text of the form "n/m" navigates; for example "2/3" binds page 2. A missing
            // number such as "/3" or a page of 0 is ignored.
            string[] pageRange = Convert.ToString(pageEdit.EditValue).Split('/');

            if (pageRange.Length > 1)
            {
                if (string.IsNullOrEmpty(pageRange[0]))
                {
                    return;
                }

                int page = Convert.ToInt32(pageRange[0]);
                if (page != 0)
                {
                    DataBinding(page);
                }
            }
        }

        #endregion

        #region Control events
        #region Save / Create missing thesaurus entries

        /// <summary>
        /// Handles the click of the create missing menu item.
        /// </summary>
        private void CreateMissing_Click(poFormMenuItem _)
        {
            // The wait form is closed in finally, so it goes away even if the save or the server
            // call throws; the log is shown only when it holds errors.
            AppContext.GetService<IpoExplorer>().ShowWaitForm();
            Poseidon.Libs.Base.poActionLogger actionLogger = new Poseidon.Libs.Base.poActionLogger();
            
            try
            {
                actionLogger.Merge(CreateMissingEntries());
                // Rebinding the current page shows the values the server resolved.
                DataBinding(currentPage);
            }
            finally
            {
                AppContext.GetService<IpoExplorer>().CloseWaitForm();

                if (actionLogger.HasErrors())
                {
                    AppContext.GetService<IpoDialogs>().ShowActionLogger(actionLogger);
                }
            }
        }

        #endregion

        #region Save menu item 
        /// <summary>
        /// Handles the click of the save menu item.
        /// </summary>
        private void Save_Click(poFormMenuItem _)
        {
            SaveEntityData();
        }
        #endregion

        #region Exit menu item
        /// <summary>
        /// Handles the click of the save and close menu item.
        /// </summary>
        private void SaveAndClose_Click(poFormMenuItem _)
        {
            // Saves before closing; because the save accepts the changes, the closing prompt finds
            // no Modified rows.
            SaveEntityData();
            Close();
        }
        #endregion

        #region Cancel menu item
        /// <summary>
        /// Handles the click of the close menu item.
        /// </summary>
        private void Close_Click(poFormMenuItem _)
        {
            // Closing without saving still raises the FormClosing prompt when rows were edited.
            Close();
        }
        #endregion
        #region Export to Excel menu item
        /// <summary>
        /// Exports the whole grid to an .xlsx file. The dialog's result is not checked, but a
        /// cancelled dialog leaves the file name empty, so no export follows.
        /// </summary>
        private void ExportXlsx_Click(poFormMenuItem _)
        {
            var filePath = string.Empty;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.FileName = filePath;
            saveFileDialog1.Filter = "Excel File 2007|*.xlsx";
            saveFileDialog1.Title = seResources.sExportToExcelXlsx;
            saveFileDialog1.ShowDialog();

            if (string.IsNullOrEmpty(saveFileDialog1.FileName) == false)
            {
                (LayoutObjectByID<poGridControl>(2)).ExportToXlsx(saveFileDialog1.FileName);
            }
        }
        #endregion
        #region Reloading form
        /// <summary>
        /// Reloading returns to page 1 and runs the column setup again.
        /// </summary>
        private void Reload_Click(poFormMenuItem _)
        {
            LoadData();
        }
        #endregion
        #region Closing form
        private void CloseCheck_Click(poFormMenuItem _)
        {
            Close();
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="sedfEntityDetailsF"/> class.
        /// </summary>
        public sedfEntityDetailsF()
        {
            // 200 rows per page, starting on page 1; the thesaurus map must exist before any cell
            // edit reaches gridView_CellValueChanged.
            pageSize = 200;
            currentPage = 1;
            thesaurusEntries = new Dictionary<string, string>();
        }
        #endregion

        #region form predefined action implementations

        /// <summary>
        /// Builds the contents of stack 4: the auto-code row (id 13, shown or hidden in Init), the
        /// grid (id 2) bound to "bsEntity" without its own navigator, and the buttons navigator (id
        /// 3).
        /// </summary>
        private void LayoutEntityStack()
        {
            LayoutStack(
                id: 13,
                zoomFactor: 100,
                refreshLayout: true,
                action: LayoutAutoCodeStack);

            LayoutGrid(
                id: 2,
                zoomFactor: 100,
                refreshLayout: true,
                bindingSourceAlias: "bsEntity",
                kind: poDefinedLayoutGridMode.NoNavigator,
                action: () => { });

            LayoutButtonsNavigator(
                id: 3,
                zoomFactor: 100,
                refreshLayout: true,
                caption: null,
                userButtonIdStart: 2);

            // The page box is created here and added to the navigator as extra control 12, which
            // is where pageInfoEdit gets its value.
            LayoutObjectByID<poButtonsNavigator>(3).AddExtraControl(12, "ctrlPageInfo", CreatePageInfoControl());
        }

        /// <summary>
        /// The auto-code combo (id 14) takes 20% of the row and an empty space (id 15) takes the
        /// rest; the combo's selected index encodes KeepSourceCode.
        /// </summary>
        private void LayoutAutoCodeStack()
        {
            LayoutCheckComboBoxEdit(
                id: 14,
                zoomFactor: 20,
                refreshLayout: false,
                caption: seResources.sAutoCode);

            LayoutEmptySpace(
                id: 15,
                zoomFactor: 80,
                refreshLayout: true);
        }

        #endregion
    }
}
