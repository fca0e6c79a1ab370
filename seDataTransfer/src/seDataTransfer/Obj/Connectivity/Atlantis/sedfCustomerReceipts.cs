/*
 * Describes the Atlantis customer receipt series as a migration item. Init runs the base setup
 * first and then sets a forced map mode, so the mode set here is the one left afterwards.
 * GetStatement returns SQL listing the company's receipt series with their branch, hand mode and
 * receipt type. SetColumnCaptions then adds captions keyed on that query's column aliases.
 */
using System.Linq;

using Hercules.Base.Localization;

using Poseidon.Base.Framework;
using Poseidon.Base.Framework.BaseObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCustomerReceipts")]
    public class sedfCustomerReceipts : sedfCustomerReceiptsBase
    {
        public override void Init()
        {
            base.Init();
            Properties.MapMode = MappingMode.Force;
        }

        /// <summary>
        /// No date parameter is used, so a series qualifies on any source 0 trade of the company,
        /// whatever its date. The where clause admits only tnacodes 8, 9, 10 and 22, so tnadescr is
        /// never null even without an else branch. The inner join drops series that have no
        /// customer doc type. The hand-mode text appears only for handmode 1 unless both
        /// AUTONUMBERING and TRADEGENERATE are 1. For example, 1, 1, 0 gives the manual label,
        /// while 1, 1, 1 gives an empty string.
        /// </summary>
        protected override string GetStatement()
        {
            // Customer series of domain type 5 limited to receipt tnacodes 8, 9, 10 and 22 and to
            // series used by a trade with source 0; series with a set fctid, fstid or ATTID are
            // skipped.
            return @"select
                dos.codeid
                ,dos.code HEDOCSERIESCODE
                ,dos.descr HEDESCR
                ,coalesce(branch.[name],'ανευ') HECOMPBRANAME
                ,case dos.handmode when 1 then case when (dos.AUTONUMBERING = 1 and dos.TRADEGENERATE = 1) then '' else  'Χειρόγραφη' end else '' end handmodedescr
                ,case tnacode 
                 when 8 then 'Είσπραξη Μετρητών / Αξιογράφων'
                 when 9 then 'Επιστροφές Είσπραξης Μετρητών/Αξιογράφων'
                 when 10 then 'Ακύρωση Είσπραξης'
                 when 22 then 'Ακύρωση Επιστροφής Είσπραξης Μετρητών/Αξιογράφων'
                end tnadescr
                  from docseries dos
                  left join branch on branch.codeid = dos.braid and branch.comid = dos.comid
                  inner join fincustdoctype fdt on fdt.codeid =dos.doctypeid and fdt.comid = dos.comid 
                  where 
                  dos.comid = @CompanyId and 
                  dos.domaintype = 5 and
                  fdt.tnacode  in (8,9,10,22) and
                  fdt.fctid is null and 
                  fdt.fstid is null and 
                  fdt.ATTID is null and
                  exists ( select dsrid from fintrade fin where fin.dsrid=dos.codeid and fin.comid=dos.comid and fin.source =0)";
        }

        protected override void SetColumnCaptions()
        {
            // Headers and Captions
            base.SetColumnCaptions();
            // Adds these captions after the base ones so both sets show together.
            Properties.Captions.Add("CODEID", seCaptions.sCodeID);
            // Dictionary.Add throws ArgumentException when the key is already present, so these
            // keys must not be among those the base call added.
            Properties.Captions.Add("HANDMODEDESCR", seCaptions.sHandMode);
            Properties.Captions.Add("TNADESCR", seCaptions.sDocSeriesType);
        }

        public sedfCustomerReceipts() : base()
        {
        }
    }
}
