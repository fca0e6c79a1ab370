/*
 * Runs a pre-transfer check that lists products which are item sets or have a matching FA_Asset
 * row and that still have movement rows dated in the current use range. Init fills Properties with
 * a Fail severity, the message and the execution order. GetStatement supplies the query, and each
 * row it returns holds a product id, code and description. GetCustomErrorCore turns any such row
 * into one fixed message.
 */
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Base;
using System.Data;

namespace seDataTransfer.Obj.Connectivity.Business
{
	/// <summary>
	/// Flags item sets (PrdctKind 1) and products that are assets when they have movements that
	/// would be carried into the transfer period.
	/// </summary>
	[sedfMigrationCheckItem("Hercules", sedfSystemType.Business, "sedfTransferAssetsOrItemSets")]
	public class sedfTransferAssetsOrItemSets : sedfEntityBase<sedfPrecheckProperties>
	{
		public override void Init()
		{
			// base.Init runs first, so the assignments below replace any value it gives these
			// properties.
			base.Init();
			Properties.ErrorKind = poActionLoggerItemKind.Fail;
			Properties.EntityErrorMessage = seResources.sChkMsg0008;
			Properties.Description = "Transfer Assets Or Item Sets";
			Properties.ExecOrder = 7;
			Properties.Name = "Transfer Assets Or Item Sets";
		}

		protected override string GetStatement()
		{
			// The @dateTo placeholder is left for the caller to bind; the C# interpolation marker
			// has no holes here, so nothing is substituted in code.
			return $@"select prdct.IDPrdct, prdct.cd, prdct.Dscr
							from AI_Prdct prdct
							where
							(prdct.PrdctKind = 1 or exists (select 1 from FA_Asset ass where prdct.IDPrdct = ass.IDAsset))
							and
							(
							exists (select 1 from SB_Mv mv join AM_Base bs on mv.IDDoc = bs.IDDoc join AM_Use us on @dateTo between us.DtFrom and us.DtTo where bs.dt between us.DtFrom and @dateTo and prdct.IDPrdct = mv.IDPrdct)
							or exists (select 1 from BP_Mv mv join AM_Base bs on mv.IDDoc = bs.IDDoc join AM_Use us on @dateTo between us.DtFrom and us.DtTo where bs.dt between us.DtFrom and @dateTo and prdct.IDPrdct = mv.IDPrdct)
							or exists
							(
                                select 1
                                from SR_Mv mv
                                join SR_Hd hd on mv.IDDoc = hd.IDDoc
                                join AM_Base bs on hd.IDDoc = bs.IDDoc
                                join
                                (
                                select p2.DtFrom prevUseDtFrom, p2.DtTo prevUseDtTo, p.DtFrom curUseDtfrom, p.DtTo curUseDtTo
                                from SB_Prd p
                                left join SB_Prd p2
                                    on p2.PrdTp = 2
                                    and dateadd(d, -1, p.DtFrom) between p2.DtFrom and p2.DtTo
                                where
                                @dateTo between p.DtFrom and p.DtTo
                                and p.PrdTp = 2
								) dts on 1 = 1
                                where
                                ((bs.dt between dts.prevUseDtFrom and dts.prevUseDtTo or bs.dt between dts.curUseDtfrom and @dateTo) and not exists (select 1 from AM_Cncl cncl where (hd.IDDoc = cncl.IDDoc or hd.IDDoc = cncl.IDCncl)) and hd.Canceled = 0 and hd.Transformed in (0, 2))
                                and prdct.IDPrdct = mv.IDPrdct
							)
							or exists
							(
                                select 1
                                from BR_Mv mv
                                join BR_Hd hd on mv.IDDoc = hd.IDDoc
                                join AM_Base bs on hd.IDDoc = bs.IDDoc
                                join
                                (
									select p2.DtFrom prevUseDtFrom, p2.DtTo prevUseDtTo, p.DtFrom curUseDtfrom, p.DtTo curUseDtTo
                                    from BP_Prd p
                                    left join BP_Prd p2
                                        on p2.PrdTp = 2
                                        and dateadd(d, -1, p.DtFrom) between p2.DtFrom and p2.DtTo
                                    where
                                    @dateTo between p.DtFrom and p.DtTo
                                    and p.PrdTp = 2
                                    ) dts on 1 = 1
                                where
                                ((bs.dt between dts.prevUseDtFrom and dts.prevUseDtTo or bs.dt between dts.curUseDtfrom and @dateTo) and not exists (select 1 from AM_Cncl cncl where (hd.IDDoc = cncl.IDDoc or hd.IDDoc = cncl.IDCncl)) and hd.Canceled = 0 and hd.Transformed in (0, 2))
                                and prdct.IDPrdct = mv.IDPrdct
							)
						)";
		}

		/// <summary>
		/// The row is ignored, so every flagged product gets the same message from Init, with no
		/// product code or description in it.
		/// </summary>
		protected override string GetCustomErrorCore(DataRow row)
		{
			return Properties.EntityErrorMessage;
		}
	}
}
