/*
 * Defines the WinEra migration entity for serial-number stock-taking rows, reading a migration
 * key, official date, warehouse, item, two quantities and a price from
 * PL_Item_Stock_Taking_Serial_Number. It extends sedfItemSerialNumStockTakingBase, keeps the
 * inherited Init and adds captions after the base ones.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemItemStockTaking_SerialNumber")]
    public class sedfItemItemStockTaking_SerialNumber : sedfItemSerialNumStockTakingBase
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
                           FROM PL_Item_Stock_Taking_Serial_Number");
        }

        protected override void SetColumnCaptions()
        {
            // Six of the seven selected columns are captioned below; HEITEMID is the one left out
            // here.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEBQTY", seCaptions.sBQty);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
        }
    }
}
