/*
 * Supplies the item extraction query. Every EIDH row is renamed to target columns and gains a VAT
 * percentage, a classification description and an account description, each looked up by ID.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfItems")]
    public class sedfItems : Entities.sedfItemsBase
    {
        protected override String GetStatement()
        {
            // Each LEFT OUTER JOIN keeps items with no matching lookup row and leaves that
            // description NULL. An ID that appears more than once in TAB1, TAB25 or TAB96 would
            // repeat the item row. PEKPT fills HERETDISCOUNT, HEDISCOUNT and HEPURDISCOUNT with
            // the same value. HEFPAPERC reads the same TAB1.F1 column that the VAT class query
            // maps.
            return @"SELECT
                  EIDH.EKEY AS HECODE,
                  EIDH.PERIGRAFH AS HENAME,
                  EIDH.SECOND AS HEAUXILIARYCODE,
                  EIDH.KODERG AS HEFACTORYCODE,
                  EIDH.KATVAT AS HECODEFPA,
                  TAB1.F1     AS HEFPAPERC,
                  EIDH.EIDKIND AS HEKIND,
                  EIDH.KATHGORIA AS HECLASSIFICATION,
                  TAB25.F1 AS HECLASSIFICATIONDESCR,
                  EIDH.SUPPLIER AS HESPLRID,
                  EIDH.TIMHXON AS HEWHOLESALESPRICE,
                  EIDH.TIMHLIAN AS HERETAILPRICE,
                  EIDH.MONMETR AS HEMESUNIT,
                  EIDH.EKATCODE AS HEIACCID,
                  TAB96.F1 AS HEIACCIDDESCR,
                  EIDH.LOGAGR AS HEPURACCPREFIX,
                  EIDH.LOGPOL AS HESALACCPREFIX,
                  EIDH.SECLEVEL AS HESAFETYSTOCK,
                  EIDH.ORDERLEVEL AS HEREORDERSTOCK,
                  EIDH.PEKPT AS HERETDISCOUNT,
                  EIDH.PEKPT AS HEDISCOUNT,
                  EIDH.PEKPT AS HEPURDISCOUNT,
                  EIDH.KERDXOND AS HEWHOLESALESMARKUP,
                  EIDH.KERDLIAN AS HERETAILMARKUP,
                  EIDH.WEIGHT AS HEWEIGHT,
                  EIDH.COMMENT AS HECOMMENTS
                FROM EIDH
                LEFT OUTER JOIN TAB1 ON EIDH.KATVAT  = TAB1.ID
                LEFT OUTER JOIN TAB25 ON EIDH.KATHGORIA = TAB25.ID
                LEFT OUTER JOIN TAB96 ON EIDH.EKATCODE = TAB96.ID";

        }
    }
}
