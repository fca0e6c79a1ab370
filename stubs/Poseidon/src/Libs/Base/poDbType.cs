// Stands in for Poseidon's poDbType: the database engine behind Db.DbType.
namespace Poseidon.Libs.Base
{
	public enum poDbType
	{
		MsSQL,
		SQLite
	}
}
