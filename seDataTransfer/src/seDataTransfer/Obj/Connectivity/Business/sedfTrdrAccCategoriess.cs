/*
 * Reads trader account categories from two source tables and maps each row's name, code, two
 * account prefixes and domain onto the target object. GetStatement tags each source with a fixed
 * HEDOMAIN, and MappingProperties reads those aliases back by name.
 */
using System;
using System.Data;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfTrdrAccCategories")]
    public class sedfTrdrAccCategoriess: sedfTrdrAccCategoriesBase
    {
        protected override string GetStatement()
        {
            // AP_Cat rows get HEDOMAIN 1 and FS_Cat rows get 3. UNION drops a row only when every
            // column matches, so the differing domain keeps the two sets apart even when IDCat
            // values coincide. Prefix 01 comes from account kind 0 and prefix 02 from kind 1.
            return
            @"Select 
						cat.IDCat HECATID,
						cat.cd HECODE, 
						cat.DSCR HENAME, 
						catAcc0.CdLedg HEACCPREFIX01, 
						catAcc1.CdLedg HEACCPREFIX02,
						1 HEDOMAIN
						from AP_Cat cat
						left join AP_CatAcc catAcc0 on catAcc0.IDCat = cat.IDCat and catAcc0.kind = 0
						left join AP_CatAcc catAcc1 on catAcc1.IDCat = cat.IDCat and catAcc1.kind = 1
						union
						select cat.IDCat HECATID, cat.cd HECODE, cat.DSCR HENAME, catAcc0.CdLedg HEACCPREFIX01, catAcc1.CdLedg HEACCPREFIX02, 3 HEDOMAIN
						from FS_Cat cat
						left join FS_CatAcc catAcc0 on catAcc0.IDCat = cat.IDCat and catAcc0.kind = 0
						left join FS_CatAcc catAcc1 on catAcc1.IDCat = cat.IDCat and catAcc1.kind = 1";
        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Each alias read here must exist in the query result, or the DataRow indexer throws.
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
            dtobejct.SetValue("AccPrefix01", poSys.ConvertToStringOrNull(row["HEACCPREFIX01"]));
            dtobejct.SetValue("AccPrefix02", poSys.ConvertToStringOrNull(row["HEACCPREFIX02"]));
            // HEDOMAIN is always the literal 1 or 3, so the Int16 conversion cannot overflow.
            dtobejct.SetValue("Domain", Convert.ToInt16(row["HEDOMAIN"]));
        }
    }
}
