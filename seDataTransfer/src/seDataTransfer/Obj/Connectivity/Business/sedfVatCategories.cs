/*
 * Supplies the query that reads VAT categories from FTV_VCat for sedfVatCategoriesBase. It keeps
 * only categories used by at least one movement in four movement tables up to the @dateto
 * parameter, which has to be bound when the statement runs.
 */
using Poseidon.Libs.Base;
using Poseidon.Libs.Client.Resources;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base.Resources;
using Poseidon.Libs.Config;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfVatCategories")]
    public class sedfVatCategories: sedfVatCategoriesBase
    {
        protected override string GetStatement()
        {
            // HEFPAPERC turns the stored coefficient into a percentage, so 0.24 becomes 24.0.
            // SB_Mv and BP_Mv count documents dated from the start of the AM_Use period containing
            // @dateto up to @dateto. SR_Mv and BR_Mv count documents from the start of the
            // previous PrdTp 2 period (in SB_Prd or BP_Prd respectively) up to @dateto. That
            // previous period is the one containing the day before the current period starts.
            // These two branches exclude canceled documents, documents in AM_Cncl, and Transformed
            // values other than 0 and 2. If no period contains @dateto, that branch matches
            // nothing.
            return
            @"SELECT
						vcat.IDVCat HEVATCATEGORIESID,
						vcat.IDTZon HEVATSTATUSESID,
						vcat.IDVcls HEVATCLASSESID,
						vcat.cd FPACODE,
						vcat.Dscr FPANAME,
						vcat.CffVal * 100.0 HEFPAPERC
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
					FROM	SB_Prd p,
							SB_Prd p2
					WHERE @dateto BETWEEN p.DtFrom AND p.DtTo
					AND p.PrdTp = 2
					AND p2.PrdTp = 2
					AND DATEADD(d, -1, p.DtFrom) BETWEEN p2.DtFrom AND p2.DtTo) dts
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
					FROM	BP_Prd p,
							BP_Prd p2
					WHERE @dateto BETWEEN p.DtFrom AND p.DtTo
					AND p.PrdTp = 2
					AND p2.PrdTp = 2
					AND DATEADD(d, -1, p.DtFrom) BETWEEN p2.DtFrom AND p2.DtTo) dts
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
					AND vcat.IDVCat = mv.IDVCat)";
        }
    }
}
