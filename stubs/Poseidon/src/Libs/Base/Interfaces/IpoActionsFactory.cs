// Stands in for Poseidon's IpoActionsFactory: runs the actions registered with [poSchemaAction].
namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoActionsFactory
	{
		void Invoke(string applicationName, string actionName);
	}
}
