/*
 * Defines the WinEra migration entity for item stock-taking lines read from
 * PL_Item_Stock_Taking_Prev. Each line carries a document code and number, official date,
 * warehouse, item, two quantities, price and line value, a lot ID, HECSTMID, HECSBRID, and
 * supplier and supplier branch IDs. It extends sedfItemStockTakingBase, keeps the inherited Init,
 * and adds its captions after the base ones.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Config;
using Poseidon.Libs.Config.v4;
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data.SqlClient;
using SQL = Reeb.SqlOM.Sql;
using System.Data.OleDb;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemStockTaking")]
    public class sedfItemStockTaking : sedfItemStockTakingBase
    {
        protected override string GetStatement()
        {
            // Unlike the lot and serial stock-taking queries, this one selects no HEMIGRKEY but
            // does select HEDOCCODE and HEDOCNUM; with no WHERE clause every row is returned.
            return (@"SELECT HEDOCCODE
                                 ,HEDOCNUM
                                 ,HEOFFICIALDATE
                                 ,HECBWHID
                                 ,HEITEMID
                                 ,HEAQTY
                                 ,HEBQTY
                                 ,HEPRICE
                                 ,HELINEVALUE
                                 ,HELOTNID
                                 ,HECSTMID
                                 ,HECSBRID
                                 ,HESPLRID
                                 ,HESPBPRID
                           FROM PL_Item_Stock_Taking_Prev");
        }

        protected override void SetColumnCaptions()
        {
            // Thirteen of the fourteen selected columns are captioned here, all but HEITEMID. The
            // quantities use sQtyA and sQtyB rather than the sAQty and sBQty of the lot and serial
            // stock-taking entities.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEDOCCODE", seCaptions.sDocCode);
            Properties.Captions.Add("HEDOCNUM", seCaptions.sDocNum);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEAQTY", seCaptions.sQtyA);
            Properties.Captions.Add("HEBQTY", seCaptions.sQtyB);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
            Properties.Captions.Add("HELINEVALUE", seCaptions.sLineVal);
            Properties.Captions.Add("HELOTNID", seCaptions.sLotNumId);
            Properties.Captions.Add("HECSTMID", seCaptions.sCstmID);
            Properties.Captions.Add("HECSBRID", seCaptions.sCsbrID);
            Properties.Captions.Add("HESPLRID", seCaptions.sSupplierid);
            Properties.Captions.Add("HESPBPRID", seCaptions.sSupplierBranchID);
        }
    }
}
