/*
 * Lists the thesaurus entries for one source value in a read-only grid and hands the chosen entry
 * back to the caller. DefineForm builds a stack holding one grid bound to the bsMapping source.
 * Init locks the grid and adds Submit and Exit menu items. LoadData picks the look-up provider
 * from Entity and DomainValue and fills bsMapping with the first table of the server's answer.
 * Submit then reads the focused row. Entity, DomainValue and SourceValue must be set before
 * LoadData runs.
 */
using System;
using System.Data;
using System.Linq;
using Hercules.Libs.Base.Schema;
using Hercules.Libs.UI.Schema;
using Hercules.Win.Forms;
using Hercules.Win.Forms.Defined;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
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
    /// Lists the thesaurus candidates of one source value (sGetThesaurusMappedData) and returns the
    /// chosen target as OutArgs["mappedValue"]: the target's HEID when the entity stores ERP ids,
    /// its look-up value otherwise, as the automatic mapping writes HEPYLONNAME.
    /// </summary>
    public class sedfThesaurusMappingF : heDefinedBaseF
    {
        /// <summary>
        /// Supplies the provider (ProviderName or a Domains entry) and the mapping passed to the
        /// server as EntityMapping.Item2. Its StorePylonID both goes to the server and picks the
        /// column Select_Click returns.
        /// </summary>
        [poFactoryInit]
        public sedfEntityProperties Entity { get; set; }

        /// <summary>
        /// The row's domain key, or -1 when the entity has at most one domain.
        /// </summary>
        [poFactoryInit]
        public object DomainValue { get; set; }

        /// <summary>
        /// Sent to the server as a string through poSys.ConvertToStringOrEmpty.
        /// </summary>
        [poFactoryInit]
        public object SourceValue { get; set; }

        protected override void DefineForm()
        {
            base.DefineForm();

            Caption = seResources.sMappedValue;
            Width = 600;
            Height = 400;
            Resizable = true;
            // This is the highest layout id used below: the stack is 1 and its grid 2, the id Init
            // and Select_Click look up.
            LayoutMaxID = 2;

            // The grid binds to this source by its alias; the source stays empty until LoadData
            // sets its DataSource to the fetched table.
            BindingSources.Add(new poBindingSource(Form.DynamicContainer) { Alias = "bsMapping" });

            LayoutStack(
                id: 1,
                zoomFactor: 100,
                refreshLayout: true,
                caption: seResources.sThesaurusEntries,
                action: () => LayoutGrid(
                    id: 2,
                    zoomFactor: 100,
                    refreshLayout: true,
                    bindingSourceAlias: "bsMapping",
                    kind: poDefinedLayoutGridMode.NoNavigator,
                    action: () => { }));
        }

        protected override void Init()
        {
            base.Init();

            (LayoutObjectByID<poGridControl>(2).MainView as poGridView).OptionsBehavior.Editable = false;

            // Submit runs Select_Click, which closes only when a row is focused. Exit closes
            // without writing mappedValue.
            FormMenu.AddItem(new poFormMenuItem
            {
                Kind = poFormMenuItemKind.Submit,
                Style = poFormMenuItemStyle.Default
            }, Select_Click);

            FormMenu.AddItem(new poFormMenuItem
            {
                Kind = poFormMenuItemKind.Exit,
                Style = poFormMenuItemStyle.Default
            }, _ => Close());
        }

        protected override void LoadData()
        {
            base.LoadData();

            // Like the automatic mapping: the domain's look-up when the entity has domains (the only
            // one when no key was passed), otherwise its provider.
            int domain = Convert.ToInt32(DomainValue);
            // Example: with Domains {3: ProvA, 5: ProvB}, a DomainValue of 5 picks ProvB and -1
            // picks ProvA, the first key. With no Domains (null or empty), the entity's
            // ProviderName is used. Convert.ToInt32 gives 0 for a null DomainValue, not -1.
            string provider = poSys.IsNull(Entity.Domains) || Entity.Domains.Count == 0
                ? Entity.ProviderName
                : Entity.Domains[domain >= 0 ? domain : Entity.Domains.Keys.First()];

            // The StorePylonID flag and the trailing false are passed through to the server
            // unchanged. Only the DataSet's first table is shown.
            DataSet ds = AppContext.CallObjectProxyMethod<DataSet>("Hercules", "sedfDataTransfer", "sGetThesaurusMappedData",
                provider, Entity.EntityMapping.Item2, poSys.ConvertToStringOrEmpty(SourceValue), Entity.StorePylonID, false);
            (BindingSources["bsMapping"] as poBindingSource).DataSource = ds.Tables[0];
        }

        private void Select_Click(poFormMenuItem _)
        {
            poGridView gv = LayoutObjectByID<poGridControl>(2).MainView as poGridView;
            // With an empty grid or no focused row this is null, and Submit then does nothing,
            // leaving the form open.
            DataRowView row = gv.GetRow(gv.FocusedRowHandle) as DataRowView;
            if (row == null)
            {
                return;
            }

            // The raw cell is returned: HEID when StorePylonID is set, HETARGETNAME otherwise. An
            // empty cell comes back as DBNull.Value, since a DataRowView gives that for a null
            // field.
            Args.OutArgs["mappedValue"] = row[Entity.StorePylonID ? "HEID" : "HETARGETNAME"];
            Close();
        }
    }

    /// <summary>
    /// Registers the form under the Hercules action name sedfThesaurusMapping, in the Connect
    /// module and the seDataTransfer package.
    /// </summary>
    [poSchemaAction("Hercules", "sedfThesaurusMapping")]
    [poSchemaActionModule(heApplicationModules.Connect)]
    [poSchemaActionPackage(heApplicationPackages.seDataTransfer)]
    public class sedfThesaurusMappingAction : heActionForm<sedfThesaurusMappingF>
    {
        public sedfThesaurusMappingAction() : base(false) { }
    }
}
