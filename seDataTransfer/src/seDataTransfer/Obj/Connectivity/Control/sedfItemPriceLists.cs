/*
 * Defines a Control migration item that lists the current company's price list lines, together
 * with their header and list data and the item's code and name. The class overrides the query,
 * Init and SetColumnCaptions of sedfEntityBase. Init sets the name and description after base
 * initialization. Each caption key must equal one of the query's column aliases to label that
 * column.
 */
using System.Data.SqlClient;

using Poseidon.Libs.Base;
using Hercules.Libs.Base;

using System.Threading;
using seDataTransfer.Obj.Connectivity.Base;


namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, nameof(sedfItemPriceLists))]
    public class sedfItemPriceLists : sedfEntityBase<sedfMasterProperties>
    {
        #region sseLbMObj Thread Methods

        #region UpdateProgress

        #endregion

        #endregion

        #region sseLbMObj Abstract Methods

        #region GetCustomProperties
        /// <summary>
        /// Emits one row per price list line item for the current company, joining header, list and
        /// lines with inner joins, so a list with no lines yields no row. Item code and name come
        /// from INI first and RSE second; INI matches only DOMAINTYPE 1 and RSE matches any other
        /// domain. Zero prices and markups become null, so 0 and missing look
        /// the same downstream. HEMIGRKEY is the header ID, which repeats on every line of that
        /// header.
        /// </summary>
        protected override string GetStatement()
        {
			// HEPRICELISTCODE is the header ID as text, so ID 305 becomes '305', while HECODE and
			// HENAME come from PLL rather than the header. The DOMAINTYPE tests sit in the ON
			// clauses rather than in WHERE. A line whose item is missing from the matching table
			// therefore still yields a row, with a null code and name. The company filter applies
			// to PLL, not PLC. QTYFROM is passed through unchanged, so a 0 there stays 0, unlike
			// the prices and markups.
			return "\r\n" +
			"SELECT\r\n" +
			"PLC.ID AS HEMIGRKEY,\r\n" +
			"CAST(PLC.ID AS VARCHAR(15)) AS HEPRICELISTCODE,\r\n" +
			"PLC.[NAME] AS HEPRICELISTNAME,\r\n" +
			"PLL.ABBREVIATION AS HECODE,\r\n" +
			"PLL.[NAME] AS HENAME,\r\n" +
			"PLL.VALIDFROM AS HEFROMDATE,\r\n" +
			"PLL.VALIDTO AS HETODATE,\r\n" +
			"PLL.CURID AS HECURRID,\r\n" +
			"PLL.BRAID AS HECMBRID,\r\n" +
			"PLL.WARID AS HEWHAREHOUSEID,\r\n" +
			"PLI.ITEID AS HEITEMID,\r\n" +
			"PLI.DOMAINTYPE AS  HEDOMAINTYPE,\r\n" +
			"COALESCE(INI.ABBREVIATION,RSE.ABBREVIATION) AS HEITEMCODE,\r\n" +
			"COALESCE(INI.[NAME],RSE.[NAME]) AS HEITEMNAME,\r\n" +
			"PLI.QTYFROM AS HEFROMQTY,\r\n" +
			"CASE WHEN PLI.GROSSPRICE = 0 THEN NULL ELSE GROSSPRICE END AS HEWHOLESALESPRICE,\r\n" +
			"CASE WHEN PLI.RETAILPRICE = 0 THEN NULL ELSE RETAILPRICE END  AS HERETAILPRICE,\r\n" +
			"PLI.QTYTYPE AS HEQTYTYPE,\r\n" +
			"CASE WHEN PLI.GROSSMARKUP = 0 THEN NULL ELSE PLI.GROSSMARKUP END AS HEGROSSMARKUP,\r\n" +
			"CASE WHEN PLI.RETAILMARKUP = 0 THEN NULL ELSE  PLI.RETAILMARKUP END AS HERETAILMARKUP\r\n" +
			"FROM EliteUser.PLC PLC\r\n" +
			"INNER JOIN EliteUser.PLL PLL ON PLC.ID=PLL.PLCID\r\n" +
			"INNER JOIN EliteUser.PLI PLI ON PLL.ID=PLI.PLLID\r\n" +
			"LEFT  JOIN EliteUser.INI INI ON PLI.ITEID = INI.ID AND PLI.DOMAINTYPE = 1\r\n" +
			"LEFT JOIN EliteUser.RSE RSE ON PLI.ITEID = RSE.ID AND PLI.DOMAINTYPE <> 1\r\n" +
			"WHERE PLL.COMID = @COMPANYID";
        }

        #endregion

        #region Init
        public override void Init()
        {
            // Base initialization runs before the name and description are set, so these values
            // are applied last.
            base.Init();

            this.Properties.Name = "ItemPriceLists";
            this.Properties.Description = seResources.sItemPriceLists;
        }
        #endregion    


        protected override void SetColumnCaptions()
        {
            // Base captions are added first, then one caption for each of the twenty aliases the
            // query returns, so every column of this statement is labelled.
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEPRICELISTCODE", seCaptions.sPricelistcode);
            Properties.Captions.Add("HEPRICELISTNAME", seCaptions.sPricelistName);
            Properties.Captions.Add("HEFROMDATE", seCaptions.sFromDate);
            Properties.Captions.Add("HETODATE", seCaptions.sToDate);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HEWHAREHOUSEID", seCaptions.sWarehouseID);
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            Properties.Captions.Add("HEDOMAINTYPE", seCaptions.sDomainType);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
            Properties.Captions.Add("HEFROMQTY", seCaptions.sFromQty);
            Properties.Captions.Add("HEWHOLESALESPRICE", seCaptions.sWholesalesprice);
            Properties.Captions.Add("HERETAILPRICE", seCaptions.sRetailprice);
            Properties.Captions.Add("HEQTYTYPE", seCaptions.sQuantityType);
            Properties.Captions.Add("HEGROSSMARKUP", seCaptions.sGrossMarkup);
            Properties.Captions.Add("HERETAILMARKUP", seCaptions.sRetailmarkup);
        }

        #endregion
        
    }
}
