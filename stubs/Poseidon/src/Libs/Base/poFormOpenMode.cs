// Stands in for Poseidon's poFormOpenMode: how a form opens its record.
namespace Poseidon.Libs.Base
{
	public enum poFormOpenMode
	{
		New,
		Edit,
		View
	}
}
