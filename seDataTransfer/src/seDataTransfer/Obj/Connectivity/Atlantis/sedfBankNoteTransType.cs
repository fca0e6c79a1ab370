/*
 * Lists the bill transaction types of one company that appear in fund trade lines, each with a
 * label for the trader domain of the line. It also adds a caption for that label column.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfBankNoteTransType")]
    public class sedfBankNoteTransType:Entities.sedfBankNoteTransTypeBase
    {
        protected override string GetStatement()
        {
            // Distinct removes repeated lines. A type used with two trader domain values still
            // gives two rows with the same hecode.
            return @"select distinct 
                 fdr.bttid hecode
                ,bilt.descr hename
                ,case fdr.traderdomaintype
                  when 0 then 'Πελάτης' 
                  when 1 then 'Προμηθευτής' 
                  when 2 then 'Τράπεζα'
                  when 3 then 'Τρίτος'
                  when 4 then 'Εταιρεία'
                  when 5 then 'Χρεώστης-Πιστωτής-Λογαριασμός'
                  else 'Κανένας'
                end hepayeecatname
                from FUNDTRADELINES fdr
                inner join billtrntype bilt on fdr.bttid=bilt.codeid and fdr.comid = bilt.comid
                where bilt.COMID =  @CompanyId";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // The key is the uppercase form of the hepayeecatname alias, added after the base
            // captions.
            Properties.Captions.Add("HEPAYEECATNAME", seCaptions.sPayeeCategory);
        }

    }
}
