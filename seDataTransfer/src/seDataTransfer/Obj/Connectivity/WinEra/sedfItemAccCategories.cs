/*
 * Reads item accounting categories for the WinEra source from PL_ItemAccCategories, including
 * eleven account-prefix columns and a type. Init pairs names for entity matching, and
 * SetColumnCaptions adds captions for the key, name and type. MappingProperties copies only name
 * and code onto the target object.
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
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItemAccCategories")]
    public class sedfItemAccCategories: sedfItemAccCategoriesBase
    {
        protected override string GetStatement()
        {
            // The eleven prefix columns cover sales, purchases, their returns and discounts, VAT
            // input and output, and three numbered prefixes.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HESALACCPREFIX
                                 ,HEPURACCPREFIX
                                 ,HESALRETACCPREFIX
                                 ,HEPURRETACCPREFIX
                                 ,HESALDISCACCPREFIX
                                 ,HEPURDISCACCPREFIX
                                 ,HEVATINPACCPREFIX
                                 ,HEVATOUTACCPREFIX
                                 ,HEACCPREFIX01
                                 ,HEACCPREFIX02
                                 ,HEACCPREFIX03
                                 ,HETYPE
                           FROM PL_ItemAccCategories";
        }

        public override void Init()
        {
            base.Init();
            // Overrides any mapping the base set with a name-to-name pair.
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME");//Hercules
        }

        protected override void SetColumnCaptions()
        {
            // The base captions are built first, and the three entries below extend them.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HETYPE", seCaptions.sType);
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // The prefix and type columns selected above are not written to the object by this
            // method.
            dtobejct.SetValue("Name", (string)poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", (string)poSys.ConvertToStringOrNull(row["HECODE"]));
        }
    }
}
