/*
 * Builds the Control-system source query for kit specifications and the column captions for its
 * result. Rows come from two sources joined by UNION ALL: ISE headers with their ISL lines, where
 * ISE.TYPE is not 3, and BIT links. Both sources are limited to the company passed as @COMPANYID.
 * Captions are added only after the base class has added its own.
 */
using Hercules.Obj.INF.DataObjects.MasterData;
using Hercules.Obj.INF.DataObjects.StDb;
using Hercules.Obj.INF.DataObjects.Stocks;
using Hercules.Obj.INF.DataObjects.Sys;
using Hercules.Obj.INF.DataObjects.MasterData._BusinessRule;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Atlantis;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfSetKitSpecsC")]
    public class sedfSetKitSpecsC : sedfSetKitSpecs
    {
        protected override string GetStatement()
		{
			// UNION ALL matches columns by position, so both branches must keep the same column
			// order. INI is joined twice: once for the parent item and once, as CINI, for the
			// component item. Inner joins drop any row whose item is missing. The constants 3/1 in
			// the first branch and 4/2 in the second tell the two sources apart. A null GROSSPRICE
			// falls back to 1, and the BIT branch always uses 1.
			return @"SELECT
     ISE.ID AS HEMIGRKEY
	,INI.ABBREVIATION AS HECODE
  ,  INI.[NAME] AS HENAME
	,INI.ID  AS HEITEMID
	,NULL AS HEAPPLIEDMSNT
	,NULL AS HEASSORTMENTTYPE
	,1 AS HEQUANTITY
	,CINI.ID AS HEMATERIALITEMID
	,3 AS HEITEMKIND
	,1 AS HEITSCDOMAIN
	,1 AS HEITSCCOMPOITEMNATURE
	,ISL.QTY AS HEQTYREL
	,ISNULL(ISL.GROSSPRICE,1) AS HEITSCASSIGNORALLOC
FROM	
	EliteUser.ISE ISE
	INNER JOIN EliteUser.INI INI ON ISE.ITEID = INI.ID
	INNER JOIN EliteUser.ISL ISL ON ISE.ID = ISL.ISEID
	INNER JOIN EliteUser.INI CINI ON ISL.ITEID = CINI.ID
WHERE
	ISE.TYPE <> 3 AND
	ISE.COMID = @COMPANYID	
UNION ALL
SELECT
     BIT.INIID AS HEMIGRKEY
	,INI.ABBREVIATION AS HECODE
	,INI.[NAME] AS HENAME
	,INI.ID AS HEITEMID
	,NULL AS HEAPPLIEDMSNT
	,NULL AS HEASSORTMENTTYPE
	,1 AS HEQUANTITY
	,CINI.ID AS HEMATERIALITEMID
	,4 AS HEITEMKIND
	,2 AS HEITSCDOMAIN
	,1 AS HEITSCCOMPOITEMNATURE
	,BIT.QTYBOND AS HEQTYREL
	,1 AS HEITSCASSIGNORALLOC
FROM
    EliteUser.[BIT] [BIT]
	INNER JOIN EliteUser.INI INI ON INI.ID = BIT.INIID
	INNER JOIN EliteUser.INI CINI ON CINI.ID = BIT.INIIDBOND 
WHERE
	INI.COMID = @COMPANYID";
		}

		protected override void SetColumnCaptions()
		{
			// The base captions go in first, and these keys are added on top of them.
			base.SetColumnCaptions();
			Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
			Properties.Captions.Add("HECODE", seCaptions.sCode);
			Properties.Captions.Add("HENAME", seCaptions.sName);
			Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
			Properties.Captions.Add("HEAPPLIEDMSNT", seCaptions.sMatCmpID);
			Properties.Captions.Add("HEASSORTMENTTYPE", seCaptions.sAssortmentType);
			Properties.Captions.Add("HEQUANTITY", seCaptions.sQuantity);
			Properties.Captions.Add("HEMATERIALITEMID", seCaptions.sMatItemID);
			Properties.Captions.Add("HEITEMKIND", seCaptions.sItemKind);
			Properties.Captions.Add("HEITSCDOMAIN", seCaptions.sItscDomain);
			Properties.Captions.Add("HEITSCCOMPOITEMNATURE", seCaptions.sItscCompoItemNature);
			Properties.Captions.Add("HEITSCASSIGNORALLOC", seCaptions.sItscAssignorAlloc);
		}
	}
}
