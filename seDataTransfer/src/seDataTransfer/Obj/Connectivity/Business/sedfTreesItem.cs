/*
 * Migrates tree items. The query returns AIO_Tree rows of types 1 to 5, and MappingProperties
 * copies the name, codes and domain onto each target object.
 */
using System;
using System.Data;
using Hercules.Libs.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Config;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.DataBaseAccess;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfTreesItem))]
    public class sedfTreesItem : sedfTreesItemBase
    {
		public override void Init()
		{
			base.Init();
			// These assignments follow base.Init, so they override any base values for the same
			// properties.
			this.Properties.ResolveDifferences = 1;
			this.Properties.MapMode = MappingMode.Ask;
			this.Properties.StorePylonID = true;
		}

	  	protected override string GetStatement()
		{
			// treetype 1 to 5 becomes domain 0 to 4, matching the item query's tree joins, and a
			// parent of -1 becomes null.
			return @"Select 
						IDTree HETREESID,
						Dscr HENAME,
						internalCode HECODE,
						treeCode HEINNERCODE,
						case when IDParent = -1 then null else IDParent end HEPARENTID,
						treetype - 1 HEDOMAIN 
						from AIO_Tree 
						where treetype in (1, 2, 3, 4, 5) order by IDTree";
		}

		protected override void MappingProperties(poDataObject dtobejct, DataRow row)
		{
			dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
			dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
			dtobejct.SetValue("InnerCode", poSys.ConvertToStringOrNull(row["HEINNERCODE"]));
			// HEDOMAIN is never null here because the query keeps only treetype 1 to 5.
			dtobejct.SetValue("Domain", Convert.ToInt16(row["HEDOMAIN"]));
		}

    }
}
