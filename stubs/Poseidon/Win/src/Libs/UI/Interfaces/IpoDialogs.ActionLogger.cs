// Stands in for the host's UI framework (IpoDialogs): the action-logger view of the dialog service.
using Poseidon.Libs.Base;

namespace Poseidon.Libs.UI.Interfaces
{
	public partial interface IpoDialogs
	{
		/// <summary>Shows the messages of an operation (errors, warnings, information).</summary>
		void ShowActionLogger(poActionLogger logger);
	}
}
