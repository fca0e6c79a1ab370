/*
 * Defines the WinEra migration entity for the first inventory attribute set. It reads from
 * PL_FirstInventoryAttributes a migration key, a code and name, an item, an attribute code and
 * name, and HEATTRPOS and HEATTRKIND. GetStatement returns the fixed query, Init sets name and
 * description after the base has run, and SetColumnCaptions captions all eight selected columns.
 * It matches sedfInventoryAttributes2 except for the table, the entity name and the description.
 */
using System.Data.SqlClient;
using Hercules.Obj.INF.DataObjects;
using Poseidon.Libs.Client;
using Poseidon.Libs.Config;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Db;
using Hercules.Obj.STH.DataObjects;
using Reeb.SqlOM;
using Poseidon.Libs.Base;
using SQL = Reeb.SqlOM.Sql;
using System.Data.OleDb;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfInventoryAttributes1")]
    public class sedfInventoryAttributes1 : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // With no WHERE clause every row of the table is read; the verbatim string's line
            // breaks and indentation are only whitespace to SQL.
            return (@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEITEMID
                                 ,HEINVATTRCODE
                                 ,HEINVATTRNAME
                                 ,HEATTRPOS
                                 ,HEATTRKIND
                           FROM PL_FirstInventoryAttributes");
        }

        public override void Init()
        {
            base.Init();
            Properties.Name = "InventoryAttributes1";
            Properties.Description = seResources.sInventoryAttributes1;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            Properties.Captions.Add("HEINVATTRCODE", seCaptions.sInvAttrCode);
            Properties.Captions.Add("HEINVATTRNAME", seCaptions.sInvAttrName);
            Properties.Captions.Add("HEATTRPOS", seCaptions.sAttrPos);
            Properties.Captions.Add("HEATTRKIND", seCaptions.sAttrKind);
        }
    }
}
