/*
 * Supplies the SQL that selects only VAT classes in use. A class qualifies if products, AIC_FML
 * rows, SBP items or scenarios reference it, if its description contains '23%', or if a VAT
 * category ties it to movements dated in the period around the @dateto parameter.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfVatClasses))]
    public class sedfVatClasses : sedfVatClassesBase
    {
        protected override string GetStatement()
        {
            // In LIKE, [%] matches a literal percent sign. SB_Mv and BP_Mv movements count when
            // their document date falls between the start of the AM_Use period containing @dateto
            // and @dateto itself. For SR and BR documents, dts finds the type-2 period containing
            // @dateto and the type-2 period covering the day before it begins. Documents in that
            // previous period, or from the current start up to @dateto, count if they are not
            // canceled, are not in AM_Cncl on either side, and have Transformed 0 or 2. Without a
            // previous period, only the current range applies.
            return @"SELECT
								vcls.IDVCls HEKEFID,
								vcls.Cd HECODE,
								vcls.Dscr HENAME
							FROM FTV_VCls vcls
							WHERE EXISTS (SELECT
								1
							FROM AI_Prdct p
							WHERE vcls.IDVCls = p.IDVCls)
							OR EXISTS (SELECT
								1
							FROM AIC_FML f
							WHERE vcls.IDVCls = f.IDVCls)
							OR EXISTS (SELECT
								1
							FROM SBP_DcsItm d
							WHERE vcls.IDVCls = d.IDVCls)
							OR EXISTS (SELECT
								1
							FROM SBP_Scenario s
							WHERE vcls.IDVCls = s.IDVCls)
							OR EXISTS (SELECT TOP 1
								v.IDVCls,
								v.Dscr
							FROM FTV_VCls v
							WHERE v.Dscr LIKE '%23[%]%'
							AND vcls.IDVCls = v.IDVCls)
							OR vcls.IDVCls IN (SELECT
								vcat.IDVcls
							FROM FTV_VCat vcat
							WHERE EXISTS (SELECT
								1
							FROM SB_Mv mv
							JOIN AM_Base bs
								ON mv.IDDoc = bs.IDDoc
							JOIN AM_Use us
								ON @dateto BETWEEN us.DtFrom AND us.DtTo
							WHERE bs.dt BETWEEN us.DtFrom AND @dateto
							AND vcat.IDVCat = mv.IDVCat)
							OR EXISTS (SELECT
								1
							FROM BP_Mv mv
							JOIN AM_Base bs
								ON mv.IDDoc = bs.IDDoc
							JOIN AM_Use us
								ON @dateto BETWEEN us.DtFrom AND us.DtTo
							WHERE bs.dt BETWEEN us.DtFrom AND @dateto
							AND vcat.IDVCat = mv.IDVCat)
							OR EXISTS (SELECT
								1
							FROM SR_Mv mv
							JOIN SR_Hd hd
								ON mv.IDDoc = hd.IDDoc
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
							WHERE @dateto BETWEEN p.DtFrom AND p.DtTo
							AND p.PrdTp = 2) dts
								ON 1 = 1
							WHERE ((bs.dt BETWEEN dts.prevUseDtFrom AND dts.prevUseDtTo
							OR bs.dt BETWEEN dts.curUseDtfrom AND @dateto)
							AND NOT EXISTS (SELECT
								1
							FROM AM_Cncl cncl
							WHERE (hd.IDDoc = cncl.IDDoc
							OR hd.IDDoc = cncl.IDCncl))
							AND hd.Canceled = 0
							AND hd.Transformed IN (0, 2))
							AND vcat.IDVCat = mv.IDVCat)
							OR EXISTS (SELECT
								1
							FROM BR_Mv mv
							JOIN BR_Hd hd
								ON mv.IDDoc = hd.IDDoc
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
							WHERE @dateto BETWEEN p.DtFrom AND p.DtTo
							AND p.PrdTp = 2) dts
								ON 1 = 1
							WHERE ((bs.dt BETWEEN dts.prevUseDtFrom AND dts.prevUseDtTo
							OR bs.dt BETWEEN dts.curUseDtfrom AND @dateto)
							AND NOT EXISTS (SELECT
								1
							FROM AM_Cncl cncl
							WHERE (hd.IDDoc = cncl.IDDoc
							OR hd.IDDoc = cncl.IDCncl))
							AND hd.Canceled = 0
							AND hd.Transformed IN (0, 2))
							AND vcat.IDVCat = mv.IDVCat))";
            }
    }
}
