/*
 * Defines a Control migration item that lists the current company's transactable items that carry
 * at least one CLL, SZL, DFL, CLS, SZS or DFS reference. The class overrides the query, Init and
 * SetColumnCaptions of sedfEntityBase. Init names the item after base initialization.
 */
using System.Data.SqlClient;

using Poseidon.Libs.Base;
using Hercules.Libs.Base;

using System.Threading;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, nameof(sedfItemInvAttributes))]
    public class sedfItemInvAttributes : sedfEntityBase<sedfMasterProperties>
    {
        #region sseLbMObj Thread Methods

        #region UpdateProgress

        #endregion

        #endregion

        #region sseLbMObj Abstract Methods

        #region GetCustomProperties
        protected override string GetStatement()
        {
			// COALESCE makes a null ID count as 0, so an item is returned only when at least one
			// of the six IDs is nonzero. Rows come sorted by ABBREVIATION. The six ID columns keep
			// their source names because they have no alias.
			return "SELECT \r\n" +
			"INI.ID AS HEITEMID,\r\n" +
			"INI.ABBREVIATION AS HEITEMCODE,\r\n" +
			"INI.[NAME] AS HEITEMNAME,\r\n" +
			"INI.CLSID,\r\n" +
			"INI.CLLID,\r\n" +
			"INI.SZSID,\r\n" +
			"INI.SZLID,\r\n" +
			"INI.DFLID,\r\n" +
			"INI.DFSID\r\n" +
			"FROM EliteUser.INI INI\r\n" +
			"WHERE  \r\n" +
			"INI.COMID=@COMPANYID AND \r\n" +
			"INI.MAYTRANSACT = 1 AND\r\n" +
			"(COALESCE(INI.CLLID,0) <> 0 OR \r\n" +
			"COALESCE(INI.SZLID,0) <> 0 OR \r\n" +
			"COALESCE(INI.DFLID,0) <> 0 OR \r\n" +
			"COALESCE(INI.CLSID,0) <> 0 OR\r\n" +
			"COALESCE(INI.SZSID,0) <> 0 OR\r\n" +
			"COALESCE(INI.DFSID,0) <> 0)\r\n" +
			"ORDER BY INI.ABBREVIATION";
        }

        #endregion

        #region Init
        public override void Init()
        {
            base.Init();

            this.Properties.Name = "ItemInvAttributes";
            this.Properties.Description = seResources.sItemInvAttributes;
        }
        #endregion    

        protected override void SetColumnCaptions()
        {
            // Only the three aliased columns get a caption here, and the six raw ID columns get
            // none.
            base.SetColumnCaptions();

            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);

        }

        #endregion
        
    }
}
