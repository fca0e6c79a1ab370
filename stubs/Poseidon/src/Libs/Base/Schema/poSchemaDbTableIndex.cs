// Stands in for Poseidon's poSchemaDbTableIndex: an index of a poSchemaDbTable.
namespace Poseidon.Libs.Base.Schema
{
	public class poSchemaDbTableIndex
	{
		public int Number { get; }
		/// <summary>The indexed fields, comma-separated.</summary>
		public string Fields { get; }
		public bool Unique { get; }

		public poSchemaDbTableIndex(int number, string fields, bool unique)
		{
			Number = number;
			Fields = fields;
			Unique = unique;
		}
	}
}
