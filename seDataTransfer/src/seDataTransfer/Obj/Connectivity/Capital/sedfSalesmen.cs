/*
 * Builds the salesman query over SALESMEN and lists its text columns for normalization. The
 * statement is fixed text with no schema checks, so SALESMEN, CUSTFEAT1, NSALLEVEL and NSALGROUP
 * must all exist. Three left outer joins turn the area, level and group codes into names, and a
 * salesman without a match keeps its row with NULL names.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSalesmen")]
    public class sedfSalesmen : sedfSalesmenBase
    {
        protected override string GetStatement()
        {
            // HENAME falls back to the code through COALESCE. A row with SELLNAME NULL and
            // SELLCODE 'S01' gets HENAME 'S01', and with both NULL it is NULL. The area name is
            // read from CUSTFEAT1, the same table the customer query uses for HECategories01Name.
            // SELAREA, joined as the area code, and SELLAREA, output as HEINCHARGEFOR, are
            // separate columns. SELLKIND stands unqualified and resolves only while no joined
            // table has a column of that name.
            string Statement = @"SELECT   
                        SAL.SELLFILEID AS  HESALESMANID
                        , SAL.SELLMANAG  AS HEMANAGERID		
                        , SAL.SELLCODE  AS HECODE
                        , COALESCE(SAL.SELLNAME,SAL.SELLCODE) AS HENAME
                        , SAL.SELLCOMM AS HECOMMENT  
                        , SAL.SELLADDR AS HEADDRESS   
                        , SAL.SELAREA  AS HESELAREACODE
                        , CF.CTDESCR1  AS HESELAREANAME
                        , SAL.SELLZIP   AS HEPOSTALCODE
                        , SAL.SELLCITY  AS  HECITY
                        , SAL.SELLTEL  AS HEPHONE
                        , SAL.SELLFAX AS HEMOBILE
                        , SAL.SELLEMAIL AS HEEMAIL
                        , SELLKIND AS HELEVELCODE
                        , SLV.SLVDESCR AS HELEVELNAME
                        , SAL.SELLGROUP AS HEGROUPCODE
                        , SGR.SGPDESCR AS HEGROUPDESCR
                        , SAL.SELLAREA AS HEINCHARGEFOR
                        , SAL.SELGLCODE  AS HEACCPREFIX01
                        , SAL.SELLPERC AS HESELLPERC
                        , SAL.SELLPROM1 AS HECOMMISIONSALES1
                        , SAL.SELLPROM2 AS HECOMMISIONSALES2
                        , SAL.SELLPROM3 AS HECOMMISIONSALES3
                        , SAL.SELLPROM4 AS HECOMMISIONSALES4
                        , SAL.SELLPROM5 AS HECOMMISIONSALES5
                        , SAL.SELLPROM6 AS HECOMMISIONSALES6
                        , SAL.SELLPROM7 AS HECOMMISIONSALES7
                        , SAL.SELLPROM8 AS HECOMMISIONSALES8
                        , SAL.SELLPROM9 AS HECOMMISIONSALES9
                        , SAL.SELLPROM10 AS HECOMMISIONSALES10
                        , SAL.SELLPROM11 AS HECOMMISIONSALES11
                        , SAL.SELLPROM12 AS HECOMMISIONSALES12
                        , SAL.SELLPROM13 AS HECOMMISIONSALES13
                        , SAL.SELLPROM14 AS HECOMMISIONSALES14
                        , SAL.SELLPROM15 AS HECOMMISIONSALES15
                        , SAL.SELLPROM16 AS HECOMMISIONSALES16
                        , SAL.SELLPROM17 AS HECOMMISIONSALES17
                        , SAL.SELLPROM18 AS HECOMMISIONSALES18
                        , SAL.SELLPROM19 AS HECOMMISIONSALES19
                        , SAL.SELLPROM20 AS HECOMMISIONSALES20
                        , SAL.SELLPERCSALES AS HESELLPERCSALES
                FROM SALESMEN SAL
                LEFT OUTER JOIN CUSTFEAT1  CF ON SAL.SELAREA = CF.CFEATURE1
                LEFT OUTER JOIN NSALLEVEL  SLV ON SAL.SELLKIND  = SLV.SLVFILEID
                LEFT OUTER JOIN NSALGROUP SGR ON SAL.SELLGROUP = SGR.SGPFILEID";
            return Statement;
        }
        /// <summary>
        /// Calls the base first, then appends. Each entry is the upper-case alias of a text column
        /// in the query.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HECODE");
            Properties.NormalizeColumns.Add("HENAME");
            Properties.NormalizeColumns.Add("HECOMMENT");
            Properties.NormalizeColumns.Add("HEADDRESS");
            Properties.NormalizeColumns.Add("HESELAREACODE");
            Properties.NormalizeColumns.Add("HESELAREANAME");
            Properties.NormalizeColumns.Add("HEPOSTALCODE");
            Properties.NormalizeColumns.Add("HECITY");
            // HELEVELNAME and HEGROUPDESCR come from the joins and are NULL for salesmen without a
            // matching level or group row.
            Properties.NormalizeColumns.Add("HELEVELNAME");
            Properties.NormalizeColumns.Add("HEGROUPDESCR");
            Properties.NormalizeColumns.Add("HEINCHARGEFOR");
        }
    }
}
