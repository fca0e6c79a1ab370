/*
 * Builds a migration entity listing TME rows whose linked CUA row has COMID equal to @COMPANYID,
 * together with that CUA row's code, name and TRDID. Init names the entity, sets its description
 * and turns AutoSize off. SetColumnCaptions gives each query alias a caption.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfTransportMeans")]
    public class sedfTransportMeans : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Returns the SQL statement
        /// </summary>

        protected override string GetStatement()
        {
            // HECODE is the ID cast to text, so it matches HEMIGRKEY. HEUSAGE maps USAGE 0 and 1
            // to fixed text and is NULL for any other value. The WHERE on CUA.COMID drops TME rows
            // that have no CUA match.
            return "SELECT " +
                " TME.ID AS HEMIGRKEY, " +
                " CAST(TME.ID AS VARCHAR(35)) AS HECODE, " +
                " TME.[NAME]  AS HENAME, " +
                " TME.CUAID  AS HECSTMID, " +
                " CUA.ABBREVIATION AS HECSTMCODE, " +
                " CUA.[NAME] AS HECSTMNAME, " +
                " USAGE  AS HECUSTOMEROWNED, " +
                " (CASE USAGE " +
                "  WHEN 0 THEN 'ΕΤΑΙΡΙΑΣ' " +
                "  WHEN 1 THEN 'ΠΕΛΑΤΗ' " +
                "  END)  AS HEUSAGE, " +
                "  IDNUM  AS HEIDENTITY , " +
                "  DPCODE AS HEIFAISTOSTRANSTYPE, " +
                "  CUA.TRDID AS HETRADERID " +
                "FROM EliteUser.TME TME " +
                "LEFT JOIN EliteUser.CUA CUA ON TME.CUAID = CUA.ID " +
                "WHERE CUA.COMID=@COMPANYID";

        }
        public override void Init()
        {
            base.Init();
            Properties.Name = "TransportMeans";
            Properties.Description = seResources.sTransportMeans;
            // AutoSize is set to false after base.Init, so it replaces any value the base set.
            Properties.AutoSize = false;
        }

        /// <summary>
        /// Keys repeat the aliases from GetStatement in SELECT order, after the base captions.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HECSTMID", seCaptions.sCstmID);
            Properties.Captions.Add("HECSTMCODE", seCaptions.sCustomerCode);
            Properties.Captions.Add("HECSTMNAME", seCaptions.sCustomerName);
            Properties.Captions.Add("HECUSTOMEROWNED", seCaptions.sCustomerOwned);
            Properties.Captions.Add("HEUSAGE", seCaptions.sUsage);
            Properties.Captions.Add("HEIDENTITY", seCaptions.sIdentity);
            Properties.Captions.Add("HEIFAISTOSTRANSTYPE", seCaptions.sIfaistosTransType);
            Properties.Captions.Add("HETRADERID", seCaptions.sTraderid);
        }
	}
}
