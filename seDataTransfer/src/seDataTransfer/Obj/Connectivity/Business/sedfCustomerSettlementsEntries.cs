/*
 * Builds the SQL text that reads customer settlement documents and their lines, one result row per
 * line with the header columns repeated. Two sources are merged with UNION ALL. The first SELECT
 * reads FR_CCHd/FR_CCMv and fills the customer line columns. The second reads FR_CSHd/FR_CSMv and
 * fills the supplier line columns. Each branch leaves the other pair of columns NULL. Both
 * branches keep only documents dated within the AM_Use period that contains @dateTo.
 */
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// Registers the class as a migration item for the Business system type, under a name that
    /// equals the class name.
    /// </summary>
    [sedfMigrationItem( "Hercules" , sedfSystemType.Business , "sedfCustomerSettlementsEntries")]


	public class sedfCustomerSettlementsEntries : Entities.sedfCustomerSettlementsEntriesBase
    {


        protected override string GetStatement()
        {
            // UNION ALL matches columns by position, so both SELECTs must keep the same count and
            // order of columns, and the aliases come from the first one. Canceled maps 0 to 0, 1
            // to 1 and 16 to 2; any other value gives NULL because the CASE has no ELSE. A NULL
            // CoinVal gives a rate of 1. The line value is mv.Val when the header currency equals
            // IDCoin1 of company 1 (for example 5 and 5); otherwise it is mv.Val_Cn. A missing
            // AM_Use period gives no rows.
            return @"SELECT
							hd.IDDoc HEDOCENTRIESHEID,
							hd.IDMAdds HEDOCENTRIESHECMBRID,
							hd.IDMAdds HEFINANCIALENTRIESHECMBRID,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HECOMMDOCTYPESNAME,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							bs.IDUsr HEDOCENTRIESHECREATIONUSRSID,
							bs.dt HEDOCENTRIESHEENTRYDATE,
							bs.dt HEDOCENTRIESHEOFFICIALDATE,
							bs.dt HEDOCENTRIESHEOFFICIALDATETIME,
							ISNULL(bs.CDt, bs.dt) HEDOCENTRIESHECREATIONDATE,
							hd.IDCstmr HEFINANCIALENTRIESHECSTMID,
							hd.IDAdds HEFINANCIALENTRIESHECSBRID,
							hd.IDCoin HEFINANCIALENTRIESHETRANSCURRID,
							ISNULL(hd.CoinVal, 1) HEFINANCIALENTRIESHEEXRATEBOOK,
							ISNULL(hd.CoinVal, 1) HEFINANCIALENTRIESHEEXRATEENTITY,
							hd.Printed HEDOCENTRIESHEISPRINTED,
							0 HEDOCENTRIESHETRANSFORMED,
							CASE hd.Canceled
								WHEN 0 THEN 0
								WHEN 1 THEN 1
								WHEN 16 THEN 2
							END HEDOCENTRIESHESTATUS,
							bs.Cnt HEDOCENTRIESHEDOCNUM,
							hd.IDSMan HEFINANCIALENTRIESHEAGNTID,
							adds.IDTZon HEDOCENTRIESHEVTSTID,
							hd.Notes HEDOCENTRIESHEREMARKS,
							bs.IDDocGrp HEDOCENTRIESHESEGM01ID,
							hd.FinalTotal HEDOCENTRIESHEBTOTALVAL,
							mv.al HEFENTLINESHELINENUM,
							mv.IDCstmr HEFENTLINESHECSTMID,
							mv.IDAdds HEFENTLINESHECSBRID,
							NULL HEFENTLINESHESPLRID,
							NULL HEFENTLINESHESPBRID,
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
								ELSE mv.Val_Cn
							END HEFENTLINESHETVALUE,
							mv.IDDocGrp1 HEFENTLINESHESEGM01ID,
							mv.IDDocGrp2 HEFENTLINESHESEGM02ID,
							1 HEFENTLINESHELINETYPE,
							mv.IDSMan HEFENTLINESHEAGNTID,
							mv.Reason HEFENTLINESHEUSERDEFTEXT01
						FROM FR_CCHd hd
						JOIN APA_ADDS adds
							ON hd.IDCstmr = adds.IDParty
							AND hd.IDAdds = adds.IDADDS
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						JOIN AMO_Srl srl
							ON bs.IDSrl = srl.IDSrl
						JOIN FR_CCMv mv
							ON hd.IDDoc = mv.IDDoc
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						JOIN F_Company cmp
							ON cmp.IDComp = 1
						WHERE bs.dt BETWEEN us.DtFrom AND @dateTo
						AND dctp.PrdTp = 0

						UNION ALL

						SELECT
							hd.IDDoc HEDOCENTRIESHEID,
							hd.IDMAdds HEDOCENTRIESHECMBRID,
							hd.IDMAdds HEFINANCIALENTRIESHECMBRID,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HECOMMDOCTYPESNAME,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							bs.IDUsr HEDOCENTRIESHECREATIONUSRSID,
							bs.dt HEDOCENTRIESHEENTRYDATE,
							bs.dt HEDOCENTRIESHEOFFICIALDATE,
							bs.dt HEDOCENTRIESHEOFFICIALDATETIME,
							ISNULL(bs.CDt, bs.dt) HEDOCENTRIESHECREATIONDATE,
							hd.IDCstmr HEFINANCIALENTRIESHECSTMID,
							hd.IDAdds HEFINANCIALENTRIESHECSBRID,
							hd.IDCoin HEFINANCIALENTRIESHETRANSCURRID,
							ISNULL(hd.CoinVal, 1) HEFINANCIALENTRIESHEEXRATEBOOK,
							ISNULL(hd.CoinVal, 1) HEFINANCIALENTRIESHEEXRATEENTITY,
							hd.Printed HEDOCENTRIESHEISPRINTED,
							0 HEDOCENTRIESHETRANSFORMED,
							CASE hd.Canceled
								WHEN 0 THEN 0
								WHEN 1 THEN 1
								WHEN 16 THEN 2
							END HEDOCENTRIESHESTATUS,
							bs.Cnt HEDOCENTRIESHEDOCNUM,
							hd.IDSMan HEFINANCIALENTRIESHEAGNTID,
							adds.IDTZon HEDOCENTRIESHEVTSTID,
							hd.Notes HEDOCENTRIESHEREMARKS,
							bs.IDDocGrp HEDOCENTRIESHESEGM01ID,
							hd.FinalTotal HEDOCENTRIESHEBTOTALVAL,
							mv.al HEFENTLINESHELINENUM,
							NULL HEFENTLINESHECSTMID,
							NULL HEFENTLINESHECSBRID,
							mv.IDSplr HEFENTLINESHESPLRID,
							mv.IDAdds HEFENTLINESHESPBRID,
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
								ELSE mv.Val_Cn
							END HEFENTLINESHETVALUE,
							mv.IDDocGrp1 HEFENTLINESHESEGM01ID,
							mv.IDDocGrp2 HEFENTLINESHESEGM02ID,
							1 HEFENTLINESHELINETYPE,
							mv.IDSMan HEFENTLINESHEAGNTID,
							mv.Reason HEFENTLINESHEUSERDEFTEXT01
						FROM FR_CSHd hd
						JOIN APA_ADDS adds
							ON hd.IDCstmr = adds.IDParty
							AND hd.IDAdds = adds.IDADDS
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						JOIN AMO_Srl srl
							ON bs.IDSrl = srl.IDSrl
						JOIN FR_CSMv mv
							ON hd.IDDoc = mv.IDDoc
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						JOIN F_Company cmp
							ON cmp.IDComp = 1
						WHERE bs.dt BETWEEN us.DtFrom AND @dateTo
						AND dctp.PrdTp = 0";
        }
    }
}
