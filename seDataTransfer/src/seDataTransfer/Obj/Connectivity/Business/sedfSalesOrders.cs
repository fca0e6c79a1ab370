/*
 * Builds the SQL that flattens sales orders into one row per SR_Mv line, repeating the SR_Hd and
 * AM_Base header columns on every line. Only documents with Canceled = 0, Transformed 0 or 2, and
 * no AM_Cncl link as either cancelled or cancelling document are kept. Their date must fall in the
 * previous type-2 SB_Prd period or in the current one up to @dateTo.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// The attribute ties this class to the "Hercules" source, sedfSystemType.Business and the name
    /// "sedfSalesOrders".
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfSalesOrders")]
    public class sedfSalesOrders : sedfSalesOrdersBase
    {
        public sedfSalesOrders()
        {

        }

        /// <summary>
        /// Transformed maps 0→0, 1→2 and 2→1, but the WHERE admits only 0 and 2. Canceled 16 maps
        /// to 2, yet only Canceled = 0 passes, so HEDOCENTRIESHESTATUS is always 0. For ship-to, an
        /// IDDCstm found in FC_CSTMR gives type 1 and the IDDCstm/IDDAdds customer columns. One
        /// found only in FS_Splr gives type 3 and the supplier columns. One found in neither falls
        /// back to IDCstmr/IDAdds with type 1.
        /// </summary>
        protected override string GetStatement()
        {
            // When hd.IDCoin equals company 1's IDCoin1, base-currency columns are used, otherwise
            // the _Cn columns. Foreign-currency header totals sum the lines with PrdType <= 256.
            // Retail document types take the list price, others the unit price. The line discount
            // adds the three discounts, with NULL as 0. The period join is inner, so with no
            // previous period nothing is returned. Example: @dateTo in a period starting on the
            // 1st needs p2 to contain the day before.
            return @"SELECT
							hd.IDDoc HEDOCENTRIESHEID,
							hd.IDMAdds HEDOCENTRIESHECMBRID,
							hd.IDWarh HECOMMERCIALENTRIESHECBWHID,
							dctp.cd HECOMMDOCTYPESCODE,
							dctp.Dscr HECOMMDOCTYPESNAME,
							srl.cd HEDOCSERIESCODE,
							srl.DSCR HEDOCSERIESNAME,
							bs.IDUsr HEDOCENTRIESHECREATIONUSRSID,
							bs.dt HEDOCENTRIESHEENTRYDATE,
							bs.dt HEDOCENTRIESHEOFFICIALDATE,
							bs.dt HEDOCENTRIESHEOFFICIALDATETIME,
							ISNULL(bs.CDt, bs.dt) HEDOCENTRIESHECREATIONDATE,
							hd.dt HECOMMERCIALENTRIESHEEXECUTIONDATE,
							hd.IDCstmr HECOMMERCIALENTRIESHEBILLCSTMID,
							hd.IDAdds HECOMMERCIALENTRIESHEBILLCSBRID,
							hd.IDCstmr HECOMMERCIALENTRIESHEORDEREDCSTMID,
							hd.IDAdds HECOMMERCIALENTRIESHEORDEREDCSBRID,
							hd.IDCoin HECOMMERCIALENTRIESHETRANSCURRID,
							hd.CoinVal HECOMMERCIALENTRIESHEEXRATEBOOK,
							hd.Printed HEDOCENTRIESHEISPRINTED,
							CASE hd.Transformed
								WHEN 0 THEN 0
								WHEN 1 THEN 2
								WHEN 2 THEN 1
							END HEDOCENTRIESHETRANSFORMED,
							CASE hd.Canceled
								WHEN 0 THEN 0
								WHEN 1 THEN 1
								WHEN 16 THEN 2
							END HEDOCENTRIESHESTATUS,
							hd.IDSHPMNTW HECOMMERCIALENTRIESHESHPMID,
							hd.IDRsTrans HECOMMERCIALENTRIESHETPURID,
							hd.IDTrMed HECOMMERCIALENTRIESHETRMNID,
							CASE
								WHEN cstmr.IDCSTMR IS NOT NULL THEN 1
								WHEN splr.IDSplr IS NOT NULL THEN 3
								ELSE 1
							END HECOMMERCIALENTRIESHESHIPTOTRADERTYPE,
							CASE
								WHEN cstmr.IDCSTMR IS NOT NULL THEN hd.IDDCstm
								ELSE CASE
										WHEN splr.IDSplr IS NULL THEN hd.IDCstmr
										ELSE NULL
									END
							END HECOMMERCIALENTRIESHESHIPTOCSTMID,
							CASE
								WHEN cstmr.IDCSTMR IS NOT NULL THEN hd.IDDAdds
								ELSE CASE
										WHEN splr.IDSplr IS NULL THEN hd.IDAdds
										ELSE NULL
									END
							END HECOMMERCIALENTRIESHESHIPTOCSBRID,
							CASE
								WHEN splr.IDSplr IS NOT NULL THEN hd.IDDCstm
							END HECOMMERCIALENTRIESHESHIPTOSPLRID,
							CASE
								WHEN splr.IDSplr IS NOT NULL THEN hd.IDDAdds
							END HECOMMERCIALENTRIESHESHIPTOSPBRID,
							hd.Strt HECOMMERCIALENTRIESHESTREET,
							hd.StrtN HECOMMERCIALENTRIESHESTREETNUMBER,
							hd.ZIP HECOMMERCIALENTRIESHEPOSTALCODE,
							ct.DSCR HECOMMERCIALENTRIESHECITY,
							bs.Cnt HEDOCENTRIESHEDOCNUM,
							hd.IDPWay HECOMMERCIALENTRIESHEPMMTID,
							hd.IDSMan HECOMMERCIALENTRIESHEAGNTID,
							hd.IDTZon HEDOCENTRIESHEVTSTID,
							hd.IDExm HEDOCENTRIESHEVTEXID,
							hd.IDList HECOMMERCIALENTRIESHEPRLSID,
							hd.Notes HEDOCENTRIESHEREMARKS,
							bs.IDDocGrp HEDOCENTRIESHESEGM01ID,
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN hd.TotalVatValue
								ELSE mvTotals.vatVal_Cn
							END HECOMMERCIALENTRIESHETVATVAL,
							hd.TotalQuantity HECOMMERCIALENTRIESHETOTALQTY,
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN hd.SaleVal
								ELSE mvTotals.payVal_Cn
							END HECOMMERCIALENTRIESHETTOTALVAL,
							mv.al HECENTLINESHELINENUM,
							mv.IDWarh HECENTLINESHECBWHID,
							mv.IDPrdct HECENTLINESHEITEMID,
							mv.IDMsr HECENTLINESHEAMSNTID,
							mv.Quantity HECENTLINESHEAQTY,
							mv.Qty2 HECENTLINESHEBQTY,
							mv.QtyCv HECENTLINESHEREJECTEDAQTY,
							mv.QtyCv2 HECENTLINESHEREJECTEDBQTY,
							mv.IDVCat HECENTLINESHEVTCTID,
							ISNULL(mv.VatPerc,0) HECENTLINESHEVATPERCENT,
							mv.IDPWay HECENTLINESHEPMMTID,
							CASE dctp.IsRetail
								WHEN 0 THEN CASE
										WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Unitprice
										ELSE mv.price_cn
									END
								ELSE CASE
										WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.LstPric
										ELSE mv.LstPric_cn
									END
							END HECENTLINESHEPRICE,
							CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
								ELSE mv.Val_Cn
							END HECENTLINESHETGROSSVAL,
							ISNULL(CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.disc
								ELSE mv.disc_Cn
							END, 0) + ISNULL(CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.SpcBid
								ELSE mv.SpcBid_Cn
							END, 0) + ISNULL(CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.SpcDisc
								ELSE mv.SpcDisc_Cn
							END, 0) HECENTLINESHETDISCLINEVAL,
							ISNULL(CASE
								WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.VatValue
								ELSE mv.vatVal_Cn
							END,0) HECENTLINESHETVATVAL,
							CASE
								WHEN mv.PrdType IN (0, 1, 2) THEN mv.PrdType
								ELSE 0
							END HECENTLINESHELINETYPE,
							mv.IDDocGrp1 HECENTLINESHESEGM01ID,
							mv.IDDocGrp2 HECENTLINESHESEGM02ID
						FROM SR_Hd hd
						JOIN AM_Base bs
							ON hd.IDDoc = bs.IDDoc
						JOIN AM_DcTp dctp
							ON bs.IDDcTp = dctp.IDDcTp
						JOIN AMO_Srl srl
							ON bs.IDSrl = srl.IDSrl
						LEFT JOIN FC_CSTMR cstmr
							ON hd.IDDCstm = cstmr.IDCSTMR
						LEFT JOIN FS_Splr splr
							ON hd.IDDCstm = splr.IDSplr
						JOIN SR_Mv mv
							ON hd.IDDoc = mv.IDDoc
						JOIN AI_Prdct p
							ON mv.IDPrdct = p.IDPrdct
						JOIN (SELECT
							mv.IDDoc,
							SUM(CASE
								WHEN mv.PrdType <= 256 THEN mv.vatVal_Cn
								ELSE 0
							END) vatVal_Cn,
							SUM(CASE
								WHEN mv.PrdType <= 256 THEN mv.payVal_Cn
								ELSE 0
							END) payVal_Cn
						FROM SR_Mv mv
						GROUP BY mv.IDDoc) mvTotals
							ON hd.IDDoc = mvTotals.IDDoc
						JOIN SR_MvTp mvtp
							ON mv.IDMvTp = mvtp.IDMvTp
						LEFT JOIN APA_City ct
							ON hd.IDCITY = ct.IDCity
						JOIN F_Company cmp
							ON cmp.IDComp = 1
						JOIN (SELECT
							p2.DtFrom prevUseDtFrom,
							p2.DtTo prevUseDtTo,
							p.DtFrom curUseDtfrom,
							p.DtTo curUseDtTo
						FROM	SB_Prd p,
								SB_Prd p2
						WHERE @dateTo BETWEEN p.DtFrom AND p.DtTo
						AND p.PrdTp = 2
						AND p2.PrdTp = 2
						AND DATEADD(d, -1, p.DtFrom) BETWEEN p2.DtFrom AND p2.DtTo) dts
							ON 1 = 1
						WHERE (bs.dt BETWEEN dts.prevUseDtFrom AND dts.prevUseDtTo
						OR bs.dt BETWEEN dts.curUseDtfrom AND @dateTo)
						AND NOT EXISTS (SELECT
							1
						FROM AM_Cncl cncl
						WHERE (hd.IDDoc = cncl.IDDoc
						OR hd.IDDoc = cncl.IDCncl))
						AND hd.Canceled = 0
						AND hd.Transformed IN (0, 2)";
        }
    }
}
