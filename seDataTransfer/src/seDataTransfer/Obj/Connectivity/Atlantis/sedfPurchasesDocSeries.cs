/*
 * Describes the Atlantis purchase series as a migration item. Init keeps the base setup and then
 * forces the map mode. GetStatement returns SQL listing the company's purchase series with their
 * raw and described type, branch and warehouse. SetColumnCaptions adds captions for the extra
 * columns on top of the base ones. Only the company parameter filters the query, so series are
 * read regardless of trade date.
 */
using System.Linq;

using Hercules.Base.Localization;

using Poseidon.Base.Framework;
using Poseidon.Base.Framework.BaseObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfPurchasesDocSeries")]
    public class sedfPurchasesDocSeries : sedfPurchasesDocSeriesBase
    {
        public override void Init()
        {
            base.Init();

            Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// A tnacode that is neither excluded nor listed, such as 111, passes the filter and is
        /// shown with the fallback text. The store join is a left join, so a series without a
        /// warehouse still appears with a null WareHouseName. The inner join to finsupdoctype drops
        /// any series that has no supplier doc type.
        /// </summary>
        protected override string GetStatement()
        {
            // Purchase series of domain type 4 that have a trade with source 6; the excluded
            // tnacodes drop payment, cancellation and other non-purchase types, and anything
            // unlisted shows as 'unknown'.
            return @"select
                 dos.codeid
                ,fdt.tnacode
                ,dos.code hecode
                ,dos.descr HEDESCR
                ,coalesce(branch.[name],'ανευ') CompanyBranchName
                ,case dos.handmode when 1 then case when (dos.AUTONUMBERING = 1 and dos.TRADEGENERATE = 1) then '' else  'Χειρόγραφη' end else '' end SeriesKind
                ,case tnacode 
                 when 101 then 'Τιμολόγιο Αγορών'
                 when 102 then 'Πιστωτικό Τιμολόγιο Αγορών'
                 when 104 then 'Δελτίο Παραλαβής από Προμηθευτή'
                 when 105 then 'Πιστωτικό Δελτίου Παραλαβής από Προμηθευτή'
                 when 107 then 'Παραγγελία σε Προμηθευτή'
                 when 114 then 'Τιμολόγιο Αγοράς-Δελτίο Αποστολής'
                 when 115 then 'Πιστωτικό Τιμολόγίου Αγοράς-Δελτίο Παραλαβής'
                 else 'unknown'
                end tnadescr
                ,store.[name] WareHouseName
                  from docseries dos
                  inner join finsupdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                  left join branch on branch.codeid = dos.braid and branch.comid = dos.comid
                  left join store on store.codeid = dos.stoid and store.comid=dos.comid
                  where 
                  dos.comid = @CompanyId and 
                  dos.domaintype = 4 and
                  fdt.tnacode  not in (0,103,106,108,109,110,116,117,118,119,121,122) and
                 fdt.ATTID is null and
                  exists ( select dsrid from fintrade fin where fin.dsrid=dos.codeid and fin.comid=dos.comid and fin.source =6)";
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a key already present, so these keys must not
        /// be among those base.SetColumnCaptions put in.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Headers and Captions
            base.SetColumnCaptions();
            // Captions for the hand-mode and warehouse columns are added to those set by the base
            // class.
            Properties.Captions.Add("HANDMODEDESCR", seCaptions.sHandMode);
            Properties.Captions.Add("WAREHOUSENAME", seCaptions.sWarehouseName);
        }

        public sedfPurchasesDocSeries() : base()
        {
        }
    }
}
