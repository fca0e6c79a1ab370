/*
 * Builds the SQL that reads notes from F_Note, with drawer, bank, bank account, kind and status as
 * of @dateTo. The status is the one set by each note's latest movement up to @dateTo. A note is
 * returned only if that status has sts = 1 and it has a movement in the current or previous type-2
 * FR_Prd period. The caller that runs the statement must bind @dateTo.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfBankNotes")]
    public class sedfBankNotes : sedfBankNotesBase
    {
        public sedfBankNotes()
        {

        }

        protected override string GetStatement()
        {
            // HEKIND is 0 when the note is in FR_Note and 1 when it is in FP_Note, so FR wins if
            // the note is in both; it is NULL if the note is in neither. HECOBAID is filled only
            // for FP notes and HEBANKACCT only for FR notes. p2 is a LEFT JOIN, so with no earlier
            // period the previous-period bounds are NULL and only current-period movements count.
            // Ties on movement date fall back to IDDoc, then to the first non-null of al, ap, ab.
            return @"SELECT
							nt.IDNote HEBNOTEID,
							nt.Cd HEBANKNOTENUM,
							nt.dscr HECODE,
							nt.IDChkKind HEBNNCID,
							nt.IDParty HEDRAWERID,
							pt.Dscr HEDRAWERNAME,
							nt.IDCoin HECURRID,
							nt.Val HEVALUE,
							nt.IDBank HEBANKID,
							CASE
								WHEN fpnt.IDNote IS NOT NULL THEN nt.IDBnkAcc
							END HECOBAID,
							CASE
								WHEN frnt.IDNote IS NOT NULL THEN bacc.AccountNum
							END HEBANKACCT,
							CASE
								WHEN frnt.IDNote IS NOT NULL THEN 0
								WHEN fpnt.IDNote IS NOT NULL THEN 1
							END HEKIND,
							nt.IssueDt HEISSUEDT,
							nt.DueDt HEDUEDT,
							nt.RecvDt HERECEIVEDATE,
							nt.Cmnt HECOMMENTS,
							st.IDSts HEBANKNOTESTATUSESHEID,
							st.cd HEBANKNOTESTATUSESHECODE,
							st.Dscr HEBANKNOTESTATUSESHENAME,
							nt.ValDb HEPAYOUTVALUE
						FROM F_Note nt
						JOIN AP_Party pt
							ON nt.IDParty = pt.IDParty
						JOIN (SELECT
							t1.IDNote,
							t1.IDSts
						FROM (SELECT
							ROW_NUMBER() OVER (PARTITION BY ntmv.IDNote ORDER BY bs.dt DESC, ntmv.IDDoc DESC, ISNULL(ntmv.al, ISNULL(ntmv.ap, ntmv.ab)) DESC) rn,
							bs.dt,
							ntmv.IDNote,
							mvtp.idsts
						FROM F_NtMv ntmv
						JOIN AM_Base bs
							ON ntmv.IDDoc = bs.IDDoc
						JOIN F_MvTp mvtp
							ON ntmv.IDMvTp = mvtp.IDMvTp
						WHERE bs.dt <= @dateTo) t1
						WHERE t1.rn = 1) lstNoteSts
							ON nt.IDNote = lstNoteSts.IDNote
						JOIN F_Sts st
							ON lstNoteSts.IDSts = st.IDSts
						LEFT JOIN FR_Note frnt
							ON nt.IDNote = frnt.IDNote
						LEFT JOIN FP_Note fpnt
							ON nt.IDNote = fpnt.IDNote
						LEFT JOIN F_BnkAcc bacc
							ON nt.IDBnkAcc = bacc.IDBnkAcc
						WHERE st.sts = 1
						AND EXISTS (SELECT
							1
						FROM F_NtMv ntmv
						JOIN AM_Base bs
							ON ntmv.IDDoc = bs.IDDoc
						JOIN (SELECT
							p2.DtFrom prevUseDtFrom,
							p2.DtTo prevUseDtTo,
							p.DtFrom curUseDtfrom,
							p.DtTo curUseDtTo
						FROM	FR_Prd p
						LEFT JOIN FR_Prd p2
							ON p2.PrdTp = 2
							AND DATEADD(d, -1, p.DtFrom) BETWEEN p2.DtFrom AND p2.DtTo
						WHERE @dateTo BETWEEN p.DtFrom AND p.DtTo
						AND p.PrdTp = 2) dts
							ON 1 = 1
						WHERE ntmv.IDNote = nt.IDNote
						AND ((bs.dt BETWEEN dts.prevUseDtFrom AND dts.prevUseDtTo)
						OR (bs.dt BETWEEN dts.curUseDtfrom AND dts.curUseDtTo)))";
        }
    }
}
