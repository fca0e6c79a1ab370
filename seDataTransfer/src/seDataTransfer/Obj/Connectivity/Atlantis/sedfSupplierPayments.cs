/*
 * Describes supplier payment document series read from an Atlantis source on top of
 * sedfSupplierPaymentsBase. Init forces the mapping mode, SetColumnCaptions extends the base
 * headers, and GetStatement returns the SQL. The SQL keeps series of domain type 6 whose supplier
 * doc type has code 108, 109, 110 or 122 and no fstid or ATTID. A series must also be used by at
 * least one source 1 trade of the same company, with no date limit.
 */
using System.Linq;

using Hercules.Base.Localization;

using Poseidon.Base.Framework;
using Poseidon.Base.Framework.BaseObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSupplierPayments")]
    public class sedfSupplierPayments : sedfSupplierPaymentsBase
    {
        public override void Init()
        {
            base.Init();

            Properties.MapMode = MappingMode.Force;
        }

        protected override string GetStatement()
        {
            // The series code comes back as HEDESCR and the description as hename. tnadescr has no
            // else branch, but the where clause admits only the four listed codes, so it is never
            // null; for example, 110 gives 'Ακύρωση Είσπραξης'.
            return @"select
                dos.codeid
                ,dos.code HEDESCR
                ,dos.descr hename
                ,coalesce(branch.[name],'ανευ') HEBRANAME
                ,case dos.handmode when 1 then case when (dos.AUTONUMBERING = 1 and dos.TRADEGENERATE = 1) then '' else  'Χειρόγραφη' end else '' end handmodedescr
                ,case tnacode 
                 when 108 then 'Είσπραξη Μετρητών / Αξιογράφων'
                 when 109 then 'Επιστροφές Είσπραξης Μετρητών/Αξιογράφων'
                 when 110 then 'Ακύρωση Είσπραξης'
                 when 122 then 'Ακύρωση Επιστροφής Είσπραξης Μετρητών/Αξιογράφων'
                end tnadescr
                from docseries dos
                inner join finsupdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                left join branch on branch.codeid = dos.braid and branch.comid = dos.comid
                where 
                dos.comid = @CompanyId and 
                dos.domaintype = 6 and
                fdt.tnacode  in (108,109,110,122) and
                fdt.fstid is null and 
                fdt.ATTID is null and
                exists ( select dsrid from fintrade fin where fin.dsrid=dos.codeid and fin.comid=dos.comid and fin.source =1)";
        }

        protected override void SetColumnCaptions()
        {
            // Headers and Captions
            base.SetColumnCaptions();
            // These four keys go into whatever base.SetColumnCaptions put in Properties.Captions,
            // so that call has to come first.
            Properties.Captions.Add("CODEID", seCaptions.sCodeID);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HANDMODEDESCR", seCaptions.sHandMode);
            Properties.Captions.Add("TNADESCR", seCaptions.sDocSeriesType);
        }

        public sedfSupplierPayments() : base()
        {
        }
    }
}
