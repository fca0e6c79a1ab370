/*
 * Builds the SQL that reads stock quantities, values and branch and warehouse details per item for
 * one company, and names its columns for display. GetStatement unions three SELECTs: IRA rows for
 * items whose USELOT and USESNU are both 0, LTR rows per lot, and SNT rows per serial number. Each
 * branch is joined to FYE so only fiscal years in state 3 count, and each is limited to FIPID 0.
 * SetColumnCaptions then adds a caption for each alias the statement produces, after the base
 * class adds its own.
 */
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    /// <summary>
    /// Marks the class as a migration item of system type Control under the name
    /// sedfItemStockTaking.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfItemStockTaking")]
    public class sedfItemStockTaking : sedfItemStockTakingBase
    {
       
        protected override string GetStatement()
        {
            // The three CASE expressions shift attributes to the left, so the first non-zero of
            // CLLID, SZLID and DFLID lands in attribute 1. For example, CLLID = 0, SZLID = 5 and
            // DFLID = 7 give attribute 1 = SZL.SYNTHETIC, attribute 2 = DFL.[NAME] and attribute 3
            // = NULL. Attribute 3 can be non-NULL only when all three ids are non-zero, and with
            // all three zero every attribute is NULL.
            return  "SELECT " +
        "IRA.ENTRYDATE AS HEOFFICIALDATE " +
        ",INI.ID AS HEITEMID " +
        ",INI.ABBREVIATION HEITEMCODE " +
        ",INI.[NAME] AS HEITEMNAME " +
        ",BRA.ID AS HECMBRID " +
        ",BRA.[NAME] AS  HECMBRNAME " +
        ",IRA.SCOID AS HECBWHID " +
        ",WAR.[NAME] AS HECBWHNAME " +
        ",IRA.IMPORTQTY AS HEAQTY " +
        ",IRA.IMPORTQTY2 AS HEBQTY " +
        ",IRA.IMPORTAMOUNT AS HELINEVALUE " +
        ",(CASE IRA.CLLID WHEN 0 THEN CASE IRA.SZLID WHEN 0 THEN CASE IRA.DFLID WHEN 0 THEN CAST(NULL AS varchar) ELSE DFL.[NAME] END  ELSE SZL.SYNTHETIC END ELSE CLL.[NAME] END)  AS HEINVATTR1NAME " +
        ",(CASE IRA.CLLID WHEN 0 THEN CASE IRA.SZLID WHEN 0 THEN CAST(NULL AS varchar) ELSE DFL.[NAME] END ELSE SZL.[NAME] END) AS HEINVATTR2NAME " +
        ",(CASE IRA.CLLID WHEN 0 THEN NULL ELSE CASE IRA.SZLID WHEN 0 THEN NULL ELSE CASE IRA.DFLID WHEN 0 THEN NULL ELSE DFL.[NAME] END END END) AS HEINVATTR3NAME " +
            ",NULL AS HELOTNID " +
        ",NULL AS HELOTCODE " +
        ",NULL AS HESRNMID " +
        ",NULL AS HESRNMCODE " +
        "FROM " +
        "EliteUser.IRA IRA " +
        "INNER JOIN EliteUser.FYE ON IRA.FYEID = FYE.ID AND FYE.[STATE] = 3 " +
        "INNER JOIN EliteUser.INI INI ON IRA.INIID = INI.ID " +
        "INNER JOIN EliteUser.BRA BRA ON IRA.BRAID = BRA.ID " +
        "INNER JOIN EliteUser.SCO SCO ON IRA.SCOID = SCO.ID " +
        "LEFT JOIN EliteUser.WAR ON SCO.WARID = WAR.ID " +
        "LEFT JOIN  EliteUser.CLL CLL ON IRA.CLLID = CLL.ID " +
        "LEFT JOIN  EliteUser.SZL SZL ON IRA.SZLID = SZL.ID " +
        "LEFT JOIN  EliteUser.DFL DFL ON IRA.DFLID = DFL.ID " +
        "WHERE " +
        "IRA.FIPID = 0 AND " +
        "IRA.COMID = @COMPANYID AND " +
        "IRA.IMPORTQTY > 0 AND " +
        "IRA.CANCELSTATUS = 1 AND " +
        "(INI.USELOT=0 AND INI.USESNU=0) " +
        "UNION ALL " +
        "SELECT " +
        "LTR.ENTRYDATE AS HEOFFICIALDATE " +
        ",INI.ID AS HEITEMID " +
        ",INI.ABBREVIATION HEITEMCODE " +
        ",INI.[NAME] AS HEITEMNAME " +
        ",BRA.ID AS HECMBRID  " +
        ",BRA.[NAME]  AS HECMBRNAME " +
        ",LTR.SCOID AS HECBWHID " +
        ",WAR.[NAME] AS HECBWHNAME " +
        ",LTR.IMPORTQTYA AS HEAQTY " +
        ",LTR.IMPORTQTYB AS HEBQTY " +
        ",LTR.IMPORTAMOUNT AS HELINEVALUE " +
        ",NULL AS HEINVATTR1NAME " +
        ",NULL AS HEINVATTR2NAME " +
        ",NULL AS HEINVATTR3NAME " +
        ",LOT.ID AS HELOTNID " +
        ",LOT.ABBREVIATION AS HELOTCODE " +
        ",NULL AS HESRNMID " +
        ",NULL AS HESRNMCODE " +
        "FROM EliteUser.LTR LTR " +
        "INNER JOIN EliteUser.LOT LOT ON LTR.LOTID = LOT.ID " +
        "INNER JOIN EliteUser.INI INI ON LOT.INIID = INI.ID " +
        "INNER JOIN EliteUser.BRA BRA ON LTR.BRAID = BRA.ID " +
        "INNER JOIN EliteUser.SCO SCO ON LTR.SCOID = SCO.ID " +
        "LEFT JOIN EliteUser.WAR WAR ON SCO.WARID = WAR.ID " +
        "INNER JOIN EliteUser.FYE FYE ON LTR.FYEID = FYE.ID AND FYE.STATE=3 " +
        "where " +
        "LTR.COMID = @COMPANYID AND " +
        "LTR.IMPORTQTYA > 0 AND " +
        "LTR.FIPID = 0 " +
        "UNION ALL " +
        "SELECT " +
        "SNT.ENTRYDATE AS HEOFFICIALDATE " +
        ",INI.ID AS HEITEMID " +
        ",INI.ABBREVIATION HEITEMCODE " +
        ",INI.[NAME] AS HEITEMNAME " +
        ",BRA.ID AS HECMBRID " +
        ",BRA.[NAME]  AS HECMBRNAME " +
        ",SNT.SCOID AS HECBWHID " +
        ",WAR.[NAME] AS HECBWHNAME " +
        ",ABS(SNT.IMPORTQTY) AS HEAQTY " +
        ",NULL  AS HEBQTY " +
        ",SNT.IMPORTAMOUNT AS HELINEVALUE " +
        ",NULL AS HEINVATTR1NAME " +
        ",NULL AS HEINVATTR2NAME " +
        ",NULL AS HEINVATTR3NAME " +
        ",NULL AS HELOTNID " +
        ",NULL AS HELOTCODE " +
        ",SNU.ID  HESRNMID " +
        ",SNU.ABBREVIATION AS HESRNMCODE " +
        "FROM EliteUser.SNT SNT " +
        "INNER JOIN EliteUser.SNU SNU ON SNT.SNUID = SNU.ID " +
        "INNER JOIN EliteUser.INI INI ON SNU.INIID = INI.ID " +
        "INNER JOIN EliteUser.BRA BRA ON SNT.BRAID = BRA.ID " +
        "INNER JOIN EliteUser.SCO SCO ON SNT.SCOID = SCO.ID " +
        "LEFT JOIN EliteUser.WAR WAR ON SCO.WARID = WAR.ID " +
        "INNER JOIN EliteUser.FYE FYE ON SNT.FYEID = FYE.ID AND FYE.STATE=3 " +
        "where " +
        "SNT.COMID = @COMPANYID AND " +
        "SNT.FIPID = 0 AND " +
        "SNT.IMPORTAMOUNT > 0"
            ;
        }

        /// <summary>
        /// Runs the base captions first, then keys each new caption by a column alias from
        /// GetStatement, so renaming an alias there means changing the matching key here.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEAQTY", seCaptions.sQtyA);
            Properties.Captions.Add("HELINEVALUE", seCaptions.sLineVal);
            Properties.Captions.Add("HECMBRNAME", seCaptions.sCompBranchName);
            Properties.Captions.Add("HECBWHNAME", seCaptions.sCompWarehouseName);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("HEINVATTR1NAME", seCaptions.sInvAttr1);
            Properties.Captions.Add("HEINVATTR2NAME", seCaptions.sInvAttr2);
            Properties.Captions.Add("HEINVATTR3NAME", seCaptions.sInvAttr3);
            // These lot and serial captions label columns that are NULL on rows coming from
            // branches without lots or serial numbers.
            Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
            Properties.Captions.Add("HELOTCODE", seCaptions.sLotCode);
            Properties.Captions.Add("HESRNMID", seCaptions.sSrnmID);
            Properties.Captions.Add("HESRNMCODE", seCaptions.sSrnmCode);
        } 
    }
}
