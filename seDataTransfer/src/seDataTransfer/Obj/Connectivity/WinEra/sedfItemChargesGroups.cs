/*
 * Defines the WinEra migration item for item charge groups directly on sedfEntityBase.
 * GetStatement reads the key and name from PL_ItemChargesGroups. Init sets the item's name,
 * description, provider, order and mapping options, and MappingProperties copies the name onto the
 * target object.
 */
using System.Data;
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemChargesGroups")]
    public class sedfItemChargesGroups : sedfEntityBase<sedfArrayProperties>
    {
        protected override string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HENAME
                           FROM PL_ItemChargesGroups";

        }

        public override void Init()
        {
            base.Init();
            Properties.Name = "ItemChargesGroups";
            Properties.Description = seResources.sItemChargesGroups;
            // The provider string has three semicolon-separated parts; the trailing comment names
            // the project that holds it.
            Properties.InitProvider("Hercules;heAddDocChargesGroups;ItemAddDocChargesGroups"); //Hercules.Obj.Data.csproj
            Properties.StorePylonID = true; // להשאיר על true 
            // ExecOrder 141 places this item among the others' ExecOrder values; banks use 10.
            Properties.ExecOrder = 141;
            // ResolveDifferences is 1 here, unlike the VAT exemptions item, which sets 0.
            Properties.ResolveDifferences = 1;
            Properties.MapMode = MappingMode.Force;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Only the name is mapped; HEMIGRKEY is selected and captioned but not set on the
            // object here.
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HENAME"]));
        }

    }
}
