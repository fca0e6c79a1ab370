/*
 * Defines the WinEra migration entity for stock-taking rows carrying three inventory attribute
 * codes. It reads a migration key, official date, one quantity, a price and a warehouse from
 * PL_Item_Stock_Taking_Size_Color. Unlike the other stock-taking entities here, it derives
 * directly from sedfEntityBase<sedfMasterProperties> and sets its own name and description in
 * Init.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemStockTaking_InvAttributes")]
    public class sedfItemStockTaking_InvAttributes : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // Neither HEITEMID nor HEBQTY is selected, so each row holds a single quantity,
            // HEAQTY.
            return (@"SELECT HEMIGRKEY
                                 ,HEOFFICIALDATE
                                 ,HEINVATTR1CODE
                                 ,HEINVATTR2CODE
                                 ,HEINVATTR3CODE
                                 ,HEAQTY
                                 ,HEPRICE
                                 ,HECBWHID
                           FROM PL_Item_Stock_Taking_Size_Color");
        }

        public override void Init()
        {
            base.Init();
            Properties.Name = "ItemStockTakingInvAttributes";
            Properties.Description = seResources.sItemInvAttrStockTaking;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // All eight selected columns are captioned. The attribute columns reuse the sAttr1Code
            // to sAttr3Code captions that sedfItemAlterCodes uses for its HEATTRnCODE columns.
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
            Properties.Captions.Add("HEINVATTR1CODE", seCaptions.sAttr1Code);
            Properties.Captions.Add("HEINVATTR2CODE", seCaptions.sAttr2Code);
            Properties.Captions.Add("HEINVATTR3CODE", seCaptions.sAttr3Code);
            Properties.Captions.Add("HEAQTY", seCaptions.sAQty);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
        }
    }
}
