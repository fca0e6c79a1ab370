// Stands in for Poseidon's data-center service that resolves a database alias.
using Poseidon.Libs.Base.Config;
using Poseidon.Libs.Config;

namespace Poseidon.Libs.Base.DataCenter.Config
{
	public class poDatabasesAliasesDCService
	{
		public poDatabaseAlias Get(string alias)
		{
			return poConfigFactory.Instance.Create<poDatabaseAlias>().Get(alias);
		}
	}
}
