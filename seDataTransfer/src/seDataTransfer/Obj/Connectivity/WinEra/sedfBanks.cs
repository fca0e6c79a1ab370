/*
 * Defines the WinEra banks migration item for Hercules. GetStatement reads code and name from
 * PL_Banks. Init sets up the item's properties after the base setup, and SetColumnCaptions labels
 * the three result columns.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfBanks")]
    public class sedfBanks : sedfEntityBase<sedfArrayProperties>
    {
        protected override string GetStatement()
        {
            // HEBIC is a typed NULL column, so every row has an empty BIC, but the result still
            // has a column for the HEBIC caption to label.
            return @"SELECT HECODE
                                 ,HENAME
                                 ,CONVERT(NVARCHAR(15), NULL) AS HEBIC
                           FROM PL_Banks";
        }

        public override void Init()
        {
            // The assignments below run after base.Init, so they replace any values the base gave
            // the same properties.
            base.Init();
            Properties.Name = "Banks";
            Properties.Description = seResources.sBanks;
            Properties.InitProvider("Hercules;heBanks;lookup"); //Hercules.Obj.lookup.csproj
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME"); //Hercules
            Properties.AutoSize = true;
            // ExecOrder 10 sets where banks fall among the other items' ExecOrder values.
            Properties.ExecOrder = 10;
        }

        protected override void SetColumnCaptions()
        {
            // A new dictionary replaces Properties.Captions outright instead of extending one
            // built by the base class.
            var colCaptions = new System.Collections.Generic.Dictionary<string, string>();
            colCaptions.Add("HECODE", seCaptions.sCode);
            colCaptions.Add("HENAME", seCaptions.sName);
            colCaptions.Add("HEBIC", seCaptions.sBic);

            Properties.Captions = colCaptions;
        }
    }

}
