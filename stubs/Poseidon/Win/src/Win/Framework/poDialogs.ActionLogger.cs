// Stands in for the host's UI framework (poDialogs): the action-logger view, a modal list of the
// logger's messages. Tests override it like the message boxes.
using System.Drawing;
using System.Windows.Forms;
using Poseidon.Libs.Base;
using Poseidon.Libs.UI.Interfaces;

namespace Poseidon.Win.Framework
{
	public partial class poDialogs : IpoDialogs
	{
		public virtual void ShowActionLogger(poActionLogger logger)
		{
			using (Form form = new Form { Text = "Messages", ClientSize = new Size(640, 360), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
			{
				ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
				list.Columns.Add("Kind", 90);
				list.Columns.Add("About", 160);
				list.Columns.Add("Message", 370);
				foreach (poActionLoggerItem item in logger.Items)
					list.Items.Add(new ListViewItem(new[] { item.Kind.ToString(), item.Singature ?? "", item.Message ?? "" }));
				Button close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				form.Controls.Add(list);
				form.Controls.Add(close);
				form.AcceptButton = close;
				form.ShowDialog();
			}
		}
	}
}
