/*
 * Describes bank records to the migration framework. GetStatement reads the BNK table and renames
 * its columns to the HE* names the entity uses. Init names the entity, picks its provider and sets
 * its matching pair. SetColumnCaptions gives labels for those same column names.
 */
using System;
using System.Collections.Generic;
using seDataTransfer.Obj.Connectivity.Entities;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Config;
using Poseidon.Libs.Config.Database;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.ModuleDev;
using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Control
{
	#region Definition of Class sedfBanks
	[seDataTransfer.Obj.Connectivity.Base.sedfMigrationItem("Hercules", seDataTransfer.Obj.Connectivity.Base.sedfSystemType.Control, "sedfBanks")]
	public class sedfBanks : sedfEntityBase<sedfArrayProperties>
	{
		#region Methods
		protected override string GetStatement()
		{
			// HEACCPREFIX01 and HEBIC are selected as constant NULLs, so every row carries those
			// columns empty; rows come sorted by the source code.
			return "SELECT \r\n"+
									"ID  AS HEMIGRKEY,\r\n"+
									"CODE  AS HECODE,\r\n"+
									"[NAME] AS HENAME,\r\n"+
									"NULL  AS HEACCPREFIX01,\r\n"+
									"NULL AS HEBIC\r\n"+
									" FROM  EliteUser.BNK [BNK]\r\n"+
									" ORDER BY HECODE";
		}
		
		public override void Init()
		{
			base.Init();
			this.Properties.Name = "Banks";
			this.Properties.Description = seResources.sBanks;
			this.Properties.InitProvider("Hercules;heBanks;lookup");
			// Both tuple items are HENAME, the same pair that sedfPayModes and
			// sedfTransportPurposes set.
			this.Properties.EntityMapping = new Tuple<string, string>("HENAME", "HENAME");
			this.Properties.AutoSize = true;
			this.Properties.ExecOrder = 10;
		}
		
		/// <summary>
		/// Setup DataObject Captions
		/// </summary>
		protected override void SetColumnCaptions()
		{
			#region Save Captions
			// A new map is built with no base call, so these five keys are the whole caption set;
			// each key matches a column alias in GetStatement.
			var captions = new Dictionary<string, string>();
			captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			captions.Add("HECODE", seCaptions.sCode);
			captions.Add("HENAME", seCaptions.sName);
			captions.Add("HEBIC", seCaptions.sBic);
			captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);

			this.Properties.Captions = captions;
			#endregion

		}

			#endregion
	}
	#endregion
}
