// Stands in for Poseidon's per-database services (Db.Services).
using Poseidon.Libs.Db.Interfaces;

namespace Poseidon.Libs.Db
{
	public partial class poDbServices
	{
		private readonly poDbSchema schema;

		public poDbServices(poDb db)
		{
			schema = new poDbSchema(db);
		}

		/// <summary>The database's service of type T (IpoDbSchema), or null.</summary>
		public T GetService<T>() where T : class
		{
			return schema as T;
		}
	}
}
