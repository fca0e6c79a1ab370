// Stands in for Poseidon's IpoAppContext: the session's database, services and host objects.
using Poseidon.Libs.Db;

namespace Poseidon.Libs.Base.Interfaces
{
	public partial interface IpoAppContext : IpoObjectServices
	{
		poDb Db { get; }
		poAppContextInfo Info { get; }
		bool IsServer { get; }

		/// <summary>Creates a host object of type T, bound to this context.</summary>
		T CreateObject<T>() where T : class, IpoObject;
	}
}
