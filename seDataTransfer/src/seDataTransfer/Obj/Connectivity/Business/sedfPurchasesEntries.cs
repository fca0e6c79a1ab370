/*
 * Builds the SQL that pulls supplier documents and their lines out of the source tables for
 * migration, repeating the document header fields on every line row of that document. Three more
 * branches add charge rows for each document: one for each expense product code, and two that sum
 * separate groups of tax amounts. Every branch keeps only documents dated from the start of the
 * period containing @dateTo up to @dateTo, and drops any document listed in AM_Cncl. The class
 * holds no state, and the caller must bind @dateTo when it runs the returned text.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business {
    /// <summary>
    /// The attribute tags the class as a Business migration item, with the class name repeated as
    /// its third argument; only GetStatement is overridden, so all other behaviour is inherited
    /// from sedfPurchasesEntriesBase.
    /// </summary>
    [sedfMigrationItem ("Hercules", sedfSystemType.Business, "sedfPurchasesEntries")]
    public class sedfPurchasesEntries:sedfPurchasesEntriesBase {
        /// <summary>
        /// UNION ALL pairs columns by position, not by alias, so every branch must list the same
        /// number of columns in the same order. A column added to the first branch needs a NULL
        /// placeholder at the same position in the other three, and the aliases in the later
        /// branches are only labels. Charge rows set HEISADDITIONALCHARGE to 1 and a type: 0 for
        /// expense products, 1 for taxItem plus taxVal, and 2 for the three taxCnt fields. The two
        /// tax branches drop lines whose sum is zero, so a document without such amounts gets no
        /// row of that type.
        /// </summary>
        protected override string GetStatement ( ) {
            // Amounts use the base columns when the header currency equals IDCoin1 of company row
            // 1, and the _Cn columns otherwise. Transformed or Canceled codes that are not listed
            // give NULL. The period is the AM_Use row whose range holds @dateTo, so if no row
            // matches, nothing is returned. Kepyo values come from the FL_Hd sums when present and
            // from FI_Hd otherwise: Cat1 10 with Cat2 NULL gives value 10 and status 1, and both
            // NULL gives NULL and 0. The line discount adds disc, SpcBid and SpcDisc, counting
            // NULL as 0, so 5, NULL and 2 give 7.
            return @"SELECT
											hd.IDDoc HEDOCENTRIESHEID
											,hd.IDMAdds HEDOCENTRIESHECMBRID
											,hd.IDWarh HECOMMERCIALENTRIESHECBWHID
											,dctp.cd HECOMMDOCTYPESCODE
											,dctp.Dscr HECOMMDOCTYPESNAME
											,srl.cd HEDOCSERIESCODE
											,srl.DSCR HEDOCSERIESNAME
											,bs.IDUsr HEDOCENTRIESHECREATIONUSRSID
											,bs.dt HEDOCENTRIESHEENTRYDATE
											,bs.dt HEDOCENTRIESHEOFFICIALDATE
											,bs.dt HEDOCENTRIESHEOFFICIALDATETIME
											,ISNULL(bs.CDt, bs.dt) HEDOCENTRIESHECREATIONDATE
											,hd.dt HECOMMERCIALENTRIESHEEXECUTIONDATE
											,hd.IDSplr HECOMMERCIALENTRIESHEBILLSPLRID
											,hd.IDAdds HECOMMERCIALENTRIESHEBILLSPBRID
											,hd.IDSplr HECOMMERCIALENTRIESHEORDEREDSPLRID
											,hd.IDAdds HECOMMERCIALENTRIESHEORDEREDSPBRID
											,hd.IDCoin HECOMMERCIALENTRIESHETRANSCURRID
											,hd.CoinVal HECOMMERCIALENTRIESHEEXRATEBOOK
											,hd.Printed HEDOCENTRIESHEISPRINTED
											,CASE hd.Transformed
												WHEN 0 THEN 0
												WHEN 1 THEN 2
												WHEN 2 THEN 1
											END HEDOCENTRIESHETRANSFORMED
											,CASE hd.Canceled
												WHEN 0 THEN 0
												WHEN 1 THEN 1
												WHEN 16 THEN 2
											END HEDOCENTRIESHESTATUS
											,hd.IDSHPMNTW HECOMMERCIALENTRIESHESHPMID
											,hd.IDRsTrans HECOMMERCIALENTRIESHETPURID
											,hd.IDTrMed HECOMMERCIALENTRIESHETRMNID
											,CASE
												WHEN cstmr.IDCSTMR IS NOT NULL THEN 1
												WHEN splr.IDSplr IS NOT NULL THEN 3
												ELSE 3
											END HECOMMERCIALENTRIESHESHIPTOTRADERTYPE
											,CASE
												WHEN cstmr.IDCSTMR IS NOT NULL THEN hd.IDDSplr
											END HECOMMERCIALENTRIESHESHIPTOCSTMID
											,CASE
												WHEN cstmr.IDCSTMR IS NOT NULL THEN hd.IDDAdds
											END HECOMMERCIALENTRIESHESHIPTOCSBRID
											,CASE
												WHEN splr.IDSplr IS NOT NULL THEN hd.IDDSplr
												ELSE CASE
														WHEN cstmr.IDCSTMR IS NULL THEN hd.IDSplr
														ELSE NULL
													END
											END HECOMMERCIALENTRIESHESHIPTOSPLRID
											,CASE
												WHEN splr.IDSplr IS NOT NULL THEN hd.IDDAdds
												ELSE CASE
														WHEN cstmr.IDCSTMR IS NULL THEN hd.IDAdds
														ELSE NULL
													END
											END HECOMMERCIALENTRIESHESHIPTOSPBRID
											,ISNULL(delAdds.Strt, adds.Strt) HECOMMERCIALENTRIESHESTREET
											,ISNULL(delAdds.StrtN, adds.StrtN) HECOMMERCIALENTRIESHESTREETNUMBER
											,ISNULL(delAdds.ZIP, adds.ZIP) HECOMMERCIALENTRIESHEPOSTALCODE
											,ct.DSCR HECOMMERCIALENTRIESHECITY
											,bs.Cnt HEDOCENTRIESHEDOCNUM
											,hd.IDPWay HECOMMERCIALENTRIESHEPMMTID
											,NULL HECOMMERCIALENTRIESHEAGNTID
											,hd.IDTZon HEDOCENTRIESHEVTSTID
											,hd.IDExm HEDOCENTRIESHEVTEXID
											,NULL HECOMMERCIALENTRIESHEPRLSID
											,hd.Notes HEDOCENTRIESHEREMARKS
											,bs.IDDocGrp HEDOCENTRIESHESEGM01ID
											,CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN hd.TotalVatValue
												ELSE mvTotals.vatVal_Cn
											END HECOMMERCIALENTRIESHETVATVAL
											,hd.TotalQuantity HECOMMERCIALENTRIESHETOTALQTY
											,CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN hd.SaleVal
												ELSE mvTotals.payVal_Cn
											END HECOMMERCIALENTRIESHETTOTALVAL
											,CASE
												WHEN flhd.IDInit IS NOT NULL THEN CASE
																				WHEN flhd.KepyoCat1Val IS NULL AND
																					flhd.KepyoCat2Val IS NULL THEN NULL
																				ELSE ISNULL(flhd.KepyoCat1Val, 0) + ISNULL(flhd.KepyoCat2Val, 0)
																				END
												ELSE CASE
														WHEN fihd.KepyoCat1Val IS NULL AND
															fihd.KepyoCat2Val IS NULL THEN NULL
														ELSE ISNULL(fihd.KepyoCat1Val, 0) + ISNULL(fihd.KepyoCat2Val, 0)
													END
											END HEDOCENTRIESHEBKEPYOVAL
											,CASE
												WHEN flhd.IDInit IS NOT NULL THEN flhd.KepyoCat1VatVal
												ELSE fihd.KepyoCat1VatVal
											END HEDOCENTRIESHEBKEPYOVATVAL
											,CASE
												WHEN flhd.IDInit IS NOT NULL THEN CASE
																				WHEN flhd.KepyoCat1Val IS NULL AND
																						flhd.KepyoCat2Val IS NULL THEN 0
																				WHEN flhd.KepyoCat1Val IS NOT NULL AND
																						flhd.KepyoCat2Val IS NOT NULL THEN 0
																				WHEN flhd.KepyoCat1Val IS NOT NULL AND
																						flhd.KepyoCat2Val IS NULL THEN 1
																				WHEN flhd.KepyoCat1Val IS NULL AND
																						flhd.KepyoCat2Val IS NOT NULL THEN 2
																				END
												ELSE CASE
														WHEN fihd.KepyoCat1Val IS NULL AND
																fihd.KepyoCat2Val IS NULL THEN 0
														WHEN fihd.KepyoCat1Val IS NOT NULL AND
																fihd.KepyoCat2Val IS NOT NULL THEN 0
														WHEN fihd.KepyoCat1Val IS NOT NULL AND
																fihd.KepyoCat2Val IS NULL THEN 1
														WHEN fihd.KepyoCat1Val IS NULL AND
																fihd.KepyoCat2Val IS NOT NULL THEN 2
													END
											END HEDOCENTRIESHEKEPYOTRADERSTATUS
											,mv.al HECENTLINESHELINENUM
											,mv.IDWarh HECENTLINESHECBWHID
											,mv.IDPrdct HECENTLINESHEITEMID
											,mv.IDMsr HECENTLINESHEAMSNTID
											,mv.Quantity HECENTLINESHEAQTY
											,mv.Qty2 HECENTLINESHEBQTY
											,mv.QtyCv HECENTLINESHEREJECTEDAQTY
											,mv.QtyCv2 HECENTLINESHEREJECTEDBQTY
											,mv.IDVCat HECENTLINESHEVTCTID
											,mv.VatPerc HECENTLINESHEVATPERCENT
											,mv.IDPWay HECENTLINESHEPMMTID
											,CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Unitprice
												ELSE mv.price_cn
											END HECENTLINESHEPRICE
											,CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.Val
												ELSE mv.Val_Cn
											END HECENTLINESHETGROSSVAL
											,ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.disc
												ELSE mv.disc_Cn
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.SpcBid
												ELSE mv.SpcBid_Cn
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.SpcDisc
												ELSE mv.SpcDisc_Cn
											END, 0) HECENTLINESHETDISCLINEVAL
											,CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.VatValue
												ELSE mv.vatVal_Cn
											END HECENTLINESHETVATVAL
											,CASE
												WHEN mv.PrdType IN (0, 1, 2) THEN mv.PrdType
												ELSE 0
											END HECENTLINESHELINETYPE
											,mv.IDDocGrp1 HECENTLINESHESEGM01ID
											,mv.IDDocGrp2 HECENTLINESHESEGM02ID
											,mv.IDLot HEDENTATTRLOTSNHELOTNID
											,NULL HEISADDITIONALCHARGE
											,NULL HEADDITIONALCHARGECODE
											,NULL HEDENTADDITIONCHARGESTYPE
											,NULL HEDENTADDITIONCHARGESHETVAL
											,NULL HEDENTADDITIONCHARGESHETVATVAL
										FROM BP_Hd hd
										INNER JOIN AM_Base bs ON hd.IDDoc = bs.IDDoc
										INNER JOIN AM_DcTp dctp ON bs.IDDcTp = dctp.IDDcTp
										INNER JOIN AMO_Srl srl ON bs.IDSrl = srl.IDSrl
										INNER JOIN APA_ADDS adds ON hd.IDSplr = adds.IDParty
												AND hd.IDAdds = adds.IDADDS
										LEFT JOIN APA_ADDS delAdds ON hd.IDDSplr = delAdds.IDParty
												AND hd.IDDAdds = delAdds.IDADDS
										LEFT JOIN APA_City ct ON ISNULL(delAdds.IDCITY, adds.IDCITY) = ct.IDCity
										LEFT JOIN FC_CSTMR cstmr ON hd.IDDSplr = cstmr.IDCSTMR
										LEFT JOIN FS_Splr splr ON hd.IDDSplr = splr.IDSplr
										INNER JOIN BP_Mv mv ON hd.IDDoc = mv.IDDoc
										INNER JOIN BP_MvTp mvtp ON mv.IDMvTp = mvtp.IDMvTp
										INNER JOIN AI_Prdct p ON mv.IDPrdct = p.IDPrdct
										LEFT JOIN (SELECT
											xl.IDInit,
											SUM(hd.KepyoCat1Val) KepyoCat1Val,
											SUM(hd.KepyoCat2Val) KepyoCat2Val,
											SUM(hd.KepyoCat1VatVal) KepyoCat1VatVal
											FROM AM_XLAT xl
											INNER JOIN FL_Hd hd
												ON xl.IDDoc = hd.IDDoc
											WHERE xl.IDOrg = xl.IDInit
											AND hd.IDDgrs = 1
											GROUP BY xl.IDInit) flhd
											ON hd.IDDoc = flhd.IDInit
										LEFT JOIN (SELECT
											xl.IDInit,
											SUM(hd.KepyoCat1Val) KepyoCat1Val,
											SUM(hd.KepyoCat2Val) KepyoCat2Val,
											SUM(hd.KepyoCat1VatVal) KepyoCat1VatVal
											FROM AM_XLAT xl
											INNER JOIN FI_Hd hd
												ON xl.IDDoc = hd.IDDoc
											WHERE xl.IDOrg = xl.IDInit
											AND hd.IDDgrs = 1
											GROUP BY xl.IDInit) fihd
											ON hd.IDDoc = fihd.IDInit
										INNER JOIN AM_Use us ON @dateTo BETWEEN us.DtFrom AND us.DtTo
										INNER JOIN F_Company cmp ON cmp.IDComp = 1

										INNER JOIN (
											SELECT
												mv.IDDoc,
												SUM(CASE
													WHEN mv.PrdType <= 256 THEN mv.vatVal_Cn
													ELSE 0
												END) vatVal_Cn,
												SUM(CASE
													WHEN mv.PrdType <= 256 THEN mv.payVal_Cn
													ELSE 0
												END) payVal_Cn
											FROM BP_Mv mv
											GROUP BY mv.IDDoc) mvTotals ON hd.IDDoc = mvTotals.IDDoc
										WHERE NOT EXISTS (SELECT
												1
											FROM F_Action actn
											WHERE mv.IDPrdct = actn.IDAction)
										--and not exists (select 1 from F_Expenses ex where mv.IDPrdct = ex.IDAction)
										AND p.PrdctKind != 8
										AND NOT EXISTS (SELECT
												1
											FROM AM_Cncl cncl
											WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc))
										AND bs.dt BETWEEN us.DtFrom AND @dateTo

										UNION ALL

										SELECT
											hd.IDDoc HEDOCENTRIESHEID,
											NULL HEDOCENTRIESHECMBRID,
											NULL HECOMMERCIALENTRIESHECBWHID,
											NULL HECOMMDOCTYPESCODE,
											NULL HECOMMDOCTYPESNAME,
											NULL HEDOCSERIESCODE,
											NULL HEDOCSERIESNAME,
											NULL HEDOCENTRIESHECREATIONUSRSID,
											NULL HEDOCENTRIESHEENTRYDATE,
											NULL HEDOCENTRIESHEOFFICIALDATE,
											NULL HEDOCENTRIESHEOFFICIALDATETIME,
											NULL HEDOCENTRIESHECREATIONDATE,
											NULL HECOMMERCIALENTRIESHEEXECUTIONDATE,
											NULL HECOMMERCIALENTRIESHEBILLSPLRID,
											NULL HECOMMERCIALENTRIESHEBILLSPBRID,
											NULL HECOMMERCIALENTRIESHEORDEREDSPLRID,
											NULL HECOMMERCIALENTRIESHEORDEREDSPBRID,
											NULL HECOMMERCIALENTRIESHETRANSCURRID,
											NULL HECOMMERCIALENTRIESHEEXRATEBOOK,
											NULL HEDOCENTRIESHEISPRINTED,
											NULL HEDOCENTRIESHETRANSFORMED,
											NULL HEDOCENTRIESHESTATUS,
											NULL HECOMMERCIALENTRIESHESHPMID,
											NULL HECOMMERCIALENTRIESHETPURID,
											NULL HECOMMERCIALENTRIESHETRMNID,
											NULL HECOMMERCIALENTRIESHESHIPTOTRADERTYPE,
											NULL HECOMMERCIALENTRIESHESHIPTOCSTMID,
											NULL HECOMMERCIALENTRIESHESHIPTOCSBRID,
											NULL HECOMMERCIALENTRIESHESHIPTOSPLRID,
											NULL HECOMMERCIALENTRIESHESHIPTOSPBRID,
											NULL HECOMMERCIALENTRIESHESTREET,
											NULL HECOMMERCIALENTRIESHESTREETNUMBER,
											NULL HECOMMERCIALENTRIESHEPOSTALCODE,
											NULL HECOMMERCIALENTRIESHECITY,
											NULL HEDOCENTRIESHEDOCNUM,
											NULL HECOMMERCIALENTRIESHEPMMTID,
											NULL HECOMMERCIALENTRIESHEAGNTID,
											NULL HEDOCENTRIESHEVTSTID,
											NULL HEDOCENTRIESHEVTEXID,
											NULL HECOMMERCIALENTRIESHEPRLSID,
											NULL HEDOCENTRIESHEREMARKS,
											NULL HEDOCENTRIESHESEGM01ID,
											NULL HECOMMERCIALENTRIESHETVATVAL,
											NULL HECOMMERCIALENTRIESHETOTALQTY,
											NULL HECOMMERCIALENTRIESHETTOTALVAL,
											NULL HEDOCENTRIESHEBKEPYOVAL,
											NULL HEDOCENTRIESHEBKEPYOVATVAL,
											NULL HEDOCENTRIESHEKEPYOTRADERSTATUS,
											NULL HECENTLINESHELINENUM,
											NULL HECENTLINESHECBWHID,
											NULL HECENTLINESHEITEMID,
											NULL HECENTLINESHEAMSNTID,
											NULL HECENTLINESHEAQTY,
											NULL HECENTLINESHEBQTY,
											NULL HECENTLINESHETRANSFAQTY,
											NULL HECENTLINESHETRANSFBQTY,
											NULL HECENTLINESHEVTCTID,
											NULL HECENTLINESHEVATPERCENT,
											NULL HECENTLINESHEPMMTID,
											NULL HECENTLINESHEPRICE,
											NULL HECENTLINESHETGROSSVAL,
											NULL HECENTLINESHETDISCLINEVAL,
											NULL HECENTLINESHETVATVAL,
											NULL HECENTLINESHELINETYPE,
											NULL HECENTLINESHESEGM01ID,
											NULL HECENTLINESHESEGM02ID,
											NULL HEDENTATTRLOTSNHELOTNID,
											1 HEISADDITIONALCHARGE,
											prdct.cd HEADDITIONALCHARGECODE,
											0 HEDENTADDITIONCHARGESTYPE,
											SUM(ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.NetVal
												ELSE mv.NetVal_Cn
											END, 0)) HEDENTADDITIONCHARGESHETVAL,
											SUM(ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.VatValue
												ELSE mv.vatVal_Cn
											END, 0)) HEDENTADDITIONCHARGESHETVATVAL
										FROM BP_Hd hd
										INNER JOIN AM_Base bs ON hd.IDDoc = bs.IDDoc
										INNER JOIN BP_Mv mv ON hd.IDDoc = mv.IDDoc
										INNER JOIN AI_Prdct prdct ON mv.IDPrdct = prdct.IDPrdct
										INNER JOIN AM_Use us ON @dateTo BETWEEN us.DtFrom AND us.DtTo
										INNER JOIN F_Company cmp ON cmp.IDComp = 1
										WHERE EXISTS (SELECT
														1
													FROM F_Expenses ex
													WHERE mv.IDPrdct = ex.IDAction)
										AND bs.dt BETWEEN us.DtFrom AND @dateTo
										AND NOT EXISTS (SELECT
												1
											FROM AM_Cncl cncl
											WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc))
										GROUP BY	hd.IDDoc
													,prdct.cd

										UNION ALL

										SELECT
											hd.IDDoc HEDOCENTRIESHEID,
											NULL HEDOCENTRIESHECMBRID,
											NULL HECOMMERCIALENTRIESHECBWHID,
											NULL HECOMMDOCTYPESCODE,
											NULL HECOMMDOCTYPESNAME,
											NULL HEDOCSERIESCODE,
											NULL HEDOCSERIESNAME,
											NULL HEDOCENTRIESHECREATIONUSRSID,
											NULL HEDOCENTRIESHEENTRYDATE,
											NULL HEDOCENTRIESHEOFFICIALDATE,
											NULL HEDOCENTRIESHEOFFICIALDATETIME,
											NULL HEDOCENTRIESHECREATIONDATE,
											NULL HECOMMERCIALENTRIESHEEXECUTIONDATE,
											NULL HECOMMERCIALENTRIESHEBILLSPLRID,
											NULL HECOMMERCIALENTRIESHEBILLSPBRID,
											NULL HECOMMERCIALENTRIESHEORDEREDSPLRID,
											NULL HECOMMERCIALENTRIESHEORDEREDSPBRID,
											NULL HECOMMERCIALENTRIESHETRANSCURRID,
											NULL HECOMMERCIALENTRIESHEEXRATEBOOK,
											NULL HEDOCENTRIESHEISPRINTED,
											NULL HEDOCENTRIESHETRANSFORMED,
											NULL HEDOCENTRIESHESTATUS,
											NULL HECOMMERCIALENTRIESHESHPMID,
											NULL HECOMMERCIALENTRIESHETPURID,
											NULL HECOMMERCIALENTRIESHETRMNID,
											NULL HECOMMERCIALENTRIESHESHIPTOTRADERTYPE,
											NULL HECOMMERCIALENTRIESHESHIPTOCSTMID,
											NULL HECOMMERCIALENTRIESHESHIPTOCSBRID,
											NULL HECOMMERCIALENTRIESHESHIPTOSPLRID,
											NULL HECOMMERCIALENTRIESHESHIPTOSPBRID,
											NULL HECOMMERCIALENTRIESHESTREET,
											NULL HECOMMERCIALENTRIESHESTREETNUMBER,
											NULL HECOMMERCIALENTRIESHEPOSTALCODE,
											NULL HECOMMERCIALENTRIESHECITY,
											NULL HEDOCENTRIESHEDOCNUM,
											NULL HECOMMERCIALENTRIESHEPMMTID,
											NULL HECOMMERCIALENTRIESHEAGNTID,
											NULL HEDOCENTRIESHEVTSTID,
											NULL HEDOCENTRIESHEVTEXID,
											NULL HECOMMERCIALENTRIESHEPRLSID,
											NULL HEDOCENTRIESHEREMARKS,
											NULL HEDOCENTRIESHESEGM01ID,
											NULL HECOMMERCIALENTRIESHETVATVAL,
											NULL HECOMMERCIALENTRIESHETOTALQTY,
											NULL HECOMMERCIALENTRIESHETTOTALVAL,
											NULL HEDOCENTRIESHEBKEPYOVAL,
											NULL HEDOCENTRIESHEBKEPYOVATVAL,
											NULL HEDOCENTRIESHEKEPYOTRADERSTATUS,
											NULL HECENTLINESHELINENUM,
											NULL HECENTLINESHECBWHID,
											NULL HECENTLINESHEITEMID,
											NULL HECENTLINESHEAMSNTID,
											NULL HECENTLINESHEAQTY,
											NULL HECENTLINESHEBQTY,
											NULL HECENTLINESHETRANSFAQTY,
											NULL HECENTLINESHETRANSFBQTY,
											NULL HECENTLINESHEVTCTID,
											NULL HECENTLINESHEVATPERCENT,
											NULL HECENTLINESHEPMMTID,
											NULL HECENTLINESHEPRICE,
											NULL HECENTLINESHETGROSSVAL,
											NULL HECENTLINESHETDISCLINEVAL,
											NULL HECENTLINESHETVATVAL,
											NULL HECENTLINESHELINETYPE,
											NULL HECENTLINESHESEGM01ID,
											NULL HECENTLINESHESEGM02ID,
											NULL HEDENTATTRLOTSNHELOTNID,
											1 HEISADDITIONALCHARGE,
											'#ΠΑΡ-123' HEADDITIONALCHARGECODE,
											2 HEDENTADDITIONCHARGESTYPE,
											SUM(ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxCnt
												ELSE mv.taxCnt_Cn
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxCnt_2
												ELSE mv.taxCnt_Cn_2
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxCnt_3
												ELSE mv.taxCnt_Cn_3
											END, 0)) HEDENTADDITIONCHARGESHETVAL,
											0 HEDENTADDITIONCHARGESHETVATVAL
										FROM BP_Hd hd
										INNER JOIN AM_Base bs ON hd.IDDoc = bs.IDDoc
										INNER JOIN BP_Mv mv ON hd.IDDoc = mv.IDDoc
										INNER JOIN AM_Use us ON @dateTo BETWEEN us.DtFrom AND us.DtTo
										INNER JOIN F_Company cmp ON cmp.IDComp = 1
										WHERE ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxCnt
												ELSE mv.taxCnt_Cn
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxCnt_2
												ELSE mv.taxCnt_Cn_2
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxCnt_3
												ELSE mv.taxCnt_Cn_3
											END, 0) != 0
										AND bs.dt BETWEEN us.DtFrom AND @dateTo
										AND NOT EXISTS (SELECT
												1
											FROM AM_Cncl cncl
											WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc))
										GROUP BY hd.IDDoc

										UNION ALL

										SELECT
											hd.IDDoc HEDOCENTRIESHEID,
											NULL HEDOCENTRIESHECMBRID,
											NULL HECOMMERCIALENTRIESHECBWHID,
											NULL HECOMMDOCTYPESCODE,
											NULL HECOMMDOCTYPESNAME,
											NULL HEDOCSERIESCODE,
											NULL HEDOCSERIESNAME,
											NULL HEDOCENTRIESHECREATIONUSRSID,
											NULL HEDOCENTRIESHEENTRYDATE,
											NULL HEDOCENTRIESHEOFFICIALDATE,
											NULL HEDOCENTRIESHEOFFICIALDATETIME,
											NULL HEDOCENTRIESHECREATIONDATE,
											NULL HECOMMERCIALENTRIESHEEXECUTIONDATE,
											NULL HECOMMERCIALENTRIESHEBILLSPLRID,
											NULL HECOMMERCIALENTRIESHEBILLSPBRID,
											NULL HECOMMERCIALENTRIESHEORDEREDSPLRID,
											NULL HECOMMERCIALENTRIESHEORDEREDSPBRID,
											NULL HECOMMERCIALENTRIESHETRANSCURRID,
											NULL HECOMMERCIALENTRIESHEEXRATEBOOK,
											NULL HEDOCENTRIESHEISPRINTED,
											NULL HEDOCENTRIESHETRANSFORMED,
											NULL HEDOCENTRIESHESTATUS,
											NULL HECOMMERCIALENTRIESHESHPMID,
											NULL HECOMMERCIALENTRIESHETPURID,
											NULL HECOMMERCIALENTRIESHETRMNID,
											NULL HECOMMERCIALENTRIESHESHIPTOTRADERTYPE,
											NULL HECOMMERCIALENTRIESHESHIPTOCSTMID,
											NULL HECOMMERCIALENTRIESHESHIPTOCSBRID,
											NULL HECOMMERCIALENTRIESHESHIPTOSPLRID,
											NULL HECOMMERCIALENTRIESHESHIPTOSPBRID,
											NULL HECOMMERCIALENTRIESHESTREET,
											NULL HECOMMERCIALENTRIESHESTREETNUMBER,
											NULL HECOMMERCIALENTRIESHEPOSTALCODE,
											NULL HECOMMERCIALENTRIESHECITY,
											NULL HEDOCENTRIESHEDOCNUM,
											NULL HECOMMERCIALENTRIESHEPMMTID,
											NULL HECOMMERCIALENTRIESHEAGNTID,
											NULL HEDOCENTRIESHEVTSTID,
											NULL HEDOCENTRIESHEVTEXID,
											NULL HECOMMERCIALENTRIESHEPRLSID,
											NULL HEDOCENTRIESHEREMARKS,
											NULL HEDOCENTRIESHESEGM01ID,
											NULL HECOMMERCIALENTRIESHETVATVAL,
											NULL HECOMMERCIALENTRIESHETOTALQTY,
											NULL HECOMMERCIALENTRIESHETTOTALVAL,
											NULL HEDOCENTRIESHEBKEPYOVAL,
											NULL HEDOCENTRIESHEBKEPYOVATVAL,
											NULL HEDOCENTRIESHEKEPYOTRADERSTATUS,
											NULL HECENTLINESHELINENUM,
											NULL HECENTLINESHECBWHID,
											NULL HECENTLINESHEITEMID,
											NULL HECENTLINESHEAMSNTID,
											NULL HECENTLINESHEAQTY,
											NULL HECENTLINESHEBQTY,
											NULL HECENTLINESHETRANSFAQTY,
											NULL HECENTLINESHETRANSFBQTY,
											NULL HECENTLINESHEVTCTID,
											NULL HECENTLINESHEVATPERCENT,
											NULL HECENTLINESHEPMMTID,
											NULL HECENTLINESHEPRICE,
											NULL HECENTLINESHETGROSSVAL,
											NULL HECENTLINESHETDISCLINEVAL,
											NULL HECENTLINESHETVATVAL,
											NULL HECENTLINESHELINETYPE,
											NULL HECENTLINESHESEGM01ID,
											NULL HECENTLINESHESEGM02ID,
											NULL HEDENTATTRLOTSNHELOTNID,
											1 HEISADDITIONALCHARGE,
											'#ΦΟΡ-12' HEADDITIONALCHARGECODE,
											1 HEDENTADDITIONCHARGESTYPE,
											SUM(ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxItem
												ELSE mv.taxItem_Cn
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxVal
												ELSE mv.taxVal_Cn
											END, 0)) HEDENTADDITIONCHARGESHETVAL,
											0 HEDENTADDITIONCHARGESHETVATVAL
										FROM BP_Hd hd
										INNER JOIN AM_Base bs ON hd.IDDoc = bs.IDDoc
										INNER JOIN BP_Mv mv ON hd.IDDoc = mv.IDDoc
										INNER JOIN AM_Use us ON @dateTo BETWEEN us.DtFrom AND us.DtTo
										INNER JOIN F_Company cmp ON cmp.IDComp = 1
										WHERE ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxItem
												ELSE mv.taxItem_Cn
											END, 0) +
											ISNULL(CASE
												WHEN hd.IDCoin = cmp.IDCoin1 THEN mv.taxVal
												ELSE mv.taxVal_Cn
											END, 0) != 0
										AND bs.dt BETWEEN us.DtFrom AND @dateTo
										AND NOT EXISTS (SELECT
												1
											FROM AM_Cncl cncl
											WHERE hd.IDDoc IN (cncl.IDCncl, cncl.IDDoc))
										GROUP BY hd.IDDoc";
        }
    }
}
