/*
 * Reads geogrpos code and name pairs as prefectures, ordered by code. There is no company filter,
 * so every company gets the same list.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, nameof(sedfPrefectures))]
    public class sedfPrefectures : sedfPrefecturesBase
    {
        protected override string GetStatement()
        {
            return $@"select 
                  codeid hecode	
                , descr hename
                  from geogrpos
                order by codeid";

        }


    }

}
