/*
 * Exports one company's item-supplier links: which supplier provides which material, under what
 * supplier code and name, and at what agreed price, lead time and discount. Each link also carries
 * a supplier rating. GetStatement supplies the SQL, and SetColumnCaptions adds labels for the
 * returned columns to the base caption map.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Client;
using Reeb.Libs.Base;
using Reeb.SqlOM.Core;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
        [sedfMigrationItemAttribute("Hercules", sedfSystemType.Atlantis, "sedfSupplierItems")]
        public class sedfSupplierItems : sedfSupplierItemsBase
        {
        protected override string GetStatement()
        {
            // heevaluation inverts supclass onto a 5-to-1 scale: 0 or null gives 5, 1 gives 4, 2
            // gives 3, 3 gives 2, and any other value gives 1. hecode and hename fall back to the
            // material's own code and description when the supplier's are null. hediscount uses
            // discount2 only when discount1 is null. distinct drops exact duplicate rows, and the
            // company filter applies to the material, not the supplier.
            return @"select distinct
                 itemsup.iteid  heitemid
                ,mat.code heitemcode
                ,mat.[description] heitemname
                ,itemsup.supid  hesupplierid
                ,sup.code hesuppliercode
                ,sup.[name] hesuppliername
                ,case coalesce(itemsup.supclass ,0)
                 when 0 then 5
                 when 1 then 4
                 when 2 then 3
                 when 3 then 2
                else 1 end heevaluation
                ,coalesce(itemsup.supitecode,mat.code ) hecode
                ,coalesce(itemsup.supitedescr,mat.[description] ) hename
                ,itemsup.aggreedprice hepropwholesaleprice
                ,itemsup.aggreeddeldays heleadtime
                ,coalesce(discount1,discount2 ) hediscount
                ,itemsup.remarks  hecomments
                 from itemsup
                 inner join material mat on mat.id = itemsup.iteid
                 inner join supplier sup on itemsup.supid=sup.id 
                where mat.comid = @CompanyId";
        }

        protected override void SetColumnCaptions()
        {
            // The keys added below sit alongside the entries the base call leaves in
            // Properties.Captions, and each is an upper-cased column alias from the query.
            base.SetColumnCaptions();
            this.Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            this.Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
            this.Properties.Captions.Add("HESUPPLIERCODE", seCaptions.sSupplierCode);
            this.Properties.Captions.Add("HESUPPLIERNAME", seCaptions.sSuppliername);
            this.Properties.Captions.Add("HECODE", seCaptions.sCode);
            this.Properties.Captions.Add("HENAME", seCaptions.sName);
            this.Properties.Captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            this.Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            this.Properties.Captions.Add("HELEADTIME", seCaptions.sLeadtime);
            this.Properties.Captions.Add("HEPROPWHOLESALEPRICE", seCaptions.sWholesalesprice);
            this.Properties.Captions.Add("HEEVALUATION", seCaptions.sEvaluation);
        }
        }
}
