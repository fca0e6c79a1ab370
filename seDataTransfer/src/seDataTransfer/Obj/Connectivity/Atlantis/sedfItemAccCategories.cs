/*
 * Reads one company's item accounting categories from glitem, with their sales, purchase and VAT
 * output/input account prefixes, under HE-prefixed column aliases.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfItemAccCategories")]
    public class sedfItemAccCategories:Entities.sedfItemAccCategoriesBase
    {
        protected override string GetStatement()
        {
            return @"select 
                [codeid] HECODE
                ,[descr] HEDESCR
                ,[glsalescode] HESALACCPREFIX
                ,[glpurchasecode]HEPURACCPREFIX
                ,[vatsalescode] HEVATOUTACCPREFIX
                ,[vatpurchasecode] HEVATINPACCPREFIX
                from [glitem] where comid=@CompanyId";
        }

    }
}
