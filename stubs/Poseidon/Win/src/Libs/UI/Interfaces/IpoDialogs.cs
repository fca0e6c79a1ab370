// Stands in for Poseidon's dialog service (IpoDialogs, IpoDialogsBase): the host's message boxes.
namespace Poseidon.Libs.UI.Interfaces
{
	public partial interface IpoDialogsBase
	{
		bool Question(string caption, string text);
		void ShowError(string caption, string text);
	}

	public partial interface IpoDialogs : IpoDialogsBase
	{
		void ShowInformation(string caption, string text);
	}
}
