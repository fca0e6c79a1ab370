// Stands in for the host's UI framework (Poseidon.Win.Controls.VS): a BindingSource that a form
// registers under an alias.
using System.ComponentModel;
using System.Windows.Forms;

namespace Poseidon.Win.Controls.VS
{
	public class poBindingSource : BindingSource
	{
		public poBindingSource(IContainer container) : base(container) { }

		/// <summary>The name the form's BindingSources find it by.</summary>
		public string Alias { get; set; }

		/// <summary>Whether the controls bound to it follow its enabled state (kept).</summary>
		public bool AutoEnabled { get; set; }
	}
}
