/*
 * Describes one migration item that reads serial-number rows from PL_Serial_Numbers and gives
 * their columns captions. GetStatement supplies the SELECT text. SetColumnCaptions maps selected
 * column names to caption resources. Both are protected overrides, so sedfItemSerialNumsBase
 * decides when they run. There is no Init override here, so the item's name and description come
 * from the base class.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// The third attribute argument repeats the class name as a literal, so renaming the class does
    /// not change it.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSerialNumbers")]
    public class sedfSerialNumbers : sedfItemSerialNumsBase
    {
        protected override string GetStatement()
        {
            // Column names here must match the caption keys below exactly. The \r\n and padding
            // inside the literal are only whitespace to the SQL text.
            return
                "SELECT HEMIGRKEY\r\n                                 ,HECODE\r\n                                 ,HERECEIVEDATE\r\n                                 ,HEPURCINVOICE\r\n                                 ,HESPLRID\r\n                                 ,HECBWHID\r\n                                 ,HEITEMID\r\n                                 ,HEUSERDEFTEXT01\r\n                                 ,HEUSERDEFTEXT02\r\n                                 ,HEUSERDEFTEXT03\r\n                                 ,HEUSERDEFDATE01\r\n                                 ,HEUSERDEFDATE02\r\n                                 ,HEUSERDEFDATE03\r\n                                 ,HECOMMENTS\r\n                           FROM PL_Serial_Numbers";
        }

        protected override void SetColumnCaptions()
        {
            // HECODE is selected but gets no caption in this method. The base call runs first, so
            // any captions it adds come before these.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HERECEIVEDATE", seCaptions.sReceivedate);
            Properties.Captions.Add("HEPURCINVOICE", seCaptions.sBuyinvoice);
            Properties.Captions.Add("HESPLRID", seCaptions.sSupplierid);
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
        }
    }
}
