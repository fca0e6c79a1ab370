/*
 * Supplies the Atlantis-side source query for send modes from the SHIPVIA table, adds a caption
 * for the Intrastat code column, and maps the description onto each data object's Name.
 */
using Hercules.Libs.Base;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using System.Data;
using seDataTransfer.Obj.Connectivity.Entities;


namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    [sedfMigrationItem("Hercules", sedfSystemType.Atlantis, "sedfSendModes")]
    public class sedfSendModes : sedfSendModesBase
    {
        protected override string GetStatement()
        {
            var comp = @"SELECT 
                CODEID HECODE
                ,DESCR HEDELIVNAME
                ,INTRASTATCODE HEINTRASTATCODE
                FROM SHIPVIA";
            return comp;
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEINTRASTATCODE", seCaptions.sIntrastatCode);
        }

        /// <summary>
        /// The base mapping is not called, so Name, taken from HEDELIVNAME, is the only value this
        /// override sets.
        /// </summary>
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            dtobejct.SetValue("Name",
                        poSys.ConvertToStringOrNull(row["HEDELIVNAME"]));
        }
    }
}
