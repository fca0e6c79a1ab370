// Stands in for Poseidon's poObjectMethodKind: where a [poObjectMethod] runs (one process here).
namespace Poseidon.Libs.Base
{
	public enum poObjectMethodKind
	{
		Client,
		Server,
		ClientServer
	}
}
