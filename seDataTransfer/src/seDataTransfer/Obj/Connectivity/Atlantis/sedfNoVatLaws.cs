/*
 * Reads the VAT exemption justifications, registered under the key sedfVatExceptions rather than
 * the class name.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfVatExceptions")]
    public class sedfNoVatLaws:Entities.sedfNoVatLawsBase
    {
        protected override string GetStatement()
        {
            // A fixed row with ID -1, code 0 and article 0 comes first, ahead of every
            // taxfreejustification row. That table is not filtered by company.
            return
                @"select 
                -1 HENOFPAID
                ,0 HENOFPACODE
                ,'Άγνωστη Διάταξη Απαλλαγής' HENOFPADESCR
                ,0 heArticleNo
                union all
                select 
                 txjust.codeid HENOFPAID
                ,txjust.codeid HENOFPACODE
                ,txjust.descr HENOFPADESCR
                ,txjust.artnumber heArticleNo
                from taxfreejustification txjust";
        }
    }
}
