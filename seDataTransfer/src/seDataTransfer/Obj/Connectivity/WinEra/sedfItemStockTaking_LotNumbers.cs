/*
 * Defines the WinEra migration entity for lot-number stock-taking rows, selecting from
 * PL_Item_Stock_Taking_Lot_Number_Prev the same seven columns as the serial-number stock-taking
 * entity. It extends sedfItemLotNumStockTakingBase, keeps the inherited Init and adds captions
 * after the base ones.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Config;
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data.SqlClient;
using SQL = Reeb.SqlOM.Sql;
using System.Data.OleDb;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemStockTaking_LotNumbers")]
    public class sedfItemStockTaking_LotNumbers : sedfItemLotNumStockTakingBase
    {
        protected override string GetStatement()
        {
            // No filter is applied, so every row of the table is read.
            return (@"SELECT HEMIGRKEY
                                 ,HEOFFICIALDATE
                                 ,HECBWHID
                                 ,HEITEMID
                                 ,HEAQTY
                                 ,HEBQTY
                                 ,HEPRICE
                           FROM PL_Item_Stock_Taking_Lot_Number_Prev");
        }

        protected override void SetColumnCaptions()
        {
            // Five of the seven selected columns are captioned here. HEOFFICIALDATE and HEITEMID
            // get none, although the serial-number entity captions HEOFFICIALDATE.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
        }
    }
}
