// Stands in for Poseidon's actions factory: FormShow of a host form; the stand-in has none of the
// ERP's own forms, which it says through the dialog service.
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.UI.Interfaces;

namespace Poseidon.Win.Framework
{
	public partial class poActionsFactory
	{
		public void FormShow(string domain, string formName, poFormArgs args)
		{
			appContext.GetService<IpoDialogs>().ShowError(domain, string.Format("The form {0};{1} does not exist.", domain, formName));
		}
	}
}
