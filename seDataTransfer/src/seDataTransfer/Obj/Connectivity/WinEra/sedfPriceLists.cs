/*
 * Describes the WinEra price-list source for migration. The attribute registers the class under a
 * system type and item name. GetStatement supplies fixed SQL that reads the price-list table.
 * SetColumnCaptions labels the returned columns on top of the captions the base class sets.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// The attribute ties this class to sedfSystemType.WinEra under the item name "sedfPriceLists".
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfPriceLists")]
    public class sedfPriceLists : sedfPricelistsBase
    {
        protected override string GetStatement()
        {
            // The query has no WHERE clause or parameters, so every row of PL_PriceLists is
            // returned. Each row carries header data (type, code, partner, currency, date range)
            // together with item, quantity-break, price and discount columns.
            var LinqExpr = @"SELECT HEMIGRKEY
                                 ,HEDOMAIN
                                 ,HETYPE
                                 ,HECODE
                                 ,HENAME
                                 ,HEASSOCIATEDPRLSID
                                 ,HESPLRID
                                 ,HECSTMID
                                 ,HECURRID
                                 ,HEFROMDATE
                                 ,HETODATE
                                 ,HEITEMID
                                 ,HEFROMQTY
                                 ,HEPRICE
                                 ,HEDISCPERC
                                 ,HEDISCPERC2
                                 ,HEDISCVAL
                                 ,HEDISCVAL2
                                 ,HERETAILPRICE
                                 ,HERETAILDISCPERC
                                 ,HERETAILDISCPERC2
                                 ,HERETAILDISCVAL
                                 ,HERETAILDISCVAL2
                           FROM PL_PriceLists";

            return LinqExpr;
        }

        protected override void SetColumnCaptions()
        {
            // The base captions are added first, and the entries below are then added to the same
            // Properties.Captions collection.
            base.SetColumnCaptions();
            // Each key is one of the column names in the SELECT list above, so a renamed column
            // needs both places changed.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HETYPE", seCaptions.sType);
            Properties.Captions.Add("HEASSOCIATEDPRLSID", seCaptions.sAssociatedPrlsId);
            Properties.Captions.Add("HESPLRID", seCaptions.sSplrID);
            Properties.Captions.Add("HECSTMID", seCaptions.sCustomerid);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HEFROMDATE", seCaptions.sFromDate);
            Properties.Captions.Add("HETODATE", seCaptions.sToDate);
            Properties.Captions.Add("HEFROMQTY", seCaptions.sFromQty);
            Properties.Captions.Add("HEDISCVAL2", seCaptions.sDiscVal2);
            Properties.Captions.Add("HERETAILDISCPERC", seCaptions.sRetailDiscPerc);
            Properties.Captions.Add("HERETAILDISCPERC2", seCaptions.sRetailDiscPerc2);
            Properties.Captions.Add("HERETAILDISCVAL", seCaptions.sRetailDiscVal);
            Properties.Captions.Add("HERETAILDISCVAL2", seCaptions.sRetailDiscVal2);
        }
    }
}
