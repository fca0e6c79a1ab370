// Stands in for Poseidon's poObjectMethod attribute: the form that also says where the method runs
// (every method runs in the host's one process here).
namespace Poseidon.Libs.Base
{
	public partial class poObjectMethodAttribute
	{
		public poObjectMethodAttribute(string name, poObjectMethodKind kind, bool isStatic) : this(name)
		{
		}
	}
}
