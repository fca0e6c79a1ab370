/*
 * Supplies, through its GetStatement override, the SQL that reads one company's bill kinds from
 * the source database, registered as a migration item for the Atlantis source system type.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfBankNoteCateg")]
    public class sedfBankNoteCateg:Entities.sedfBankNoteCategBase
    {
        protected override string GetStatement()
        {
            // atype 0 gets one label and any other value gets the second. Drawer and payee domain
            // types 0 to 5 get fixed labels, and anything else, null included, falls to the else
            // label. Exists keeps only bill kinds whose dsrid names a transaction type of the same
            // company that has at least one fundtradelines row.
            return @"select 
                  billkind.codeid hecode
                 ,billkind.descr hename
                 ,case billkind.atype when 0 then 'Πληρωτέo' else 'Εισπρακτέo' end hekind
                 ,case billkind.publisherdomaintype
                  when 0 then  'Πελάτης'
                  when 1 then  'Προμηθευτής'
                  when 2 then  'Τράπεζα'
                  when 3 then  'Τρίτος'
                  when 4 then  'Εταιρεία'
                  when 5 then  'Χρηματοοικονομικός Λογαριασμός'
                  else 'Κανένας'
                  end hedrawercat
                 ,case billkind.payeedomaintype 
                  when 0 then 'Πελάτης' 
                  when 1 then 'Προμηθευτής' 
                  when 2 then 'Τράπεζα'
                  when 3 then 'Τρίτος'
                  when 4 then 'Εταιρεία'
                  when 5 then 'Χρηματοοικονομικός Λογαριασμός'
                  else 'Κανένας'
                  end hepayeecat
                 ,billkind.accmask heaccprefix01
                  from billkind 
                  where billkind.comid = @CompanyId
                AND Exists(SELECT 1 FROM   billtrntype bilt 
	                  inner join fundtradelines fdr on fdr.bttid=bilt.codeid and fdr.comid = bilt.comid
	                  WHERE bilt.CODEID = billkind.dsrid and bilt.comid=billkind.comid)";
        }
    }
}
