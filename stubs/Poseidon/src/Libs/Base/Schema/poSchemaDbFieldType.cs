// Stands in for Poseidon's poSchemaDbFieldType: the column types of the schema definitions.
namespace Poseidon.Libs.Base.Schema
{
	public enum poSchemaDbFieldType
	{
		String,
		Nvarchar,
		Short,
		ShortInt,
		Int,
		Integer,
		BigInt,
		Decimal,
		DateTime,
		Guid,
		Image
	}
}
