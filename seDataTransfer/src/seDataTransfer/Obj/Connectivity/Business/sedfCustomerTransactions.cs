/*
 * Builds a T-SQL statement that lists customer financial documents line by line, one row per FR_Mv
 * line joined to its FR_Hd header, document type, series and customer branch. It keeps documents
 * dated from the start of the AM_Use period containing @dateTo up to @dateTo, and the caller must
 * supply @dateTo. Header columns repeat on every line row, and some target columns share one
 * source, such as bs.dt for entry date, official date and official datetime. Null fallbacks fill
 * gaps: a missing CDt falls back to dt, and a missing CoinVal becomes rate 1.
 */
using System.Data.SqlTypes;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
  /// <summary>
  /// Only GetStatement is overridden; the rest comes from sedfCustomerTransactionsBase.
  /// </summary>
  [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfCustomerTransactions))]
  public class sedfCustomerTransactions : sedfCustomerTransactionsBase
  {
    /// <summary>
    /// Returns the same text on every call; no C# values are embedded in it.
    /// </summary>
    protected override string GetStatement()
    {
      // Canceled values 0, 1 and 16 map to status 0, 1 and 2; any other value gives null. The line
      // value is Val when the header currency equals IDCoin1 of company 1, otherwise Val_Cn. Line
      // type is tested in order: a note gives 0, a bank account linked through AM_XLAT and
      // FB_MocHd gives 3, then TypeDiathesimou 2 gives 4 and sets the card type, and 0, 1 or 3
      // give 0. The WHERE clause drops documents found in AM_Cncl on either side, and lines whose
      // move type has both Deb and Cre at 0.
      return $@"SELECT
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
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
								ELSE mv.Val_Cn
							END HEFENTLINESHETVALUE,
							mv.IDDocGrp1 HEFENTLINESHESEGM01ID,
							mv.IDDocGrp2 HEFENTLINESHESEGM02ID,
							CASE
								WHEN mv.IDNote IS NOT NULL THEN 0
								WHEN mochd.IDBnkAcc IS NOT NULL THEN 3
								ELSE CASE mvtp.TypeDiathesimou
										WHEN 0 THEN 0
										WHEN 1 THEN 0
										WHEN 2 THEN 4
										WHEN 3 THEN 0
									END
							END HEFENTLINESHELINETYPE,
							CASE
								WHEN mvtp.TypeDiathesimou = 2 THEN crCrd.IDCType
							END HEFENTLINESHECRCRID,
							mochd.IDBnkAcc HEFENTLINESHECOBAID,
							CASE
								WHEN mv.IDNote IS NOT NULL THEN 'ΣΕ ΑΝΤΙΚΑΤΑΣΤΑΣΗ ΑΞΙΟΓΡΑΦΟΥ ΑΡ. ' + nt.Cd + ', ΛΗΞΗΣ ' + CONVERT(VARCHAR, nt.DueDt, 103)
								WHEN mv.IDCard IS NOT NULL AND
									mv.CardNo IS NOT NULL THEN 'ΑΡΙΘΜΟΣ ΠΙΣΤΩΤΙΚΗΣ ΚΑΡΤΑΣ: ' + mv.CardNo
							END HEFENTLINESHEJUSTIFICATION,
							mv.IDSMan HEFENTLINESHEAGNTID,
							mv.Reason HEFENTLINESHEUSERDEFTEXT01
						FROM FR_Hd hd
						JOIN FC_CSTMR cstmr
							ON hd.IDCstmr = cstmr.IDCSTMR
						JOIN AP_Party pty
							ON hd.IDCstmr = pty.IDParty
						JOIN APA_ADDS adds
							ON hd.IDCstmr = adds.IDParty
							AND hd.IDAdds = adds.IDADDS
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						JOIN AMO_Srl srl
							ON bs.IDSrl = srl.IDSrl
						JOIN FR_Mv mv
							ON hd.IDDoc = mv.IDDoc
						JOIN FR_MvTp mvtp
							ON mv.IDMvTp = mvtp.IDMvTp
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						JOIN F_Company cmp
							ON cmp.IDComp = 1
						LEFT JOIN F_Note nt
							ON mv.IDNote = nt.IDNote
						LEFT JOIN FX_Card crCrd
							ON mv.IDCard = crCrd.IDCard
						LEFT JOIN (SELECT
							xl.IDDoc,
							mochd.IDBnkAcc
						FROM AM_XLAT xl
						JOIN FB_MocHd mochd
							ON xl.IDInit = mochd.IDDoc) mochd
							ON hd.IDDoc = mochd.IDDoc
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
						JOIN FB_MocHd mochd
							ON xl.IDInit = mochd.IDDoc
						WHERE hd.IDDoc = xl.IDDoc)
						OR EXISTS (SELECT
							1
						FROM AM_XLAT xl
						JOIN SB_Hd sbhd
							ON xl.IDInit = sbhd.IDDoc
						JOIN AM_Base bs
							ON xl.IDInit = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						WHERE hd.IDDoc = xl.IDDoc
						AND dctp.IDSys != 35)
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
