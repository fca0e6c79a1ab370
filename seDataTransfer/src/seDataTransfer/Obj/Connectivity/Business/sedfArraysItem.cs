/*
 * Builds the source query for the array item migration, in which every AM_Free row with sysKind 0
 * is returned twice, once for each domain range.
 */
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
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfArraysItem))]
    public class sedfArraysItem : sedfArraysItemBase
    {
	  	protected override string GetStatement()
		{
			// Both halves read the same rows, so lovKind 1 yields domain 0 in the first half and 5
			// in the second. These are the ranges the item query joins on for its two sets of
			// array lookups.
			return @"Select 
						IDFree HEARRAYSITEMID,
						cd HECODE,
						Dscr HENAME,
						lovKind - 1 HEDOMAIN 
						from AM_Free where sysKind = 0
						union all
						select IDFree HEARRAYSITEMID, cd HECODE, Dscr HENAME, lovKind + 4 HEDOMAIN from AM_Free where sysKind = 0";
		}

	}
}
