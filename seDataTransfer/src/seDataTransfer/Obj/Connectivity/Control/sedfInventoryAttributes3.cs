/*
 * Defines a Control migration item that lists each DFS row paired with each of its DFL rows. The
 * class overrides only the query, Init and SetColumnCaptions of sedfEntityBase. The caption keys
 * match the column aliases the query returns, so renaming an alias means renaming its caption key
 * as well.
 */
using System.Data.SqlClient;

using Poseidon.Libs.Base;
using Hercules.Libs.Base;

using System.Threading;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, nameof(sedfInventoryAttributes3))]
    public class sedfInventoryAttributes3 : sedfEntityBase<sedfMasterProperties>
    {
        #region sseLbMObj Thread Methods

        #region UpdateProgress

        #endregion

        #endregion

        #region sseLbMObj Abstract Methods

        #region GetCustomProperties
        protected override string GetStatement()
        {
			// The inner join drops a DFS row that has no DFL row, and HEMIGRKEY repeats on every
			// DFL row of one DFS. HECODE pads the ID to twelve digits: ID 57 gives
			// '00000000000057', whose right twelve characters make 'A3-000000000057'. A null
			// DISABLED counts as disabled and yields 0.
			return "SELECT\r\n" +
			"DFS.ID AS HEMIGRKEY,\r\n" +
			"'A3-'+right('000000000000'+CAST(DFS.ID AS VARCHAR(12)),12) AS HECODE,\r\n" +
			"DFS.[NAME] AS HENAME,\r\n" +
			"CASE WHEN COALESCE(DFS.[DISABLED],1) = 0 THEN 1 ELSE 0 END AS HEISACTIVE,\r\n" +
			"DFL.ID AS HEATTRLISTID,\r\n" +
			"CAST(DFL.ID AS VARCHAR(15)) AS HEINVATTRCODE,\r\n" +
			"DFL.[NAME] AS HEINVATTRNAME,\r\n" +
			"CASE WHEN COALESCE(DFL.[DISABLED],1) = 0 THEN 1 ELSE 0 END AS HEINVATTRACTIVE,\r\n" +
			"DFL.SYNTHETIC AS HEBARCODEPART\r\n" +
			"FROM EliteUser.DFS DFS\r\n" +
			"INNER JOIN EliteUser.DFL DFL ON( DFS.ID = DFL.CCSID)";
        }

        #endregion

        #region Init
        public override void Init()
        {
            // Base initialization runs first, and then the name and description are set on the
            // properties it prepared.
            base.Init();

            this.Properties.Name = "InventoryAttributes3";
            this.Properties.Description = seResources.sInventoryAttributes3;
        }
        #endregion    

        protected override void SetColumnCaptions()
        {
            // The base captions come first, then one caption for each of the nine aliases the
            // query returns.
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEISACTIVE", seCaptions.sActive);
            Properties.Captions.Add("HEINVATTRCODE", seCaptions.sInvAttrCode);
            Properties.Captions.Add("HEINVATTRNAME", seCaptions.sInvAttrName);
            Properties.Captions.Add("HEATTRLISTID", seCaptions.sAttrListID);
            Properties.Captions.Add("HEINVATTRACTIVE", seCaptions.sInvAttrActive);
            Properties.Captions.Add("HEBARCODEPART", seCaptions.sBarcodePart);

        }

        #endregion
        
    }
}
