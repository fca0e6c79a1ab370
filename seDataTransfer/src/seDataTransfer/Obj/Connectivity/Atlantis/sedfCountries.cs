/*
 * Supplies the Atlantis-side source query for countries with a two-way type label, adds a caption
 * for that label, and maps only the country name onto each data object.
 */
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;
using Hercules.Obj.INF.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfCountries")]
    public class sedfCountries : sedfCountriesBase
    {
        protected override string GetStatement()
        {
            // ATYPE 0 gives the first label; every other value, null included, falls to ELSE and
            // gets the second.
            var comp = @"SELECT 
                  [COUNTRY].[CODEID] [HECOUNTRYID]
                , [COUNTRY].[CODE] [HECOUNTRYISO]
                , [COUNTRY].[DESCR] [HECOUNTNAME]
                , case [COUNTRY].[ATYPE] WHEN 0 THEN 'Ευρωπαική Ένωση' ELSE 'Τρίτες Χώρες' END [TYPEDESCR]
                  FROM [COUNTRY]";
            return comp;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
           
            Properties.Captions.Add("TYPEDESCR", seCaptions.sType);
        }

        /// <summary>
        /// The base mapping is not called here, so Name is the one value this override sets.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name",
                        poSys.ConvertToStringOrNull(row["HECOUNTNAME"]));
        }
    }
}
