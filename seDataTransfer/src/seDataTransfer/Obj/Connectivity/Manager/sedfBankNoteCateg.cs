/*
 * Provides the source query that reads banknote categories for migration, joining each TAB51 row
 * to its TAB10 row and turning two numeric flags into fixed text labels.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfBankNoteCateg")]
    public class sedfBankNoteCateg : Entities.sedfBankNoteCategBase
    {
        protected override String GetStatement()
        {
            // The inner join drops TAB51 rows whose F4 matches no TAB10 ID under a
            // case-insensitive comparison. F2 or F3 values other than 1 and 0, including NULL,
            // match no WHEN branch and yield NULL.
            return @"SELECT
                B.ID AS HENEMKINDID,
                B.F1 AS HENAME,
                A.F1 AS HEPUBLISHERCATEGORY,
                CASE
                        WHEN B.F2 = 1 THEN 'Επιταγή'
                        WHEN B.F2 = 0 THEN 'Γραμμάτιο'
                        END  AS   HEBANKNOTETYPE,
                CASE
                        WHEN B.F3 = 1 THEN 'Εισπρακτέο'
                        WHEN B.F3 = 0 THEN 'Πληρωτέο'
                        END  AS   HETYPE
                FROM TAB51 B
                JOIN TAB10 A ON A.ID COLLATE NOCASE = B.F4 COLLATE NOCASE";
        }
    }
}
