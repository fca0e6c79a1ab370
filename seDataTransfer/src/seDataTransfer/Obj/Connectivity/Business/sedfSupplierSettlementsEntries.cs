/*
 * Builds the SQL text for supplier settlement documents from FP_SSHd and their FP_SSMv lines, one
 * row per line with the header columns repeated. It has the same shape as the customer settlements
 * query, but with a single source, supplier keys in place of customer keys, and no salesman
 * columns.
 */
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// Registers the class for the Business system type, under a name that equals the class name.
    /// </summary>
    [sedfMigrationItem( "Hercules" , sedfSystemType.Business , "sedfSupplierSettlementsEntries")]


	public class sedfSupplierSettlementsEntries : Entities.sedfSupplierSettlementsEntriesBase
    {


        protected override string GetStatement()
        {
            // The address is matched on supplier id and branch, so the inner join drops any header
            // without that address row. A Canceled value other than 0, 1 or 16 gives a NULL
            // status. mv.Val is used only when the header currency is the company's IDCoin1.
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
							hd.IDSplr HEFINANCIALENTRIESHESPLRID,
							hd.IDAdds HEFINANCIALENTRIESHESPBRID,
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
							adds.IDTZon HEDOCENTRIESHEVTSTID,
							hd.Notes HEDOCENTRIESHEREMARKS,
							bs.IDDocGrp HEDOCENTRIESHESEGM01ID,
							hd.FinalTotal HEDOCENTRIESHEBTOTALVAL,
							mv.al HEFENTLINESHELINENUM,
							mv.IDSplr HEFENTLINESHESPLRID,
							mv.IDAdds HEFENTLINESHESPBRID,
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
								ELSE mv.Val_Cn
							END HEFENTLINESHETVALUE,
							mv.IDDocGrp1 HEFENTLINESHESEGM01ID,
							mv.IDDocGrp2 HEFENTLINESHESEGM02ID,
							1 HEFENTLINESHELINETYPE,
							mv.Reason HEFENTLINESHEUSERDEFTEXT01
						FROM FP_SSHd hd
						JOIN APA_ADDS adds
							ON hd.IDSplr = adds.IDParty
							AND hd.IDAdds = adds.IDADDS
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						JOIN AMO_Srl srl
							ON bs.IDSrl = srl.IDSrl
						JOIN FP_SSMv mv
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
