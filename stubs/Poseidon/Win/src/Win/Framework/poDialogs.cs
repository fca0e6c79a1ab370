// Stands in for Poseidon's dialog service implementation: WinForms message boxes.
using System.Windows.Forms;
using Poseidon.Libs.UI.Interfaces;

namespace Poseidon.Win.Framework
{
	public partial class poDialogs : IpoDialogs
	{
		public virtual bool Question(string caption, string text)
		{
			return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		public virtual void ShowError(string caption, string text)
		{
			MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public virtual void ShowInformation(string caption, string text)
		{
			MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
