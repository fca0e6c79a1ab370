/*
 * Builds the SQL that lists every serial number of a company from SNU with the item it belongs to,
 * and captions the columns. Unlike the lot query, no fiscal-year or movement filter applies, so
 * every SNU row with the company's COMID is returned.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfSerialNumbers")]
    public class sedfSerialNumbers : sedfItemSerialNumsBase
    {
        protected override string GetStatement()
        {
            // Both ids are cast to VARCHAR(36), so HEMIGRKEY and HEITEMID come back as strings
            // rather than numbers. STARTDATE is reported as the receive date.
            return "SELECT " +
                          " CAST(SNU.ID AS VARCHAR(36)) AS HEMIGRKEY, " +
                          " SNU.ABBREVIATION  AS HECODE, " +
                          " EXPIRATIONDATE   AS HEEXPIRATIONDATE, " +
                          " STARTDATE  AS HERECEIVEDATE, " +
                          " CAST(INIID AS VARCHAR(36)) AS HEITEMID, " +
                          " INI.ABBREVIATION AS HEITEMCODE, " +
                          " INI.[NAME] AS HEITEMNAME, " +
                          " SNU.REMARKS  AS HECOMMENTS " +
                          "FROM EliteUser.SNU SNU " +
                          "INNER JOIN EliteUser.INI INI ON SNU.INIID = INI.ID " +
                          "WHERE SNU.COMID=@COMPANYID";
        }
        /// <summary>
        /// The base captions go in first, and each key added here must equal an alias produced by
        /// GetStatement.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HERECEIVEDATE", seCaptions.sReceivedate);
            Properties.Captions.Add("HEEXPIRATIONDATE", seCaptions.sExpirationdate);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);

        }
    }
}
