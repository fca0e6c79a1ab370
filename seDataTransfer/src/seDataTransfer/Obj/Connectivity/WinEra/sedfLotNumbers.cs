/*
 * Defines the WinEra migration entity for lot numbers, reading seventeen columns from
 * PL_Lot_Numbers. These are a migration key, lot code, receive and expiration dates, supplier,
 * item, comments, three user-defined numbers, dates and texts, and HEBLOCKSALES. It extends
 * sedfLotNumbersBase and keeps the inherited Init. SetColumnCaptions adds its labels after the
 * base call.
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
using System.ComponentModel.Design.Serialization;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfLotNumbers")]
    public class sedfLotNumbers : sedfLotNumbersBase
    {
        protected override string GetStatement()
        {
            // Unlike the item query, the user-defined fields here run only from 01 to 03 and no
            // array fields are selected; with no WHERE clause every lot row is read.
            return (@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HERECEIVEDATE
                                 ,HEEXPIRATIONDATE
                                 ,HESPLRID
                                 ,HEITEMID
                                 ,HECOMMENTS
                                 ,HEUSERDEFNUM01
                                 ,HEUSERDEFNUM02
                                 ,HEUSERDEFNUM03
                                 ,HEUSERDEFDATE01
                                 ,HEUSERDEFDATE02
                                 ,HEUSERDEFDATE03
                                 ,HEUSERDEFTEXT01
                                 ,HEUSERDEFTEXT02
                                 ,HEUSERDEFTEXT03
                                 ,HEBLOCKSALES
                           FROM PL_Lot_Numbers");
        }

        protected override void SetColumnCaptions()
        {
            // Thirteen of the seventeen selected columns are captioned here; HECODE,
            // HEEXPIRATIONDATE, HEITEMID and HECOMMENTS get none from this override.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HERECEIVEDATE", seCaptions.sReceivedate);
            Properties.Captions.Add("HESPLRID", seCaptions.sSupplierid);
            Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            // HEBLOCKSALES is both the last selected column and the last caption added.
            Properties.Captions.Add("HEBLOCKSALES", seCaptions.sBlockSales);
        }
    }
}
