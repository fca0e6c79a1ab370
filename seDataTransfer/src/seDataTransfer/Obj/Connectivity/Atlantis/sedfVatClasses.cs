/*
 * Reads all VAT categories from vatcategory, with no company filter, and adds captions for the ID
 * and percentage columns.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfVatClasses")]
    public class sedfVatClasses:Entities.sedfVatClassesBase
    {
        protected override string GetStatement()
        {
            return @"select 
                 id  hevatcategoriesid
                ,codeid hecode
                ,vatdescr hename
                ,[percentage] hevatpercent
                from vatcategory";
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEVATCATEGORIESID", seCaptions.sID);
            // The keys are the uppercase forms of the hevatcategoriesid and hevatpercent aliases,
            // and the base captions are set first.
            Properties.Captions.Add("HEVATPERCENT", seCaptions.sVatPerc);
        }
    }
}
