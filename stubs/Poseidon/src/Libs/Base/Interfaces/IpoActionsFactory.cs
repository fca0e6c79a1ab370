// Stands in for Poseidon's IpoActionsFactory: runs the actions registered with [poSchemaAction].
namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoActionsFactory
	{
		void Invoke(string applicationName, string actionName);

		/// <summary>Runs a form action with its form shown modally over owner; true after a normal close.</summary>
		bool FormShowDialog(string applicationName, string actionName, object owner, poFormArgs args);
	}
}
