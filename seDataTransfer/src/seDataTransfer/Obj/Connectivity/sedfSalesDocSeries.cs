/*
 * Supplies the source queries for five migration items that collect document series from the
 * AMO_Mv, AM_DcTp, AMO_Srl and F_Sites tables, each registered by its attribute under the Hercules
 * Business system with its own item name. Each class calls base.Init, then sets the mapping mode
 * to Force, and overrides GetStatement to return one SQL text that takes a @dateTo parameter.
 * Every query filters document types by IDSys and keeps a series only when an EXISTS subquery
 * finds at least one matching header dated inside a window that depends on @dateTo. A constant in
 * the first column and the header tables searched tell the five result sets apart, and the GROUP
 * BY folds repeated AMO_Mv rows for the same series into one.
 */
using Hercules.Obj.INF.DataObjects;

namespace seDataTransfer.Obj.Connectivity
{
    namespace Business
    {
        [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Business, "sedfSalesDocSeries")]
        public class sedfSalesDocSeries : Entities.sedfSalesDocSeriesBase
        {
            /// <summary>
            ///     Initializer.
            /// </summary>
            public override void Init()
            {
                // Base initialization runs first, so the Force map mode set next is the value
                // Properties holds when Init returns, whatever the base assigned.
                base.Init();
                Properties.MapMode = Base.MappingMode.Force;
            }

            /// <summary>
            ///     Gets the current select statement.
            /// </summary>
            /// <returns></returns>
            protected override string GetStatement()
            {
                // Only series with at least one qualifying header appear; a series used in neither
                // branch of the EXISTS yields no row. The period pair comes from SB_Prd rows of
                // PrdTp 2: the one holding @dateTo and the one holding the day before it starts.
                // Example: if @dateTo is 15 March and the current period runs 1 January to 31
                // December, the previous period is the one containing 31 December of the year
                // before. If no such previous period exists, its dates are null and only the
                // current period counts.
                return @"SELECT
								0 HEDOCSERIESSERIESTYPE,
								dctp.cd HECOMMDOCTYPESCODE,
								dctp.Dscr HECOMMDOCTYPESNAME,
								dctp.IsCnc HEDOCSERIESISCANCELLING,
								srl.cd HECODE,
								srl.DSCR HEDESCR,
								srl.ISHand HEDOCSERIESAUTONUMBER,
								sites.cd HECOMPANYBRANCHESCODE,
								sites.dscr HECOMPANYBRANCHESNAME
							FROM AMO_Mv amomv
							JOIN AM_DcTp dctp
								ON amomv.IDDcTp = dctp.IDDcTp
							JOIN AM_Sys amsys
								ON dctp.IDSys = amsys.IDSys
							JOIN AMO_Srl srl
								ON amomv.IDSrl = srl.IDSrl
							LEFT JOIN F_Sites sites
								ON srl.IDSite = sites.IDAdds
							WHERE dctp.IDSys IN (23, 35)
							AND EXISTS (SELECT
								1
							FROM SR_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc
							JOIN (SELECT
								p2.DtFrom prevUseDtFrom,
								p2.DtTo prevUseDtTo,
								p.DtFrom curUseDtfrom,
								p.DtTo curUseDtTo
							FROM	SB_Prd p
							LEFT JOIN SB_Prd p2
								ON p2.PrdTp = 2
								AND DATEADD(d, -1, p.DtFrom) BETWEEN p2.DtFrom AND p2.DtTo
							WHERE @dateTo BETWEEN p.DtFrom AND p.DtTo
							AND p.PrdTp = 2) dts
								ON 1 = 1
							WHERE bs.IDDcTp = amomv.IDDcTp
							AND bs.IDSrl = amomv.IDSrl
							AND ((bs.dt BETWEEN dts.prevUseDtFrom AND dts.prevUseDtTo
							OR bs.dt BETWEEN dts.curUseDtfrom AND @dateTo)
							AND NOT EXISTS (SELECT
								1
							FROM AM_Cncl cncl
							WHERE (hd.IDDoc = cncl.IDDoc
							OR hd.IDDoc = cncl.IDCncl))
							AND hd.Canceled = 0
							AND hd.Transformed IN (0, 2))

							UNION ALL

							SELECT
								1
							FROM SB_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc
							JOIN AM_Use us
								ON @dateTo BETWEEN us.DtFrom AND us.DtTo
							WHERE bs.IDDcTp = amomv.IDDcTp
							AND bs.IDSrl = amomv.IDSrl
							AND bs.dt BETWEEN us.DtFrom AND @dateTo
							AND NOT EXISTS (SELECT
								1
							FROM AM_Cncl cncl
							WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc)))
							GROUP BY	amsys.cd,
										dctp.cd,
										dctp.Dscr,
										dctp.IsCnc,
										srl.cd,
										srl.DSCR,
										srl.ISAuth,
										srl.ISHand,
										sites.cd,
										sites.dscr";
            }
        }
    }

    namespace Business
    {
        /// <summary>
        /// Follows the sales item with these changes: the constant is 1, and document types must
        /// have IDSys 40 or 50 with RDONLY and Trans both 0. Headers come from BR_Hd in the period
        /// branch and from BP_Hd in the AM_Use branch, and periods are read from BP_Prd instead of
        /// SB_Prd.
        /// </summary>
        [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Business, "sedfPurchasesDocSeries")]
        public class sedfPurchasesDocSeries : Entities.sedfPurchasesDocSeriesBase
        {
            /// <summary>
            ///     Initializer.
            /// </summary>
            public override void Init()
            {
                base.Init();
                Properties.MapMode = Base.MappingMode.Force;
            }

            /// <summary>
            ///     Gets the current select statement.
            /// </summary>
            /// <returns></returns>
            protected override string GetStatement()
            {
                // In the BR_Hd branch the parentheses make the AM_Cncl, Canceled and Transformed
                // conditions apply to both date alternatives. A header dated inside the window
                // still fails if it is cancelled, is listed in AM_Cncl as IDDoc or IDCncl, or has
                // a Transformed value other than 0 or 2. The dts subquery is joined ON 1 = 1, so
                // when no BP_Prd row of PrdTp 2 contains @dateTo it yields no rows, and only the
                // BP_Hd branch can make a series qualify. The sales query behaves the same way
                // with SB_Prd.
                return @"SELECT
							1 HEDOCSERIESSERIESTYPE,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HECOMMDOCTYPESNAME,
							dctp.IsCnc HEDOCSERIESISCANCELLING,
							srl.cd HECODE,
							srl.DSCR HEDESCR,
							srl.ISHand HEDOCSERIESAUTONUMBER,
							sites.cd HECOMPANYBRANCHESCODE,
							sites.dscr HECOMPANYBRANCHESNAME
						FROM AMO_Mv amomv
						JOIN AM_DcTp dctp
							ON amomv.IDDcTp = dctp.IDDcTp
						JOIN AM_Sys amsys
							ON dctp.IDSys = amsys.IDSys
						JOIN AMO_Srl srl
							ON amomv.IDSrl = srl.IDSrl
						LEFT JOIN F_Sites sites
							ON srl.IDSite = sites.IDAdds
						WHERE dctp.IDSys IN (40, 50)
						AND dctp.RDONLY = 0
						AND dctp.Trans = 0
						AND EXISTS (SELECT
							1
						FROM BR_Hd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN (SELECT
							p2.DtFrom prevUseDtFrom,
							p2.DtTo prevUseDtTo,
							p.DtFrom curUseDtfrom,
							p.DtTo curUseDtTo
						FROM	BP_Prd p
						LEFT JOIN BP_Prd p2
							ON p2.PrdTp = 2
							AND DATEADD(d, -1, p.DtFrom) BETWEEN p2.DtFrom AND p2.DtTo
						WHERE @dateTo BETWEEN p.DtFrom AND p.DtTo
						AND p.PrdTp = 2) dts
							ON 1 = 1
						WHERE bs.IDDcTp = amomv.IDDcTp
						AND bs.IDSrl = amomv.IDSrl
						AND ((bs.dt BETWEEN dts.prevUseDtFrom AND dts.prevUseDtTo
						OR bs.dt BETWEEN dts.curUseDtfrom AND @dateTo)
						AND NOT EXISTS (SELECT
							1
						FROM AM_Cncl cncl
						WHERE (hd.IDDoc = cncl.IDDoc
						OR hd.IDDoc = cncl.IDCncl))
						AND hd.Canceled = 0
						AND hd.Transformed IN (0, 2))

						UNION ALL

						SELECT
							1
						FROM BP_Hd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						WHERE bs.IDDcTp = amomv.IDDcTp
						AND bs.IDSrl = amomv.IDSrl
						AND bs.dt BETWEEN us.DtFrom AND @dateTo
						AND NOT EXISTS (SELECT
							1
						FROM AM_Cncl cncl
						WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc)))
						GROUP BY	amsys.cd,
									dctp.cd,
									dctp.Dscr,
									dctp.IsCnc,
									srl.cd,
									srl.DSCR,
									srl.ISAuth,
									srl.ISHand,
									sites.cd,
									sites.dscr";
            }
        }
    }
    namespace Business
    {
        /// <summary>
        /// Customer settlement series use the constant 14 and document types with IDSys 39. Unlike
        /// sales and purchases, the document type description goes to HEDESCR, and the series code
        /// and description go to HEDOCSERIESCODE and HEDOCSERIESNAME.
        /// </summary>
        [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Business, "sedfCustomerSettlements")]
        public class sedfCustomerSettlements : Entities.sedfCustomerSettlementsBase
        {
            /// <summary>
            ///     Initializer.
            /// </summary>
            public override void Init()
            {
                base.Init();
                Properties.MapMode = Base.MappingMode.Force;
            }

            /// <summary>
            ///     Gets the current select statement.
            /// </summary>
            /// <returns></returns>
            protected override string GetStatement()
            {
                // Both branches, over FR_CCHd and FR_CSHd, use only the AM_Use window and apply no
                // cancellation filter. Example: with an AM_Use row from 1 January to 31 December
                // and @dateTo on 15 March, a header dated 10 February qualifies and one dated 20
                // March does not. If no AM_Use row contains @dateTo, the join yields nothing and
                // no series is returned.
                return @"SELECT
							14 HEDOCSERIESSERIESTYPE,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HEDESCR,
							dctp.IsCnc HEDOCSERIESISCANCELLING,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							srl.ISHand HEDOCSERIESAUTONUMBER,
							sites.cd HECOMPANYBRANCHESCODE,
							sites.dscr HECOMPANYBRANCHESNAME
						FROM AMO_Mv amomv
						JOIN AM_DcTp dctp
							ON amomv.IDDcTp = dctp.IDDcTp
						JOIN AM_Sys amsys
							ON dctp.IDSys = amsys.IDSys
						JOIN AMO_Srl srl
							ON amomv.IDSrl = srl.IDSrl
						LEFT JOIN F_Sites sites
							ON srl.IDSite = sites.IDAdds
						WHERE dctp.IDSys = 39
						AND EXISTS (SELECT
							1
						FROM FR_CCHd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						WHERE bs.IDDcTp = amomv.IDDcTp
						AND bs.IDSrl = amomv.IDSrl
						AND bs.dt BETWEEN us.DtFrom AND @dateTo

						UNION ALL

						SELECT
							1
						FROM FR_CSHd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						WHERE bs.IDDcTp = amomv.IDDcTp
						AND bs.IDSrl = amomv.IDSrl
						AND bs.dt BETWEEN us.DtFrom AND @dateTo)
						GROUP BY	amsys.cd,
									dctp.cd,
									dctp.Dscr,
									dctp.IsCnc,
									srl.cd,
									srl.DSCR,
									srl.ISAuth,
									srl.ISHand,
									sites.cd,
									sites.dscr";
            }
        }
    }
    namespace Business
    {
        /// <summary>
        /// Supplier settlement series carry the constant 16, use document types with IDSys 38 and
        /// share the column aliases of the customer settlement item.
        /// </summary>
        [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Business, "sedfSupplierSettlements")]
        public class sedfSupplierSettlements : Entities.sedfSupplierSettlementsBase
        {
            /// <summary>
            ///     Initializer.
            /// </summary>
            public override void Init()
            {
                base.Init();
                Properties.MapMode = Base.MappingMode.Force;
            }

            /// <summary>
            ///     Gets the current select statement.
            /// </summary>
            /// <returns></returns>
            protected override string GetStatement()
            {
                // A single EXISTS over FP_SSHd decides qualification, with the same AM_Use window
                // as the customer settlement query and no cancellation check. A series whose
                // documents all fall before the start of the AM_Use row holding @dateTo is
                // therefore left out.
                return @"SELECT
							16 HEDOCSERIESSERIESTYPE,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HEDESCR,
							dctp.IsCnc HEDOCSERIESISCANCELLING,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							srl.ISHand HEDOCSERIESAUTONUMBER,
							sites.cd HECOMPANYBRANCHESCODE,
							sites.dscr HECOMPANYBRANCHESNAME
						FROM AMO_Mv amomv
						JOIN AM_DcTp dctp
							ON amomv.IDDcTp = dctp.IDDcTp
						JOIN AM_Sys amsys
							ON dctp.IDSys = amsys.IDSys
						JOIN AMO_Srl srl
							ON amomv.IDSrl = srl.IDSrl
						LEFT JOIN F_Sites sites
							ON srl.IDSite = sites.IDAdds
						WHERE dctp.IDSys = 38
						AND EXISTS (SELECT
							1
						FROM FP_SSHd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_Use us
							ON @dateTo BETWEEN us.DtFrom AND us.DtTo
						WHERE bs.IDDcTp = amomv.IDDcTp
						AND bs.IDSrl = amomv.IDSrl
						AND bs.dt BETWEEN us.DtFrom AND @dateTo)
						GROUP BY	amsys.cd,
									dctp.cd,
									dctp.Dscr,
									dctp.IsCnc,
									srl.cd,
									srl.DSCR,
									srl.ISAuth,
									srl.ISHand,
									sites.cd,
									sites.dscr";
            }
        }
    }
    namespace Business
    {
        /// <summary>
        /// Customer receipt series use the constant 3 and the same IDSys 39 as customer
        /// settlements, but document types whose PrdTp is 2 are dropped here.
        /// </summary>
        [Base.sedfMigrationItem("Hercules", Base.sedfSystemType.Business, "sedfCustomerReceipts")]
        public class sedfCustomerReceipts : Entities.sedfCustomerReceiptsBase
        {
            /// <summary>
            ///     Initializer.
            /// </summary>
            public override void Init()
            {
                base.Init();
                Properties.MapMode = Base.MappingMode.Force;
            }

            /// <summary>
            ///     Gets the current select statement.
            /// </summary>
            /// <returns></returns>
            protected override string GetStatement()
            {
                // An FR_Hd header counts only if no AM_XLAT row lists it as IDDoc with an FR_CCHd
                // or FR_CSHd header as IDInit, so a series whose dated headers are all linked that
                // way is left out. Date bounds follow the AM_Use row containing @dateto, as in the
                // settlement items.
                return @"SELECT
							3 HEDOCSERIESSERIESTYPE,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HEDESCR,
							dctp.IsCnc HEDOCSERIESISCANCELLING,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							srl.ISHand HEDOCSERIESAUTONUMBER,
							sites.cd HECOMPANYBRANCHESCODE,
							sites.dscr HECOMPANYBRANCHESNAME
							FROM AMO_Mv amomv
							JOIN AM_DcTp dctp
								ON amomv.IDDcTp = dctp.IDDcTp
							JOIN AM_Sys amsys
								ON dctp.IDSys = amsys.IDSys
							JOIN AMO_Srl srl
								ON amomv.IDSrl = srl.IDSrl
							LEFT JOIN F_Sites sites
								ON srl.IDSite = sites.IDAdds
							WHERE dctp.IDSys = 39
							AND dctp.PrdTp != 2
							AND EXISTS (SELECT
								1
							FROM FR_Hd hd
							JOIN AM_Base bs
								ON hd.IDDoc = bs.IDDoc
							JOIN AM_Use us
								ON @dateto BETWEEN us.DtFrom AND us.DtTo
							WHERE bs.IDDcTp = amomv.IDDcTp
							AND bs.IDSrl = amomv.IDSrl
							AND bs.dt BETWEEN us.DtFrom AND @dateto
							AND NOT EXISTS (SELECT
								1
							FROM FR_CCHd cchd
							JOIN AM_XLAT xl
								ON cchd.IDDoc = xl.IDInit
							WHERE hd.IDDoc = xl.IDDoc)
							AND NOT EXISTS (SELECT
								1
							FROM FR_CSHd cshd
							JOIN AM_XLAT xl
								ON cshd.IDDoc = xl.IDInit
							WHERE hd.IDDoc = xl.IDDoc))
							GROUP BY	amsys.cd,
								dctp.cd,
								dctp.Dscr,
								dctp.IsCnc,
								srl.cd,
								srl.DSCR,
								srl.ISAuth,
								srl.ISHand,
								sites.cd,
								sites.dscr";
            }
        }
    }
}
