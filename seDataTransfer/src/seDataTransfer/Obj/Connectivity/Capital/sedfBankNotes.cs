/*
 * Builds the SQL that reads bank-note movements up to a cutoff date, with each movement's note
 * master data, note kind, movement state and optional counterpart, all renamed to HE-prefixed
 * aliases. Columns that may be absent from a given database are checked with Db.ExistsInDB while
 * the string is built. An absent column becomes an empty string literal under the same alias, so
 * the result columns stay the same on either schema. SetNormalizedColumns adds this query's text
 * columns to the list the base class starts.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfBankNotes")]
    public class sedfBankNotes : sedfBankNotesBase
    {
        protected override string GetStatement()
        {
            // Each call makes three Db.ExistsInDB checks before it returns. The INNER JOINs drop
            // any movement whose note, note kind or movement kind has no match. The LEFT JOIN on
            // GMASTB keeps movements with no matching counterpart; for example, a NETRNCPPOS value
            // missing from GFILEID still gives a row, with NULL in every HEGL column. The :dateTo
            // parameter must be bound before the statement runs. Sorting by NEMCODE keeps
            // movements of the same note code next to each other.
            return @"SELECT
							NETRN.NETRNDATE AS HEMOVEDATE,
							NETRN.NETRNEMPOS AS HEBNOTEID,
							NEMAST.NEMCODE AS HEBNOTECODE,
							NEMAST.NEMNUMBER AS HEBNOTENUMBER,
							NEMAST.NEMPUBLDATE AS HEBNOTEISSUEDATE,
							NEMAST.NEMGETDATE AS HEBNOTEGETDATE,
							NEMAST.NEMDATE AS HEBNOTEDUEDATE,
							NEMAST.NEMBANK AS HEBANKID,
							NEMAST.NEMACCOUNT AS HEBANCACCNO,
							NETRN.NETRNGETDOC AS HEMOVEDOCUMENT,
							NETRN.NETRNEXN AS HEMOVECURRCODE,
							NETRN.NETRNEXNAMA AS HEMOVEFCURRATE,
							NETRN.NETRNAMOUN1 AS HEMOVECURRVALUE,
							NETRN.NETRNAMOUNT AS HEMOVEVALUE,
							NETRN.NETRNCOMME AS HEMOVECOMMENT1,
							NETRN.NETRNCOMME1 AS HEMOVECOMMENT2,
							NETRN.NETRNOWTYPE AS HEMOVETRDRTYPE,
							NETRN.NETRNCPPOS AS HETRADERID,
							NETRN.NETRNTHRDNAME AS HEMOVETRDRNAME,
							NETRNTHRDADDR AS HEMOVETRDRADDR,
							NETRNTHRDTEL AS HEMOVETRDRTEL,
							NETRNTHRDVATNO AS HEMOVETRDRVATNO,
							NETRN.NETRNSTATUS AS HEMOVESTATUS,
							NETRN.NETRNSHOP AS HETRADERBRANCH,
							NEMKINDS.NEMKINDSID AS HEBNTCATEG,
							NEMKINDS.CASHTYPE AS HENEMKINDCASHTYPE,
							NEMKINDS.INTRATE AS HENEMKINDINTRATE,
							NEMKINDS.FREEDAYS AS HENEMKINDFREEDAYS,
							NETRKINDS.TRSTATE AS HEMOVESTATE,
							GMASTB.GCODE AS HEGLCODE,
							GMASTB.GNAME AS HEGLNAME,
							GMASTB.GMKEPYOEXCL AS HEGLKEPYOEXCL,
							GMASTB.GFORCRNCY AS HEGLFOREIGNCUR,
							GMASTB.GCOUNTRY AS HEGLCOUNTRY,
							GMASTB.GVATNO AS HEGLAFM,
							GMASTB.GADDRESS AS HEGLADDRESS,
							GMASTB.GZIPCODE AS HEGLPOSTALCODE,
							GMASTB.GAREA AS HEGLAREANAME,
							GMASTB.GTEL AS HEGLPHONE1,
							GMASTB.GTELEX AS HEGLPNONE2,
							GMASTB.GTAXOFFICE AS HEGLDOYNAME,
							" + (Db.ExistsInDB("GMASTB", "GDOYCODE") ? "GMASTB.GDOYCODE" : "''") + @" AS HEGLDOYCODE,
							GMASTB.GSPECIAL3 AS HEGLNOKEPYOOBL,
							GMASTB.GKIND HEGLKIND,
							NEMAST.NEMPBTYPE AS HEPUBLISHERTYPE,
							NEMAST.NEMPBPOS AS HEPUBLISHERID,
							NEMAST.NEMPBNAME AS HEPUBLISHERNAME,
							NEMAST.NEMPBADDR AS HEPUBLISHERADDR,
							NEMAST.NEMPBTEL AS HEPUBLISHERTEL,
							" + (Db.ExistsInDB("NEMAST", "NEMPBVATNO") ? "NEMAST.NEMPBVATNO" : "''") + @" AS HEPUBLISHERVATNO,
							NETRN.netrnGlDeb AS HEMOVEGLDEBIT,
							NETRN.netrnGlCred AS HEMOVEGLCREDIT,
							" + (Db.ExistsInDB("NEMAST", "NEMOWVATNO") ? "NEMAST.NEMOWVATNO" : "''") + @" AS HEBNOTEOWVATNO,
							NEMAST.nemcseller AS hesalesmanid,
							NEMAST.NEMSHOP AS HECOMPANYBRANCH,
							NEMAST.nemState AS HECURENTBNKSTATE,
							NEMAST.nemPayamt AS HEAMOUNTPAYEDBNK,
							NEMAST.nemPayDate AS HEDATEPAYEDBNK
						FROM NETRN
						INNER JOIN NEMAST
							ON NETRN.NETRNEMPOS = NEMAST.NEMFILEID
						INNER JOIN NEMKINDS
							ON NEMAST.NEMKIND = NEMKINDS.NEMKINDSID
						INNER JOIN NETRKINDS
							ON NETRN.NETRNKIND = NETRKINDS.NETRKINDSID
						LEFT JOIN GMASTB
							ON NETRN.NETRNCPPOS = GMASTB.GFILEID
						WHERE NETRNDATE <= :dateTo
						ORDER BY NEMAST.NEMCODE";
        }

        /// <summary>
        /// The base call runs first, so its columns stay in the list and these text aliases are
        /// added after them. Each name must match an alias in GetStatement exactly.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();

            Properties.NormalizeColumns.Add("HEBNOTECODE");
            Properties.NormalizeColumns.Add("HEBNOTENUMBER");
            Properties.NormalizeColumns.Add("HEMOVEDOCUMENT");
            Properties.NormalizeColumns.Add("HEGLCODE");
            Properties.NormalizeColumns.Add("HEGLNAME");
            Properties.NormalizeColumns.Add("HEGLADDRESS");
            Properties.NormalizeColumns.Add("HEGLAREANAME");
            Properties.NormalizeColumns.Add("HEGLPHONE1");
            Properties.NormalizeColumns.Add("HEGLDOYNAME");
            Properties.NormalizeColumns.Add("HEGLDOYCODE");
            Properties.NormalizeColumns.Add("HEPUBLISHERNAME");
            Properties.NormalizeColumns.Add("HEPUBLISHERADDR");
            Properties.NormalizeColumns.Add("HEPUBLISHERTEL");
        }
    }
}
