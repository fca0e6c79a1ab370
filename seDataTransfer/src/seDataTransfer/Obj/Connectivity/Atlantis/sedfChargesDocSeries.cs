using System.Linq;

using Hercules.Base.Localization;

using Poseidon.Base.Framework;
using Poseidon.Base.Framework.BaseObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfChargesDocSeries")]
    public class sedfChargesDocSeries : sedfChargesDocSeriesBase
    {
        protected override string GetStatement()
        {
            // Charges series come from domain types 1 and 3 and are kept only if a trade with
            // source 3 or 4, dated within the date range (as the income and expense entries read
            // them), has a line whose varcomtrade changes debit or credit. Reads use nolock, so rows being written at the same time may be
            // seen half-done.
            return @"select 
                 dos.codeid
                ,dos.code  hecode
                ,dos.descr HEDESCR
                ,coalesce(branch.[name],'ανευ') CompanyBranchName
                ,case dos.domaintype when 1 then 'Έσοδο Πελάτη' else 'Έξοδο Προμηθευτή' end SeriesKind
                from docseries dos with (nolock)
                left join branch with (nolock) on branch.codeid = dos.braid and branch.comid = dos.comid
                where dos.comid=@CompanyId and dos.domaintype in (1,3)  and
                  exists ( 
                   select dsrid 
                   from fintrade fin with (nolock) 
                  inner join comtradelines com with (nolock) on com.ftrid=fin.id
                  inner join varcomtrades comtr with (nolock) on com.vctid = comtr.codeid and com.comid=comtr.comid 
                  where 
                  fin.dsrid=dos.codeid and 
                  fin.comid=dos.comid and 
                  fin.source  in (3,4) and 
                  comtr.groupvalue in (0,2) and 
                  (comtr.debitupd <> 0 or comtr.creditupd <> 0 ) and
                  (fin.ftrdate >= @dateFrom and fin.ftrdate <= @dateTo  ))";
        }

        public sedfChargesDocSeries() : base()
        {
        }
    }
}
