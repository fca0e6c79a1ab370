/*
 * Describes the sales document series read from an Atlantis source on top of
 * sedfSalesDocSeriesBase. Init forces the mapping mode and turns off auto sizing,
 * SetColumnCaptions adds one header to the base set, and GetStatement returns the SQL. The SQL
 * keeps series of domain type 2 whose customer doc type is outside the excluded codes and has no
 * ATTID, and that at least one source 5 trade of the same company uses, with no date limit.
 */
using System.Linq;

using Hercules.Base.Localization;

using Poseidon.Base.Framework;
using Poseidon.Base.Framework.BaseObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSalesDocSeries")]
    public class sedfSalesDocSeries : sedfSalesDocSeriesBase
    {
        public override void Init()
        {
            // base.Init runs first, so the MapMode and AutoSize set here take precedence over it.
            base.Init();
            Properties.MapMode = MappingMode.Force;
            Properties.AutoSize = false;
        }

        protected override string GetStatement()
        {
            // The inner join drops series that have no customer doc type row in the same company.
            // tnadescr turns the listed codes into fixed names: 14 gives 'Τιμολόγιο Πώλησης-Δελτίο
            // Αποστολής', and any other code that passes the filter, such as 11, gives 'Unknown'.
            return @"select
                 dos.codeid
                ,dos.code hecode
                ,dos.descr HEDESCR
                ,coalesce(branch.[name],'ανευ') CompanyBranchName
                ,case dos.handmode when 1 then case when (dos.AUTONUMBERING = 1 and dos.TRADEGENERATE = 1) then '' else  'Χειρόγραφη' end else '' end SeriesKind
                ,case tnacode 
                 when 1 then 'Τιμολόγιο Πώλησης'
                 when 2 then 'Πιστωτικό Τιμολόγιο Πώλησης'
                 when 4 then 'Δελτίο Αποστολής σε Πέλάτη'
                 when 5 then 'Δελτίο Παραλαβής από Πελάτη'
                 when 7 then 'Παραγγελία από Πέλάτη'
                 when 14 then 'Τιμολόγιο Πώλησης-Δελτίο Αποστολής'
                 when 15 then 'Πιστωτικό Τιμολόγίου Πώλησης-Δελτίο Αποστολής'
                 else 'Unknown'  
                 end tnadescr
                from docseries dos
                inner join fincustdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                left join branch on branch.codeid = dos.braid and branch.comid = dos.comid
                left join store on store.codeid = dos.stoid and store.comid=dos.comid
                where (dos.comid = @COMPANYID and 
                dos.domaintype = 2 and
                fdt.tnacode not in (0,3,6,8,9,10,16,17,18,19,21,22) and
                fdt.ATTID is null ) and
                exists ( select dsrid 
                from fintrade fin 
                where fin.dsrid=dos.codeid and 
                fin.comid=dos.comid and fin.source = 5 )";
        }

        protected override void SetColumnCaptions()
        {
            // Headers and Captions
            base.SetColumnCaptions();
            // Add needs Properties.Captions to exist already, which is why base.SetColumnCaptions
            // is called first.
            Properties.Captions.Add("HANDMODEDESCR", seCaptions.sHandMode);
        }

        public sedfSalesDocSeries() : base()
        {
        }
    }
}
