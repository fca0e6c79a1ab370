using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Hercules.Libs.Base;
using Hercules.Libs.UI;
using Hercules.Win.Forms;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.MiscHelpers;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Win.Controls;
using Poseidon.Win.Controls.Dev;
using Poseidon.Win.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Win.Connectivity
{
    public partial class sedfConnectivityF : poBaseF
    {
        /// <summary>
        /// The handlers Init wires to the grids, their buttons and the wizard. Nested so they can
        /// call the form's private methods through Owner.
        /// </summary>
        private class ConnectivityHandlers
        {
            public sedfConnectivityF Owner { get; set; }

            /// <summary>
            /// The "Recheck" wizard button, shown on the pre-check page.
            /// </summary>
            public WizardButton PrecheckButton { get; set; }

            /// <summary>
            /// Keeps the check items of the owner's system whose domain the application has, as the
            /// engine's cDoAllPreChecks does.
            /// </summary>
            public IEnumerable<sedfMigrationCheckItemAttribute> FilterSchemaItems(IEnumerable<sedfMigrationCheckItemAttribute> items)
            {
                return items.Where(p => Owner.AppContext.SchemaApplication.ExistInDomains(p.Domain)
                    && (sedfSystemType)p.NamedArgs["SystemType"] == Owner.TransferSetup.SystemType);
            }

            public void OnEnableSetupPressed(object sender, ButtonPressedEventArgs e)
            {
                Owner.EditEntityDetails(true);
            }

            public void OnRetrieveArrayPressed(object sender, ButtonPressedEventArgs e)
            {
                Owner.RetrieveEntityDataGridRow<sedfArrayProperties>(true);
            }

            public void OnDisableSetupPressed(object sender, ButtonPressedEventArgs e)
            {
                Owner.EditEntityDetails(false);
            }

            public void OnRetrieveMasterPressed(object sender, ButtonPressedEventArgs e)
            {
                Owner.RetrieveEntityDataGridRow<sedfMasterProperties>(false);
            }

            /// <summary>
            /// Button 0 (zoom) shows the failing rows of the check, button 1 (reload) runs it again.
            /// </summary>
            public void OnCheckGridButtonPressed(object sender, ButtonPressedEventArgs e)
            {
                if (e.Button == Owner.poRepPrecheckButtonEdit.Buttons[0])
                {
                    Owner.ShowCheckEntityDetails();
                }
                else
                {
                    Owner.RefreshCheckGridRow();
                }
            }

            /// <summary>
            /// Runs the app import of the focused row through the host's app-import runner, which
            /// takes the import's poID as its edit value.
            /// </summary>
            public void OnImportButtonPressed(object sender, ButtonPressedEventArgs e)
            {
                sedfAppImport appImport = Owner.appImportView.GetRow(Owner.appImportView.FocusedRowHandle) as sedfAppImport;
                if (appImport == null)
                {
                    return;
                }

                poFormArgs args = new poFormArgs();
                args.EditValue = appImport.ID;
                Owner.AppContext.GetService<IpoActionsFactory>().FormShowDialog("Poseidon", "ExecuteAppImport", Owner, args);
            }

            /// <summary>
            /// The unbound Image column shows the image of OnCustomColumnData through the picture
            /// editor.
            /// </summary>
            public void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
            {
                if (e.Column == Owner.checkColumn3)
                {
                    e.RepositoryItem = Owner.pictureRepository;
                }
            }

            /// <summary>
            /// The Image of a check row: the warning image for checks that only warn, the error
            /// image for the others.
            /// </summary>
            public void OnCustomColumnData(object sender, CustomColumnDataEventArgs e)
            {
                sedfEntityBase entity = e.Row as sedfEntityBase;
                if (e.Column.FieldName != "Image" || !e.IsGetData || entity == null)
                {
                    return;
                }

                bool warning = (entity.Properties as sedfPrecheckProperties)?.ErrorKind == poActionLoggerItemKind.Warning;
                e.Value = Owner.imageCollection1.Images[warning ? 1 : 2];
            }

            /// <summary>
            /// Shows "Retrieve data" on the retrieval page and "Recheck" on the pre-check page, both
            /// at the left of the button row, then lets the system form adjust the custom button.
            /// </summary>
            public void OnCustomizeButtons(object sender, CustomizeCommandButtonsEventArgs e)
            {
                Owner.CustomButton.SetText(seResources.sRetrieveData);
                Owner.CustomButton.Visible = e.Page == Owner.poRetrieveData;
                Owner.CustomButton.Location = new Point(10, e.NextButton.Location.Y);
                PrecheckButton.Visible = e.Page == Owner.poPrecheckPage;
                PrecheckButton.Location = new Point(10, e.NextButton.Location.Y);
                Owner.CustomizeSystemCommandButtons(Owner.CustomButton, e);
            }

            /// <summary>
            /// "Retrieve data": on the retrieval page, runs the pending pass again (the common data
            /// while RetrieveSetup is set, the masters after it).
            /// </summary>
            public void OnSelectedPageChanged(object sender, EventArgs e)
            {
                if (Owner.poWizardControl1.SelectedPage != Owner.poRetrieveData)
                {
                    return;
                }

                if (Owner.RetrieveSetup)
                {
                    Owner.RetrievingEntityData<sedfArrayProperties>(true);
                }
                else
                {
                    Owner.RetrievingEntityData<sedfMasterProperties>(false);
                }
            }

            public void OnRunChecksRequested(object sender, EventArgs e)
            {
                Owner.DoAllChecks<sedfEntityBase>();
            }

            /// <summary>
            /// The auto-code choice of a common entity opens only when it has something to auto-code
            /// (Domains or AutoCodeEntity, what cSaveAutoCodeOptions saves).
            /// </summary>
            public void OnArrayRowOpening(object sender, CancelEventArgs e)
            {
                sedfArrayProperties row = Owner.GViewCommon.GetRow(Owner.GViewCommon.FocusedRowHandle) as sedfArrayProperties;
                e.Cancel = Owner.GViewCommon.FocusedColumn == Owner.commonColumn4
                    && (row == null || (poSys.IsNull(row.Domains) && poSys.IsNull(row.AutoCodeEntity)));
            }

            /// <summary>
            /// The row count of a master is not edited, and its code choice opens only when it has a
            /// code setup to apply (CdstField and EntityLogic, what SetMasterCodeSetup needs).
            /// </summary>
            public void OnMasterRowOpening(object sender, CancelEventArgs e)
            {
                sedfMasterProperties row = Owner.MasterGridView.GetRow(Owner.MasterGridView.FocusedRowHandle) as sedfMasterProperties;
                GridColumn column = Owner.MasterGridView.FocusedColumn;
                e.Cancel = column == Owner.checkNameColumn
                    || (column == Owner.checkResultColumn && (row == null || poSys.IsNull(row.CdstField) || poSys.IsNull(row.EntityLogic)));
            }

            /// <summary>
            /// Marks the mapped count of a common entity that still has unmapped rows.
            /// </summary>
            public void OnRowColumnError(object sender, poRowColumnErrorEventArgs e)
            {
                sedfArrayProperties row = Owner.GViewCommon.GetRow(e.RowHandle) as sedfArrayProperties;
                if (row != null && e.Column == Owner.commonColumn3 && !row.IsMappedTable)
                {
                    e.ErrorText = seResources.sUnmappedEntities;
                    e.ErrorType = ErrorType.Warning;
                }
            }
        }
    }
}
