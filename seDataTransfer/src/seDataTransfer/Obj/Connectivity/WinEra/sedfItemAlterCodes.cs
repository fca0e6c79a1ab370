/*
 * Defines the WinEra migration entity for alternative item codes, reading fourteen columns from
 * PL_ItemAlterCodes. Among them are a migration key, item, code and name, two quantities, a
 * substitute, three attribute codes, HELCTPID, HEMSNTID and the purchase and sales PROPQUAN
 * columns. It extends sedfItemAlterCodesBase and does not override Init, so its naming comes from
 * the inherited Init.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemAlterCodes")]
    public class sedfItemAlterCodes : sedfItemAlterCodesBase
    {
        protected override string GetStatement()
        {
            return (@"SELECT HEMIGRKEY
                                 ,HEITEMID
                                 ,HECODE
                                 ,HENAME
                                 ,HEAQUANTITY
                                 ,HEBQUANTITY
                                 ,HESUBSTITUTEID
                                 ,HEATTR1CODE
                                 ,HEATTR2CODE
                                 ,HEATTR3CODE
                                 ,HELCTPID
                                 ,HEMSNTID
                                 ,HEPURPROPQUAN
                                 ,HESALESPROPQUAN
                           FROM PL_ItemAlterCodes");
        }

        protected override void SetColumnCaptions()
        {
            // This override captions six of the fourteen selected columns; HEITEMID, HECODE,
            // HEAQUANTITY, HEBQUANTITY, HELCTPID, HEMSNTID and both PROPQUAN columns get none
            // here.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HESUBSTITUTEID", seCaptions.sSubstituteId);
            Properties.Captions.Add("HEATTR1CODE", seCaptions.sAttr1Code);
            Properties.Captions.Add("HEATTR2CODE", seCaptions.sAttr2Code);
            Properties.Captions.Add("HEATTR3CODE", seCaptions.sAttr3Code);
        }
    }
}
