/*
 * Builds the SQL that lists a company's lots with their item code and name, and captions the extra
 * columns. GetStatement keeps LOT rows by comparing expiry dates against FYE years in state 3 or
 * by finding LTR movements. SetColumnCaptions adds its captions after the base class's own.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfLotNumbers")]
    public class sedfLotNumbers : sedfLotNumbersBase
    {
        /// <summary>
        /// A lot is kept if it expires on or after the start of the last state-3 fiscal year, or
        /// if it has any LTR movement in a state-3 year.
        /// </summary>
        protected override string GetStatement()
        {
            // If the company has no FYE row in state 3, MAX(BEGINDATE) is NULL and the date
            // comparison is true for no lot, so only the EXISTS test can keep a lot. The EXISTS
            // subquery matches LTR rows by lot id alone, so the company restriction comes from the
            // outer LOT.COMID condition.
            return "SELECT " +
                          " LOT.ID AS HEMIGRKEY, " +
                          " LOT.ABBREVIATION  AS HECODE, " +
                          " EXPIRATIONDATE  AS HEEXPIRATIONDATE, " +
                          " IMPORTDATE  AS HERECEIVEDATE, " +
                          " LOT.INIID  AS HEITEMID, " +
                          " INI.ABBREVIATION AS HEITEMCODE, " +
                          " INI.[NAME] AS HEITEMNAME, " +
                          " LOT.REMARKS  AS HECOMMENTS, " +
                          " NOTFORSALE  AS HEBLOCKSALES " +
                          "FROM EliteUser.LOT LOT " +
                          "INNER JOIN EliteUser.INI INI ON LOT.INIID=INI.ID " +
                          "WHERE " +
                          "LOT.COMID=@COMPANYID AND " +
                          "((EXPIRATIONDATE >= (SELECT MAX(BEGINDATE) FROM  EliteUser.FYE FYE WHERE COMID=@COMPANYID AND FYE.STATE = 3 )) OR " +
                          "(EXISTS( " +
                          "SELECT LTR.LOTID " +
                          "FROM EliteUser.LTR LTR " +
                          "INNER JOIN EliteUser.FYE FYE ON LTR.FYEID = FYE.ID AND FYE.STATE = 3 " +
                          "WHERE LTR.LOTID = LOT.ID)))";
        }
        /// <summary>
        /// Base captions are added first, and each key here has to equal an alias from
        /// GetStatement.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();

            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HERECEIVEDATE", seCaptions.sReceivedate);
            Properties.Captions.Add("HEITEMCODE", seCaptions.sItemCode);
            Properties.Captions.Add("HEITEMNAME", seCaptions.sItemName);
            Properties.Captions.Add("HEBLOCKSALES", seCaptions.sBlockSales);

        }
    }
}
