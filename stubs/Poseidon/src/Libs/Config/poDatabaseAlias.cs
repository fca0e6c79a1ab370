// Stands in for Poseidon's database alias configuration: a named connection string.
using Poseidon.Libs.Base.Config;

namespace Poseidon.Libs.Config
{
	public partial class poDatabaseAlias
	{
		public string Name { get; set; }
		public string ConnectionString { get; set; }

		/// <summary>The declared alias of that name, or null.</summary>
		public poDatabaseAlias Get(string alias)
		{
			poDatabaseAlias found;
			return alias != null && poConfigFactory.Instance.DatabaseAliases.TryGetValue(alias, out found) ? found : null;
		}
	}
}
