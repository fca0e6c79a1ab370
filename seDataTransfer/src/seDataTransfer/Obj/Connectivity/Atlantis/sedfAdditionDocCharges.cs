/*
 * Builds the SQL that reads one company's surcharges for migration. Each row holds a hetype flag,
 * the code, the name, a Greek label for the calculation mode, the raw efkmode and a Greek label
 * for it. The two SELECTs are identical except for the hetype literal and the iswithholding value
 * they filter on, so a surcharge whose iswithholding is neither 0 nor 1 is left out. The class
 * only overrides the statement and takes everything else from sedfAdditionDocChargesBase. The
 * query needs a @COMPANYID parameter bound when it runs.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{

    /// <summary>
    /// Migration entry for document charges, split into hetype 0 for non-withholding and 1 for
    /// withholding surcharges.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfAdditionDocCharges))]
    public class sedfAdditionDocCharges : sedfAdditionDocChargesBase
    {

        /// <summary>
        /// The string is a verbatim interpolated literal with no placeholders, so the $ changes
        /// nothing now, but any brace added to the SQL would have to be doubled. Each surcharge row
        /// has a single iswithholding value, so it can match only one branch. UNION ALL therefore
        /// yields no duplicates, and hetype alone shows whether a row is withholding.
        /// </summary>
        protected override string GetStatement()
        {
            // Only surcharges used in expensesanalysis for the same company are taken. Both
            // branches label efkmode 1 and 2 alike. Calcmode 2 and 6 share the same label, and an
            // unknown mode gives an empty string rather than NULL.
            return $@"select 
                 0 as hetype
                ,codeid hecode
                ,descr hename
                ,case calcmode 
                 when 0 then 'Αξία'
                 when 1 then 'Ποσότητα 1ης ΜΜ * Αξία Χρέωσης'
                 when 2 then 'Ποσοστό * Αξία Παραστατικού'
                 when 3 then 'Ποσοστό * Αξία μετά Εκπτώσεων Γραμμής'
                 when 4 then 'Ορισμένη Αξία Χρήστη'
                 when 5 then 'Ποσοστό * Αξία προ Εκπτώσεων Γραμμής'
                 when 6 then 'Ποσοστό * Αξία Παραστατικού'
                 when 7 then 'Ποσοστό * (Αξία προ Εκπτώσεων Γραμμής + Αξία Ε.Φ.Κ. Γραμμής)'
                 else ''
                 end hecalcmethodName
                ,efkmode
                ,case efkmode 
                  when 1 then 'Ειδικός Φόρος Κατανάλωσης'
                  when 2 then 'Τέλος Ανακύκλωσης'
                  else ''
                end efkmodedescr
                  from spsurcharges 
                  where 
                  comid=@COMPANYID and iswithholding = 0 and
                   exists(select distinct surid from expensesanalysis expa where expa.surid=spsurcharges.codeid and expa.COMID = spsurcharges.comid)
                union all
                select 
                 1 as hetype
                ,codeid hecode
                ,descr hename
                ,case calcmode 
                 when 0 then 'Αξία'
                 when 1 then 'Ποσότητα 1ης ΜΜ * Αξία Χρέωσης'
                 when 2 then 'Ποσοστό * Αξία Παραστατικού'
                 when 3 then 'Ποσοστό * Αξία μετά Εκπτώσεων Γραμμής'
                 when 4 then 'Ορισμένη Αξία Χρήστη'
                 when 5 then 'Ποσοστό * Αξία προ Εκπτώσεων Γραμμής'
                 when 6 then 'Ποσοστό * Αξία Παραστατικού'
                 when 7 then 'Ποσοστό * (Αξία προ Εκπτώσεων Γραμμής + Αξία Ε.Φ.Κ. Γραμμής)'
                 else ''
                 end hecalcmethodName
                ,efkmode
                ,case efkmode 
                  when 1 then 'Ειδικός Φόρος Κατανάλωσης'
                  when 2 then 'Τέλος Ανακύκλωσης'
                  else ''
                end efkmodedescr
                  from spsurcharges 
                  where 
                  comid=@COMPANYID and iswithholding = 1 and 
                   exists(select distinct surid from expensesanalysis expa where expa.surid=spsurcharges.codeid and expa.COMID = spsurcharges.comid)";
        }
    }

}
