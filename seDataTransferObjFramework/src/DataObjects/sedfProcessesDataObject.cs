/*
 * Declares the sedfProcesses table (short name sedfPrcs) in the Hercules domain as a schema
 * object. Its Init runs the base Init first, then sets the table's names, columns, primary key and
 * index.
 */
using System;
using Poseidon.Libs.Base.Schema;
using Poseidon.Libs.Base.Extensibility;
using Poseidon.Libs.Base;

namespace seDataTransfer.Obj.Framework.DataObjects
{
	[poSchemaDbTable("Hercules", "sedfProcesses", "sedfPrcs")]
	public class sedfProcessesDataObject : poSchemaDbTable
	{
		protected override void Init()
		{
			base.Init();

			base.Name = "sedfProcesses";
			base.ShortName = "sedfPrcs";
			base.Domain = "Hercules";

			// heID is the primary key set below, so it is required and holds up to 50 characters.
			base.Fields.Add(new poSchemaDbTableField { Name = "heID", FieldType = poSchemaDbFieldType.Nvarchar, Required = true, Size = 50 });

			base.Fields.Add(new poSchemaDbTableField { Name = "heSystemType", FieldType = poSchemaDbFieldType.Short, Required = true });
			// heCompleted and heStep take 0 when a row gives no value for them.
			base.Fields.Add(new poSchemaDbTableField { Name = "heCompleted", FieldType = poSchemaDbFieldType.Short, Required = true, DefaultValue = 0 });
			base.Fields.Add(new poSchemaDbTableField { Name = "heStep", FieldType = poSchemaDbFieldType.Short, Required = true, DefaultValue = 0 });

			base.Fields.Add(new poSchemaDbTableField { Name = "heExtCompId", FieldType = poSchemaDbFieldType.Nvarchar, Required = false, Size = 50 });
			base.Fields.Add(new poSchemaDbTableField { Name = "heCompId", FieldType = poSchemaDbFieldType.Nvarchar, Required = false, Size = 50 });


			base.Fields.Add(new poSchemaDbTableField { Name = "heStartDate", FieldType = poSchemaDbFieldType.DateTime, Required = false });
			// Only the end date is required; a row may have no heStartDate.
			base.Fields.Add(new poSchemaDbTableField { Name = "heEndDate", FieldType = poSchemaDbFieldType.DateTime, Required = true });

			base.Fields.Add(new poSchemaDbTableField { Name = "heData", FieldType = poSchemaDbFieldType.Image, Required = true });



			base.PKeyFields = "heID";
			// The one index declared covers heSystemType.
			base.Indexes.Add(new poSchemaDbTableIndex(0, "heSystemType", false));


		}
	}
}
