// Stands in for Poseidon's IpoActionsFactory: shows a host form (domain, name) with its arguments.
namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoActionsFactory
	{
		void FormShow(string domain, string formName, poFormArgs args);
	}
}
