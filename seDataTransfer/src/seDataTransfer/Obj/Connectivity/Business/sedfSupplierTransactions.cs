/*
 * Builds the SQL text for supplier transaction documents from FP_Hd and their FP_Mv lines, one row
 * per line. Beyond the settlement queries' columns, it derives a line type, a bank account from a
 * linked FB_MosHd document, and a justification text for lines tied to a note. Its WHERE clause
 * drops cancelled documents and movement types with neither debit nor credit. It also drops
 * documents whose AM_XLAT links lead to none of the accepted origins.
 */
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// Registers the class for the Business system type, under a name that equals the class name.
    /// </summary>
    [sedfMigrationItem( "Hercules" , sedfSystemType.Business , "sedfSupplierTransactions")]


	public class sedfSupplierTransactions : Entities.sedfSupplierTransactionsBase
    {


        protected override string GetStatement()
        {
            // The line type is 0 for a note line, otherwise 3 when a linked FB_MosHd bank account
            // exists, otherwise 0 for TypeDiathesimou values 0 to 3 and NULL for any other value.
            // The justification joins nt.Cd with the due date in style 103 (dd/mm/yyyy), and it is
            // NULL for lines without a note. A document listed in AM_Cncl as either IDCncl or
            // IDDoc is excluded. A document that has AM_XLAT rows stays only if one of them links
            // to FB_MosHd or FB_Hd, or to BP_Hd where the document's own type has an IDSys other
            // than 40. The inner bs and dctp aliases shadow the outer ones.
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
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
								ELSE mv.Val_Cn
							END HEFENTLINESHETVALUE,
							mv.IDDocGrp1 HEFENTLINESHESEGM01ID,
							mv.IDDocGrp2 HEFENTLINESHESEGM02ID,
							CASE
								WHEN mv.IDNote IS NOT NULL THEN 0
								WHEN moshd.IDBnkAcc IS NOT NULL THEN 3
								ELSE CASE mvtp.TypeDiathesimou
										WHEN 0 THEN 0
										WHEN 1 THEN 0
										WHEN 2 THEN 0
										WHEN 3 THEN 0
									END
							END HEFENTLINESHELINETYPE,
							moshd.IDBnkAcc HEFENTLINESHECOBAID,
							CASE
								WHEN mv.IDNote IS NOT NULL THEN 'ΣΕ ΑΝΤΙΚΑΤΑΣΤΑΣΗ ΑΞΙΟΓΡΑΦΟΥ ΑΡ. ' + nt.Cd + ', ΛΗΞΗΣ ' + CONVERT(VARCHAR, nt.DueDt, 103)
							END HEFENTLINESHEJUSTIFICATION,
							mv.Reason HEFENTLINESHEUSERDEFTEXT01
						FROM FP_Hd hd
						JOIN FS_Splr splr
							ON hd.IDSplr = splr.IDSplr
						JOIN AP_Party pty
							ON hd.IDSplr = pty.IDParty
						JOIN APA_ADDS adds
							ON hd.IDSplr = adds.IDParty
							AND hd.IDAdds = adds.IDADDS
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						JOIN AMO_Srl srl
							ON bs.IDSrl = srl.IDSrl
						JOIN FP_Mv mv
							ON hd.IDDoc = mv.IDDoc
						JOIN FP_MvTp mvtp
							ON mv.IDMvTp = mvtp.IDMvTp
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						JOIN F_Company cmp
							ON cmp.IDComp = 1
						LEFT JOIN F_Note nt
							ON mv.IDNote = nt.IDNote
						LEFT JOIN (SELECT
							xl.IDDoc,
							moshd.IDBnkAcc
						FROM AM_XLAT xl
						JOIN FB_MosHd moshd
							ON xl.IDInit = moshd.IDDoc) moshd
							ON hd.IDDoc = moshd.IDDoc
						WHERE bs.dt BETWEEN us.DtFrom AND @dateTo
						AND NOT EXISTS (SELECT
							1
						FROM AM_Cncl cncl
						WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc))
						AND dctp.PrdTp = 0
						AND NOT (mvtp.Deb = 0
						AND mvtp.Cre = 0)
						AND (
						NOT EXISTS (SELECT
							1
						FROM AM_XLAT xl
						WHERE hd.IDDoc = xl.IDDoc)
						OR EXISTS (SELECT
							1
						FROM AM_XLAT xl
						JOIN FB_MosHd moshd
							ON xl.IDInit = moshd.IDDoc
						WHERE hd.IDDoc = xl.IDDoc)
						OR EXISTS (SELECT
							1
						FROM AM_XLAT xl
						JOIN BP_Hd bphd
							ON xl.IDInit = bphd.IDDoc
						JOIN AM_Base bs
							ON xl.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						WHERE hd.IDDoc = xl.IDDoc
						AND dctp.IDSys != 40)
						OR EXISTS (SELECT
							1
						FROM AM_XLAT xl
						JOIN FB_Hd fbhd
							ON xl.IDInit = fbhd.IDDoc
						WHERE hd.IDDoc = xl.IDDoc /*and mv.IDNote is not null*/)
						)";
        }
    }
}
