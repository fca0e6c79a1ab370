/*
 * Defines a Control migration item that lists the alternate codes of the current company's items,
 * derived from sedfItemAlterCodesBase. The class overrides only the query and the captions. It
 * adds captions just for the seven columns it introduces, while the item ID and code columns are
 * returned without a caption from this class.
 */
using System.Data.SqlClient;

using Poseidon.Libs.Base;
using Hercules.Libs.Base;

using System.Threading;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, nameof(sedfItemAlterCodes))]
    public class sedfItemAlterCodes : seDataTransfer.Obj.Connectivity.Entities.sedfItemAlterCodesBase
    {
        #region sseLbMObj Thread Methods

        #region UpdateProgress

        #endregion

        #endregion

        #region sseLbMObj Abstract Methods

        #region GetCustomProperties
        /// <summary>
        /// The three attribute names shift left past zero IDs. With CLLID, SZLID and DFLID all
        /// nonzero they are the CLL, SZL and DFL names. With CLLID 0, SZLID 5 and DFLID 7 they are
        /// the SZL name, the DFL name and null. HEATTR3NAME is filled only when all three IDs are
        /// nonzero.
        /// </summary>
        protected override string GetStatement()
        {
			// A row is left out when its alternate code equals the ABBREVIATION of any INI row,
			// and that subquery has no company filter. HEMIGRKEY for code 'X1' on item 42 is
			// 'X1-INI42'. The MEU join uses INI.MEUIDBASIC when MEUREF is null or 0, and
			// INI.MEUID2 otherwise. HEMSNTNAME is '' when nothing matches.
			return "SELECT\r\n" +
			"\tAIC.ALTERNATECODE + '-' + 'INI' + CAST(INI.ID AS varchar) HEMIGRKEY\r\n" +
			"\t,INI.ID AS HEITEMID\r\n" +
			"\t,INI.ABBREVIATION AS HEITEMCODE\r\n" +
			"\t,AIC.ALTERNATECODE AS HECODE\r\n" +
			"\t,CAST(ISNULL(AIC.ISBARCODE, 0) AS nvarchar(36))  AS HEALTERCODETYPE\r\n" +
			"\t,NULL AS HENAME\r\n" +
			"\t,ISNULL(MEU.[NAME], '')  AS HEMSNTNAME\r\n" +
			"\t,1 HEAQUANTITY\r\n" +
			"\t,NULL HEBQUANTITY\r\n" +
			"\t,(CASE ISNULL(AIC.CLLID,0)\r\n" +
			"\t\tWHEN 0 THEN CASE ISNULL(AIC.SZLID,0)\r\n" +
			"\t\t\tWHEN 0 THEN CASE ISNULL(AIC.DFLID,0)\r\n" +
			"\t\t\t\tWHEN 0 THEN CAST(NULL AS varchar) ELSE DFL.[NAME] \r\n" +
			"\t\t\tEND ELSE SZL.[NAME]\r\n" +
			"\t\tEND ELSE CLL.[NAME]\r\n" +
			"\tEND) AS  HEATTR1NAME\t\r\n" +
			"\t,(CASE ISNULL(AIC.CLLID,0)\r\n" +
			"\t\tWHEN 0 THEN CASE ISNULL(AIC.SZLID,0)\r\n" +
			"\t\t\tWHEN 0 THEN CAST(NULL AS varchar) ELSE DFL.[NAME]\r\n" +
			"\t\tEND ELSE SZL.[NAME]\r\n" +
			"\tEND)  AS  HEATTR2NAME\t\r\n" +
			"\t,(CASE ISNULL(AIC.CLLID,0)\r\n" +
			"\t\tWHEN 0 THEN CAST(NULL AS varchar) ELSE CASE ISNULL(AIC.SZLID,0)\r\n" +
			"\t\tWHEN 0 THEN CAST(NULL AS varchar) ELSE CASE ISNULL(AIC.DFLID,0)\r\n" +
			"\t\tWHEN 0 THEN CAST(NULL AS varchar) ELSE DFL.[NAME]\r\n" +
			"\tEND\r\n" +
			"\tEND\r\n" +
			"\tEND) AS  HEATTR3NAME\t\r\n" +
			"\r\n" +
			"FROM \r\n" +
			"\tEliteUser.AIC AIC\r\n" +
			"\tINNER JOIN EliteUser.INI INI ON AIC.INIID = INI.ID\r\n" +
			"\tLEFT JOIN EliteUser.MEU MEU\r\n" +
			"\t\t\tON (CASE ISNULL(AIC.MEUREF, 0)\r\n" +
			"\t\t\t\t WHEN 0 THEN INI.MEUIDBASIC ELSE INI.MEUID2\r\n" +
			"\t\t\t\tEND) = MEU.ID\r\n" +
			"\tLEFT JOIN EliteUser.CLL CLL ON AIC.CLLID = CLL.ID\r\n" +
			"\tLEFT JOIN EliteUser.SZL SZL ON AIC.SZLID = SZL.ID\r\n" +
			"\tLEFT JOIN EliteUser.DFL DFL ON AIC.DFLID = DFL.ID\r\n" +
			"WHERE \r\n" +
			"\tNOT EXISTS (SELECT 1 FROM EliteUser.INI INI WHERE ABBREVIATION = AIC.ALTERNATECODE)\r\n" +
			"\tAND AIC.COMID  =@COMPANYID ";
        }

        #endregion
        
        protected override void SetColumnCaptions()
        {
            // Base captions are added first. The remaining columns of the query get no caption
            // here.
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEALTERCODETYPE", seCaptions.sAlterCodeType);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEMSNTNAME", seCaptions.sMsntName);
            Properties.Captions.Add("HEATTR1NAME", seCaptions.sAttr1Name);
            Properties.Captions.Add("HEATTR2NAME", seCaptions.sAttr2Name);
            Properties.Captions.Add("HEATTR3NAME", seCaptions.sAttr3Name);


        }
        #endregion
        
    }
}
