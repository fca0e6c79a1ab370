/*
 * Builds the SQL statement that reads additional document charges from the source database for
 * migration. It has three parts. The first lists each expense product that appears on a movement
 * line of a sales or purchase document in the current period. The other two each add one fixed
 * row, one for taxes and one for withholdings, but only when some such movement carries a nonzero
 * amount of that kind. The statement references @dateTo, so the caller must bind that parameter
 * before running it.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

using Reeb.SqlOM;

using Poseidon.Libs.Config;
using Poseidon.Libs.Client;
using Poseidon.Libs.Db;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Helpers;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Interfaces;

using Hercules.Libs.Base;
using Hercules.Libs.Base.AppHost;
using Hercules.Libs.Base.Catalog;
using Hercules.Libs.Base.DataObjects;
using Hercules.Libs.Base.Enums;
using Hercules.Obj.STH.DataObjects;
using Hercules.Obj.INF.DataObjects;

using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Business
{
    /// <summary>
    /// Class sedfAdditionDocCharges.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfAdditionDocCharges")]
    public class sedfAdditionDocCharges : sedfAdditionDocChargesBase
    {
        /// <summary>
        /// Gets the statement.
        /// </summary>
        /// <returns>System.String.</returns>
        protected override string GetStatement()
        {
            // Every branch finds the period as the AM_Use row whose DtFrom..DtTo range contains
            // @dateTo, then keeps documents dated from that DtFrom up to @dateTo. If no period
            // contains @dateTo, no branch matches and the result is empty. The HETYPE 0 rows use
            // exists rather than a join, so each F_Expenses row yields at most one row however
            // many movements match. The amount checks use the base-currency columns when the
            // header's IDCoin equals company 1's IDCoin1, and the _Cn columns otherwise. Nulls
            // count as 0, so for example taxItem 5 with taxVal -5 sums to 0, and that movement
            // does not trigger the tax row.
            return @"select 
						p.cd HECODE, 
						p.Dscr HENAME, 
						0 HETYPE
					from F_Expenses ex
					join AI_Prdct p on ex.IDAction = p.IDPrdct
					where exists (
						select 1
						from SB_Hd hd
						join AM_Base bs on hd.IDDoc = bs.IDDoc
						join SB_Mv mv on hd.IDDoc = mv.IDDoc
						join AM_Use us on @dateTo between us.DtFrom and us.DtTo
						where
							mv.IDPrdct = ex.IDAction
						and	
							bs.dt between us.DtFrom and @dateTo
					)
					or exists (	
						select 1
						from BP_Hd hd
						join AM_Base bs on hd.IDDoc = bs.IDDoc
						join BP_Mv mv on hd.IDDoc = mv.IDDoc
						join AM_Use us on @dateTo between us.DtFrom and us.DtTo
						where
							mv.IDPrdct = ex.IDAction
						and	
							bs.dt between us.DtFrom and @dateTo
					)

					union all

					select 
						'#ΦΟΡ-12', 
						'ΦΟΡΟΙ 1,2 ΑΠΟ BUSINESS', 
						1
					where exists (
						select 1
						from SB_Hd hd
						join AM_Base bs on hd.IDDoc = bs.IDDoc
						join SB_Mv mv on hd.IDDoc = mv.IDDoc
						join AM_Use us on @dateTo between us.DtFrom and us.DtTo
						join F_Company cmp on cmp.IDComp = 1
						where
							isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxItem else mv.taxItem_Cn end, 0) + isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxVal else mv.taxVal_Cn end, 0) != 0
						and	
							bs.dt between us.DtFrom and @dateTo
					)
					or exists (
						select 1
						from BP_Hd hd
						join AM_Base bs on hd.IDDoc = bs.IDDoc
						join BP_Mv mv on hd.IDDoc = mv.IDDoc
						join AM_Use us on @dateTo between us.DtFrom and us.DtTo
						join F_Company cmp on cmp.IDComp = 1
						where
							isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxItem else mv.taxItem_Cn end, 0) + isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxVal else mv.taxVal_Cn end, 0) != 0
						and	
							bs.dt between us.DtFrom and @dateTo
					)

					union all

					select	
						'#ΠΑΡ-123', 
						'ΠΑΡΑΚΡΑΤΗΣΕΙΣ 1,2,3 ΑΠΟ BUSINESS', 
						2
					where exists (
						select 1
						from SB_Hd hd
						join AM_Base bs on hd.IDDoc = bs.IDDoc
						join SB_Mv mv on hd.IDDoc = mv.IDDoc
						join AM_Use us on @dateTo between us.DtFrom and us.DtTo
						join F_Company cmp on cmp.IDComp = 1
						where
							isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxCnt else mv.taxCnt_Cn end, 0) + isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxCnt_2 else mv.taxCnt_Cn_2 end, 0) + isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxCnt_3 else mv.taxCnt_Cn_3 end, 0) != 0
						and	
							bs.dt between us.DtFrom and @dateTo
					)
					or exists (
						select 1
						from BP_Hd hd
						join AM_Base bs on hd.IDDoc = bs.IDDoc
						join BP_Mv mv on hd.IDDoc = mv.IDDoc
						join AM_Use us on @dateTo between us.DtFrom and us.DtTo
						join F_Company cmp on cmp.IDComp = 1
						where
							isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxCnt else mv.taxCnt_Cn end, 0) + isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxCnt_2 else mv.taxCnt_Cn_2 end, 0) + isnull(case when hd.IDCoin = cmp.IDCoin1 then mv.taxCnt_3 else mv.taxCnt_Cn_3 end, 0) != 0
						and	
							bs.dt between us.DtFrom and @dateTo
					)";
        }
    }
}
