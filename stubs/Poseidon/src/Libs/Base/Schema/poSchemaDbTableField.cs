// Stands in for Poseidon's poSchemaDbTableField: one column of a poSchemaDbTable.
namespace Poseidon.Libs.Base.Schema
{
	public partial class poSchemaDbTableField
	{
		public string Name { get; set; }
		public poSchemaDbFieldType FieldType { get; set; }
		public bool Required { get; set; }
		/// <summary>Length of a text field; 0 for none.</summary>
		public int Size { get; set; }
		public object DefaultValue { get; set; }
	}
}
