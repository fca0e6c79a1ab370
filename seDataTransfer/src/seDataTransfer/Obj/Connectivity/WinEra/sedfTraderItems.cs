/*
 * Builds a migration item from sixteen columns of PL_Trader_Items. Init runs the base setup, then
 * sets a fixed name and a description from seResources. SetColumnCaptions adds base captions, then
 * one caption for each of the sixteen selected columns, keyed by its exact name and in SELECT
 * order.
 */
using Hercules.Obj.INF;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using System.ComponentModel;


namespace seDataTransfer.Obj.Connectivity.WinEra
{
    #region TraderItems / ΠΡΟΜΗΘΕΥΤΗΣ - ΕΙΔΟΣ (ΥΠΟΛΕΙΤΟΥΡΓΙΑ ΠΑΡΓΓΕΛΙΑΣ)
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfTraderItems")]
    public class sedfTraderItems : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // The query has no filter. Price, quantity, lead time and discount columns are
            // returned as the table holds them, with no conversion in this method.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEITEMID
                                 ,HESPLRID
                                 ,HECSTMID
                                 ,HECURRID
                                 ,HEPRICE
                                 ,HEMINIMUMQTY
                                 ,HELEADTIME
                                 ,HEPROPWHOLESALEPRICE
                                 ,HEPRORETAILPRICE
                                 ,HEDISCOUNT
                                 ,HEDISCOUNT2
                                 ,HECOMMENTS
                                 ,HEEVALUATION
                           FROM PL_Trader_Items";
        }

        public override void Init()
        {
            base.Init();
            // The Name is fixed text, while the description comes from seResources. Both are
            // assigned after base.Init so they take precedence over base values.
            this.Properties.Name = "TraderItems";
            this.Properties.Description = seResources.sTraderItems;
        }

        protected override void SetColumnCaptions()
        {
            // Base captions are registered first, followed by one entry per selected column.
            base.SetColumnCaptions();

            // Keys match the SELECT list one for one. A column added to the query is left
            // unlabelled unless a matching line is added here too.
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HECODE", seCaptions.sCode);
            this.Properties.Captions.Add("HENAME", seCaptions.sName);
            this.Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            this.Properties.Captions.Add("HESPLRID", seCaptions.sSupplierid);
            this.Properties.Captions.Add("HECSTMID", seCaptions.sCustomerid);
            this.Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
            this.Properties.Captions.Add("HEMINIMUMQTY", seCaptions.sMinquant);
            this.Properties.Captions.Add("HELEADTIME", seCaptions.sLeadtime);
            this.Properties.Captions.Add("HEPROPWHOLESALEPRICE", seCaptions.sWholesalesprice);
            this.Properties.Captions.Add("HEPRORETAILPRICE", seCaptions.sRetailprice);
            this.Properties.Captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            this.Properties.Captions.Add("HEDISCOUNT2", seCaptions.sDiscount2);
            this.Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            this.Properties.Captions.Add("HEEVALUATION", seCaptions.sEvaluation);
        }
    }

    #endregion TraderItem
}
