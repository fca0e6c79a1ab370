// Stands in for Poseidon's IpoAppContextInit: the host hands the context to the objects it creates.
namespace Poseidon.Libs.Base.Interfaces
{
	public interface IpoAppContextInit
	{
		void Init(IpoAppContext appContext);
	}
}
