// Stands in for the host's UI framework (IpoForm.ShowDialog): shows a host form modally. An
// extension, since IpoForm lives in the non-UI assembly.
using Poseidon.Win.Forms;

namespace Poseidon.Libs.Base.Interfaces
{
	public static class IpoFormExtensions
	{
		/// <summary>Shows the form modally; true when it closed normally.</summary>
		public static bool ShowDialog(this IpoForm form)
		{
			return ((poBaseF)form).ShowDialog((object)null);
		}
	}
}
