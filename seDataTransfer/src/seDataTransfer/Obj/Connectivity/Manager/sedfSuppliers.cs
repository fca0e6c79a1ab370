/*
 * Supplies the SQL that sedfSuppliersBase uses for the Manager system type. The query reads rows
 * of LOGS whose LOGSKIND is '02' and renames their columns to HE-prefixed aliases. The
 * sedfMigrationItem attribute tags the class with its system type and name.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfSuppliers")]
    public class sedfSuppliers : sedfSuppliersBase
    {
        protected override string GetStatement()
        {
            // Unlike the creditor and debtor queries, this one also returns EKPT as HESUPDiscount.
            // The LEFT JOIN on TAB98 is case-insensitive through NOCASE. It gives a null HEDOYCODE
            // when there is no match and repeats a row when several match.
            return @"SELECT
                L.ACCKEY AS HECODE,
                L.PERIGRAFH AS HENAME,
                L.NAFM AS HEAFM,
                L.THLEF1 AS HEPHONE1,
                L.THLEF2 AS HEPHONE2,
                L.FAX AS HEFAX,
                L.EMAIL AS HEEMAIL,
                L.ADDRESS1 AS HEADDRESS,
                L.POLIS1 AS HECITY,
                L.POLIS1 AS HEAREANAME,
                L.TK1 AS HEPOSTALCODE,
                TAB98.ID AS HEDOYCODE,
                L.EPAGELMA AS HEJOBCODE,
                L.POLHTHS AS HEDEALERCODE,
                L.PLHROMH AS HEPAYCODE,
                L.EKPT AS HESUPDiscount,
                L.YPOLOIPO AS HEYPOLOIPO,
                L.LIANIKH AS HETRACID,
                L.VATSTATUS AS HEVTSTID,
                L.KEPYOSTATUS AS HEKEPYOSTATUS,
                L.SYSXETISH AS HECNTCCODE,
                L.TRAPEZA AS HEBANK1,
                L.ARTRAPLOGAR AS HEACCOUNTNUMBER,
                L.COMMENT AS HECOMMENTS
            FROM LOGS L
            LEFT JOIN TAB98 ON L.DOY COLLATE NOCASE  = TAB98.F1 COLLATE NOCASE
            WHERE LOGSKIND COLLATE NOCASE = '02'";
        }
    }
}
