/*
 * Adds the payment-mode source query and row mapping on top of sedfPayModesBase. GetStatement
 * reads UPW rows, and Init adjusts matching and storage settings after the base defaults.
 * SetColumnCaptions extends the base caption map, and MappingProperties copies name and code from
 * each result row into the target data object.
 */
using System;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Config;
using Poseidon.Libs.Config.Database;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.ModuleDev;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Control
{
	#region Definition of Class sedfPayModes
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfPayModes")]
	public class sedfPayModes : sedfPayModesBase
	{
		protected override string GetStatement()
		{
			// HECODE puts the ID, right-justified to width 2 with spaces turned to '0', between
			// fixed letters: ID 7 gives ' 7', then '07', then 'Μ07Μ00'.
			return "SELECT \r\n"+
									"	 UPW.ID AS HEMIGRKEY\r\n"+
									"	,'Μ' + REPLACE(STR(UPW.ID, 2),SPACE(1), '0')+'Μ00' AS HECODE\r\n"+
									"	,UPW.[NAME] AS HENAME\r\n"+
									"	,UPW.DISCPCNT AS HEDISCOUNT\r\n" +
									"FROM EliteUser.UPW UPW";
		}

		public override void Init()
		{
			base.Init();			
			this.Properties.EntityMapping = new Tuple<string, string>("HENAME", "HENAME");
			this.Properties.StorePylonID = true;
			this.Properties.ResolveDifferences = 0;
		}
		
		protected override void SetColumnCaptions()
		{
			// The Add calls below need base.SetColumnCaptions to have already created
			// Properties.Captions.
			base.SetColumnCaptions();
			this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			this.Properties.Captions.Add("HECODE", seCaptions.sCode);
			this.Properties.Captions.Add("HENAME", seCaptions.sName);
		}

		protected override void MappingProperties(poDataObject dtobejct, DataRow row)
		{
			// Both values pass through poSys.ConvertToStringOrNull before being set on the data
			// object under the names "Name" and "Code".
			dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
			dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
		}
	}
	#endregion
}
