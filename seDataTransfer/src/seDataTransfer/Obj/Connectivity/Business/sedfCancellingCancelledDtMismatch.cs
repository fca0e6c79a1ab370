/*
 * Finds cancellation pairs in AM_Cncl whose two document dates sit on opposite sides of the AM_Use
 * period covering @dateTo: one date falls between that period's DtFrom and @dateTo, and the other
 * does not. The statement runs the same test twice, once for documents in SB_Hd and once for
 * documents in BP_Hd, and joins the two result sets. GetCustomErrorCore fills the resource message
 * with the six returned columns, reported as a Warning.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfCancellingCancelledDtMismatch")]
	public class sedfCancellingCancelledDtMismatch : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Warning;
			Properties.EntityErrorMessage = seResources.sChkMsg0009;
			Properties.Description = "Cancelling Cancelled Dt Mismatch";
			Properties.ExecOrder = 8;
			Properties.Name = "Cancelling Cancelled Dt Mismatch";
		}

		protected override string GetStatement()
		{
			// IDCncl is the cancelling document and IDDoc the cancelled one, and both are joined
			// to AM_Base for their dt. The WHERE acts as an exclusive-or: a cancelling date inside
			// the range with a cancelled date before DtFrom is returned, but two dates both inside
			// or both outside are not. Both sides of a pair come from the same header table, so a
			// pair split across SB_Hd and BP_Hd is never tested. UNION ALL keeps duplicates, and
			// if several AM_Use rows cover @dateTo, a pair is listed once for each of them.
			return @"SELECT
								bsCancelled.IDDoc cancelledIDDoc,
								bsCancelled.dt cancelledDt,
								bsCancelling.IDDoc cancellingIDDoc,
								bsCancelling.dt cancellingDt,
								us.DtFrom,
								@dateTo DtTo
							FROM AM_Cncl cncl
							JOIN (SELECT
								hd.IDDoc,
								bs.dt
							FROM SB_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc) bsCancelling
								ON cncl.IDCncl = bsCancelling.IDDoc
							JOIN (SELECT
								hd.IDDoc,
								bs.dt
							FROM SB_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc) bsCancelled
								ON cncl.IDDoc = bsCancelled.IDDoc
							JOIN AM_Use us
								ON @dateTo BETWEEN us.DtFrom AND us.DtTo
							WHERE (
							(bsCancelling.dt BETWEEN us.DtFrom AND @dateTo
							AND bsCancelled.dt NOT BETWEEN us.DtFrom AND @dateTo)
							OR (bsCancelled.dt BETWEEN us.DtFrom AND @dateTo
							AND bsCancelling.dt NOT BETWEEN us.DtFrom AND @dateTo)
							)

							UNION ALL

							SELECT
								bsCancelled.IDDoc cancelledIDDoc,
								bsCancelled.dt cancelledDt,
								bsCancelling.IDDoc cancellingIDDoc,
								bsCancelling.dt cancellingDt,
								us.DtFrom,
								@dateTo DtTo
							FROM AM_Cncl cncl
							JOIN (SELECT
								hd.IDDoc,
								bs.dt
							FROM BP_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc) bsCancelling
								ON cncl.IDCncl = bsCancelling.IDDoc
							JOIN (SELECT
								hd.IDDoc,
								bs.dt
							FROM BP_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc) bsCancelled
								ON cncl.IDDoc = bsCancelled.IDDoc
							JOIN AM_Use us
								ON @dateTo BETWEEN us.DtFrom AND us.DtTo
							WHERE (
							(bsCancelling.dt BETWEEN us.DtFrom AND @dateTo
							AND bsCancelled.dt NOT BETWEEN us.DtFrom AND @dateTo)
							OR (bsCancelled.dt BETWEEN us.DtFrom AND @dateTo
							AND bsCancelling.dt NOT BETWEEN us.DtFrom AND @dateTo)
							)
							";
		}

		protected override string GetCustomErrorCore(DataRow row)
		{
			// The format arguments are {0} cancelled id, {1} its date, {2} cancelling id, {3} its
			// date, {4} period DtFrom and {5} @dateTo. A NULL column becomes an empty string
			// through DBNull.ToString.
			return string.Format(Properties.EntityErrorMessage, row["cancelledIDDoc"].ToString(), row["cancelledDt"].ToString(), row["cancellingIDDoc"].ToString(), row["cancellingDt"].ToString(), row["DtFrom"].ToString(), row["DtTo"].ToString());
		}
	}
}
