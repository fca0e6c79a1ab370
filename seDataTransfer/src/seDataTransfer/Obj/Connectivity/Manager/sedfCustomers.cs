/*
 * Supplies the customer extraction query. LOGS rows whose LOGSKIND equals '01', ignoring case, are
 * renamed to target columns, and the tax office text in DOY is resolved to a TAB98 ID.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfCustomers")]
    public class sedfCustomers : Entities.sedfCustomersBase
    {
        protected override String GetStatement()
        {
            // The LEFT JOIN keeps customers whose DOY matches no TAB98 F1 and leaves their
            // HEDOYCODE NULL. If several TAB98 rows share that F1, the customer repeats once per
            // match. POLIS1 fills both HECITY and HEAREANAME.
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
                L.POLHTHS AS HESALESMENCODE,
                L.PLHROMH AS HEPAYCODE,
                L.EKPT AS HECUSTOMERDISCOUNT,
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
            WHERE LOGSKIND COLLATE NOCASE = '01'";
        }
    }
}
