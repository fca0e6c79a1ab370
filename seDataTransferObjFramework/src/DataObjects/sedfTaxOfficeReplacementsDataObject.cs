using Poseidon.Libs.Base.Schema;

namespace seDataTransfer.Obj.Framework.DataObjects
{
	[poSchemaDbTable("Hercules", "sedfTaxOfficeReplacements", "sedfTxrp")]
	public class sedfTaxOfficeReplacementsDataObject : poSchemaDbTable
	{
		protected override void Init()
		{
			base.Init();

			base.Name = "sedfTaxOfficeReplacements";
			base.ShortName = "sedfTxrp";
			base.Domain = "Hercules";

			base.Fields.Add(new poSchemaDbTableField { Name = "heID", FieldType = poSchemaDbFieldType.Nvarchar, Required = true, Size = 38 });

			// The imported tax office name and the local tax office name it is replaced by (sedfCompaniesExt joins on both).
			base.Fields.Add(new poSchemaDbTableField { Name = "heDoyName", FieldType = poSchemaDbFieldType.Nvarchar, Required = false, Size = 255 });
			base.Fields.Add(new poSchemaDbTableField { Name = "hePylonName", FieldType = poSchemaDbFieldType.Nvarchar, Required = false, Size = 500 });

			base.PKeyFields = "heID";
		}
	}
}
