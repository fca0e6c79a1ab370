/*
 * Supplies the query that merges four category tables into one row set and tags each source with a
 * fixed HEDOMAIN from 0 to 3.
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
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfCategoriesItem))]
    public class sedfCategoriesItem : sedfCategoriesItemBase
    {
	  	protected override string GetStatement()
		{
			// Domains 0 to 3 follow the same order as HECAT01ID to HECAT04ID in the item query,
			// which are IDGrp, IDCat, IDGrpSub and IDCatSub. Plain union also drops rows that are
			// identical across tables.
			return @"Select 
						g.IDGrp HECATID, g.cd HECODE, g.Dscr HENAME, 0 HEDOMAIN from AIO_Grp g
						union
						select c.IDCat HECATID, c.cd HECODE, c.Dscr HENAME, 1 HEDOMAIN from AIO_Cat c
						union
						select gs.IDGrpSub HECATID, gs.Cd HECODE, gs.DSCR HENAME, 2 HEDOMAIN from AIO_GrpSub gs
						union
						select cs.IDCatSub HECATID, cs.Cd HECODE, cs.DSCR HENAME, 3 HEDOMAIN from AIO_CatSub cs";
		}

    }
}
