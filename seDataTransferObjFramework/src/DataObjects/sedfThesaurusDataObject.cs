/*
 * Declares the sedfThesaurus table (short name sedfThsr) in the Hercules domain, keyed by heID.
 * Each row pairs a required source name with a required target name, each up to 255 characters.
 */
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Framework.DataObjects
{
	[poSchemaDbTable("Hercules", "sedfThesaurus", "sedfThsr")]
	public class sedfThesaurusDataObject : poSchemaDbTable
	{
		protected override void Init()
		{
			base.Init();

			base.Name = "sedfThesaurus";
			base.ShortName = "sedfThsr";
			base.Domain = "Hercules";

			base.Fields.Add(new poSchemaDbTableField { Name = "heID", FieldType = poSchemaDbFieldType.Nvarchar, Required = true, Size = 50 });

			base.Fields.Add(new poSchemaDbTableField { Name = "heSourceName", FieldType = poSchemaDbFieldType.Nvarchar, Required = true,  Size = 255});
			base.Fields.Add(new poSchemaDbTableField { Name = "heTargetName", FieldType = poSchemaDbFieldType.Nvarchar, Required = true,  Size = 255});




			base.PKeyFields = "heID";
			// heSourceName is the only indexed column besides the key.
			base.Indexes.Add(new poSchemaDbTableIndex(0, "heSourceName", false));
		}
	}
}
