// Stands in for the Hercules ERP's company set-up wizard (actions "Hercules;SetupWizard" and
// "SetupWizard.Athena"): reads the current company through the Companies object (whose extensions
// may fill it), shows its fields, and saves the company through the object on OK.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Hercules.Libs.Base;
using Hercules.Libs.UI.Schema;
using Hercules.Obj.INF.DataObjects.Companies;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.UI.Interfaces;
using Poseidon.Win.Forms;

namespace Hercules.Win.Framework.SystemForms
{
	[poSchemaAction("Hercules", "SetupWizard")]
	public class heSetupWizardAction : heActionForm<heSetupWizardF>
	{
		public heSetupWizardAction() : base(true) { }
	}

	[poSchemaAction("Hercules", "SetupWizard.Athena")]
	public class heSetupWizardAthenaAction : heSetupWizardAction
	{
	}

	public class heSetupWizardF : poBaseF
	{
		static readonly string[] Fields = { "Name", "DistinctiveTitle", "TIN", "TffcID", "StartDate" };

		heCompaniesCollection companies;
		TextBox[] boxes;

		/// <summary>The current company as read (and filled by the Companies extensions).</summary>
		public heCompaniesDataObject Company => companies.Count > 0 ? companies[0] : null;

		protected override void Init()
		{
			base.Init();
			Text = "Company setup";
			ClientSize = new Size(460, 60 + 28 * Fields.Length);
			using (IpoObject logic = AppContext.CreateObject("Hercules", "Companies"))
			{
				var path = logic.InvokeMethod<poDataObjectsGetPath>("GetPath");
				path.Filters.Add(new poDataObjectsGetPathFilter(poDataObjectsGetPathFilterKind.Equals, "ID", AppContext.GetService<heSystemParams>().CurrentCompanyID));
				companies = logic.InvokeMethod<poDataObjectsStorage>("Get", path).CreateCollection<heCompaniesCollection>(AppContext);
			}
			TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
			boxes = Fields.Select(f =>
			{
				TextBox box = new TextBox { Name = f, Text = poSys.ConvertToStringOrEmpty(Company?.GetValue(f)), Width = 300, ReadOnly = f == "StartDate" };
				table.Controls.Add(new Label { Text = f, AutoSize = true, Anchor = AnchorStyles.Left });
				table.Controls.Add(box);
				return box;
			}).ToArray();
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			Button cancel = new Button { Text = "Cancel", AutoSize = true };
			cancel.Click += (s, e) => Close();
			Button ok = new Button { Text = "OK", AutoSize = true };
			ok.Click += (s, e) => Ok();
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			MainPanel.Controls.Add(table);
			MainPanel.Controls.Add(buttons);
		}

		/// <summary>What OK does: takes the edited texts into the company, saves it, and closes.</summary>
		public void Ok()
		{
			if (Company != null)
			{
				foreach (TextBox box in boxes.Where(b => !b.ReadOnly && b.Text != poSys.ConvertToStringOrEmpty(Company.GetValue(b.Name))))
					Company.SetValue(box.Name, box.Text.Length == 0 ? null : box.Text);
				using (IpoObject logic = AppContext.CreateObject("Hercules", "Companies"))
				{
					poActionLogger logger = logic.InvokeMethod<poActionLogger>("Save", companies.Storage, logic.InvokeMethod<poDataObjectsSavePath>("SavePath"));
					if (logger.Count > 0)
						AppContext.GetService<IpoDialogs>().ShowActionLogger(logger);
				}
			}
			Close();
		}
	}
}
