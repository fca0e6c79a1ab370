/*
 * Defines the WinEra migration entity for the second inventory attribute set, reading the same
 * eight columns as sedfInventoryAttributes1 but from PL_SecondInventoryAttributes. Init gives it
 * its own name and resource description once base.Init has run. SetColumnCaptions adds a caption
 * for every selected column after the base captions.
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
using System.Data.SqlClient;
using SQL = Reeb.SqlOM.Sql;
using System.Data.OleDb;


namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfInventoryAttributes2")]
    public class sedfInventoryAttributes2 : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // Caption keys in SetColumnCaptions must equal these column names exactly; renaming a
            // column here without changing its key leaves the two out of step.
            return (@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEITEMID
                                 ,HEINVATTRCODE
                                 ,HEINVATTRNAME
                                 ,HEATTRPOS
                                 ,HEATTRKIND
                           FROM PL_SecondInventoryAttributes");
        }

        public override void Init()
        {
            base.Init();
            Properties.Name = "InventoryAttributes2";
            Properties.Description = seResources.sInventoryAttributes2;
        }

        protected override void SetColumnCaptions()
        {
            // The base captions are added first and these eight follow.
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
