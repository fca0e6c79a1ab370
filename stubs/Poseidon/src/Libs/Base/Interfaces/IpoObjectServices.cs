// Stands in for Poseidon's IpoObjectServices: the context seen as a service locator.
namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoObjectServices
	{
		/// <summary>The registered service of type T, or null.</summary>
		T GetService<T>();
	}
}
