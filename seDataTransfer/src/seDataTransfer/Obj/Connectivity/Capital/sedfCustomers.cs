/*
 * Builds the customer query over CMAST and lists which of its output columns get normalized. The
 * SQL is assembled by concatenation: for each optional CMAST column, Db.ExistsInDB is asked at
 * build time and either the column or a literal is spliced in. The statement text therefore varies
 * between databases while the set of aliases stays fixed. Lookup names for categories and user
 * tables come from left outer joins. Unlike the contacts and agents queries, nothing replaces the
 * statement when CMAST itself is missing.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// The attribute pairs this class with sedfSystemType.Capital under the key sedfCustomers, the
    /// same pattern the contacts, salesmen, supplier and supplier-item classes use.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfCustomers")]
    public class sedfCustomers : sedfCustomersBase
    {
        /// <summary>
        /// Each optional column falls back to a literal of its kind: '' for text such as
        /// HEMOBILEPHONE or HEWEBSITE, 0 for numbers and flags such as HEPOINTSACTIVE or
        /// HEEINVACTIVE, and Cast(null as date) for HESTOPDATE. For example, on a CMAST without
        /// cNoFpaArticle the fragment reads ", '' AS HENOFPAID", giving every customer an empty
        /// string there. HEDOYNAME is the one case that falls back to a real column: without cDOY
        /// it reads CMAST.cComment, so the comment text then fills HEDOYNAME as well as
        /// HELINECOMMENT.
        /// </summary>
        protected override string GetStatement()
        {
            // The five joins are all LEFT OUTER, so a customer whose feature code or user-table id
            // has no match still yields a row, with NULL in HECategories01Name, HECategories02Name
            // or the HEUserDefArray names. Several columns, such as cManager, cPrlstRange,
            // CCREDLIMIT and the EDI fields, are written without the CMAST prefix. They resolve
            // only while no joined table has a column of the same name; adding one would make the
            // reference ambiguous.
            string Statement = @"SELECT 
                        CMAST.cCountry AS HECOUNTRYCODE
                        , " + (Db.ExistsInDB("CMAST", "cNoFpaArticle") ? "CMAST.cNoFpaArticle" : "''") + @" AS HENOFPAID 
                        , CMAST.cTxtHndl1 AS HETEXTID 
                        , CMAST.cFrgnCurr AS HECURRCODE
                        , CMAST.cSalesman AS HEsalesmanid
                        , CMAST.PayMode AS HEPAYCODE	
                        , CMAST.DELIVMODE AS HEDELIVID
                        , CMAST.cProfession AS HEProfessionName 
                        , CMAST.cfileid  AS HECUSTOMERID
                        , CMAST.cCode AS HECode 
                        , CMAST.cName AS HENAME 
                        , CMAST.cRelCode AS HERELCODE
                        , CMAST.cMHaveVAT AS HEVATSTATUS
                        , CMAST.cVATNo  AS HEAFM
                        , " + (Db.ExistsInDB("CMAST", "cDOYCode") ? "CMAST.cDOYCode" : "''") + @" AS HEDOYCODE 
                        , " + (Db.ExistsInDB("CMAST", "cDOY") ? "CMAST.cDOY" : "CMAST.cComment") + @" AS HEDOYNAME 
                        , CMAST.cZipCode1 AS HEPostalCode 
                        , CMAST.cAddress11 AS HEADDRESS
                        , CMAST.cAddress12 AS HEAREANAME
                        , CMAST.cArea1 AS   HECITY 
                        , CMAST.cDiscPcnt AS HECUSTOMERDISCOUNT
                        , CMAST.cKEPYOExcl AS HEKEPYOExcl
                        , CMAST.cKepyoCategory AS HEKepyoCategory
                        , CMAST.cPhone1 AS HEPHONE1
                        , CMAST.cPhone2 AS HEPHONE2
                        , " + (Db.ExistsInDB("CMAST", "cMobile") ? "CMAST.cMobile" : "''") + @" AS HEMOBILEPHONE 
                        , CMAST.cTelex AS HEPHONE4
                        , CMAST.cEmail AS HEEMAIL
                        , " + (Db.ExistsInDB("CMAST", "cWebsite") ? "CMAST.cWebsite" : "''") + @" AS HEWEBSITE 
                        , CUSTFEAT1.ctDescr1  AS HECategories01Name
                        , CUSTFEAT2.ctDescr2 AS HECategories02Name 
                        , CMAST.cUsrStrs1  AS  HEUserDefText01 
                        , CMAST.cUsrStrs2 AS  HEUserDefText02 
                        , CMAST.cUsrStrs3 AS  HEUserDefText03 
                        , CMAST.cUsrStrs4 AS  HEUserDefText04 
                        , CMAST.cUsrNums1 AS HEUserDefNum01 
                        , CMAST.cUsrNums2 AS HEUserDefNum02 
                        , CMAST.cUsrNums3 AS HEUserDefNum03 
                        , CMAST.cUsrNums4 AS HEUserDefNum04 
                        , CMAST.cUsrNums5 AS HEUserDefNum05 
                        , CMAST.cUsrNums6 AS HEUserDefNum06 
                        , CMAST.cUsrDates1 AS HEUserDefDate01 
                        , CMAST.cUsrDates2 AS HEUserDefDate02 
                        , CMAST.cUsrDates3 AS HEUserDefDate03 
                        , CUSTTABLE1.CustDesc1 AS HEUserDefArray01Name
                        , CUSTTABLE2.CustDesc2 AS HEUserDefArray02Name
                        , CUSTTABLE3.CustDesc3 AS HEUserDefArray03Name
                        , CUSTTABLE3.CustDesc3 AS HEUserDefArray04Name
                        , cManager AS HEMANAGER
                        , CMAST.cGlCode AS HEGLCODE
                        , cPrlstRange AS HEPRLSTRANGE
                        , CMAST.cDelivMan as HEDELIVERYMAN
                        , CMAST.cComment AS HELINECOMMENT
                        , CMAST.cAddress21 AS HEADRESS2
                        , CMAST.cAddress22 AS HEAREANAME2
                        , CMAST.cZipCode2 AS HEPOSTALCODE2
                        , CMAST.cArea2  AS HECITY2
                        , CMAST.cBank1 AS HEBANK1
                        , CMAST.cBank2 AS HEBANK2
                        , " + (Db.ExistsInDB("CMAST", "cVehicle") ? "CMAST.cVehicle" : "''") + @" AS HEVEHICLE 
                        , CMAST.cSolvency AS HECHECKTRANS
                        , " + (Db.ExistsInDB("CMAST", "cPointsActive") ? "CMAST.cPointsActive" : "0") + @" AS HEPOINTSACTIVE 
                        , " + (Db.ExistsInDB("CMAST", "cPointsUseWay") ? "CMAST.cPointsUseWay" : "0") + @" AS HEPointsUseWay 
                        , " + (Db.ExistsInDB("CMAST", "cPointsFactor") ? "CMAST.cPointsFactor" : "0") + @" AS HEPointsFactor
                        , CMAST.CREPCODE AS HEREPRCODE
                        , CMAST.C2CODE AS HEAUXILIARYCODE
                        , CCREDLIMIT AS HECREDITLIMIT
                        , CSPPRICE AS HEPRICES1TO6
                        , CMEFKIN AS HEEFKNO
                        , CIMAGE AS HEIMAGEFILE
                        , CEDI AS HEHASEDI
                        , CEDICODE AS HEOUREDICODE
                        , CEDIPCODE AS HECUSTOMEREDICODE
                        , CSENCREDIT AS HECUSTOMERCREDITSCENARIO
                        , CHOUSECATEG AS HECHOUSECATEG
                        , CTAXKIND AS HECUSTTAXKIND
                        , " + (Db.ExistsInDB("CMAST", "CEINVACTIVE") ? "CMAST.CEINVACTIVE" : "0") + @" AS HEEINVACTIVE
                        , " + (Db.ExistsInDB("CMAST", "CEINVEMAIL") ? "CMAST.CEINVEMAIL" : "''") + @" AS HEEINVEMAIL
                        , " + (Db.ExistsInDB("CMAST", "CEINVENCKEY") ? "CMAST.CEINVENCKEY" : "''") + @" AS HEEINVENCKEY
                        , " + (Db.ExistsInDB("CMAST", "CSTOPDATE") ? "CMAST.CSTOPDATE" : "Cast(null as date)") + @" AS HESTOPDATE
                        , " + (Db.ExistsInDB("CMAST", "CPERIFEREIA") ? "CMAST.CPERIFEREIA" : "''") + @" AS HEPERIFEREIA
                        , " + (Db.ExistsInDB("CMAST", "CDIMOS") ? "CMAST.CDIMOS" : "''") + @" AS HEDIMOS
                        , CFEATCODE1 AS HEFEATCODE1
                        , CFEATCODE2 AS HEFEATCODE2
						, CMAST.cOthExp1 AS HEOTHEREXPENSES1
						, CMAST.cOthExp2 AS HEOTHEREXPENSES2
                        FROM CMAST
                        LEFT OUTER JOIN CUSTFEAT1 ON CMAST.CFEATCODE1=CUSTFEAT1.CFEATURE1 
                        LEFT OUTER JOIN CUSTFEAT2 ON CMAST.CFEATCODE2=CUSTFEAT2.CFEATURE2 
                        LEFT OUTER JOIN CUSTTABLE1 ON CMAST.CUSRTABLE1=CUSTTABLE1.CUFILEIDNO1
                        LEFT OUTER JOIN CUSTTABLE2 ON CMAST.CUSRTABLE2=CUSTTABLE2.CUFILEIDNO2
                        LEFT OUTER JOIN CUSTTABLE3 ON CMAST.CUSRTABLE3=CUSTTABLE3.CUFILEIDNO3";
            // The text has no WHERE clause, so every CMAST row is read. A join table holding a key
            // more than once would repeat that customer.
            return Statement;
        }
        /// <summary>
        /// Calls the base first and then appends, so the base entries stay in
        /// Properties.NormalizeColumns and these follow them.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            // Each entry is the upper-case spelling of a SELECT alias, e.g. HEProfessionName
            // becomes HEPROFESSIONNAME, so renaming an alias in GetStatement means renaming its
            // entry here too.
            Properties.NormalizeColumns.Add("HEPROFESSIONNAME");
            Properties.NormalizeColumns.Add("HECODE");
            Properties.NormalizeColumns.Add("HENAME");
            Properties.NormalizeColumns.Add("HERELCODE");
            Properties.NormalizeColumns.Add("HEDOYCODE");
            Properties.NormalizeColumns.Add("HEDOYNAME");
            Properties.NormalizeColumns.Add("HEADDRESS");
            Properties.NormalizeColumns.Add("HEAREANAME");
            Properties.NormalizeColumns.Add("HECITY");
            Properties.NormalizeColumns.Add("HECATEGORIES01NAME");
            Properties.NormalizeColumns.Add("HECATEGORIES02NAME");
            // None of the numeric user fields, dates, discounts or flags such as HEUserDefNum01,
            // HESTOPDATE or HECUSTOMERDISCOUNT are listed.
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT01");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT02");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT03");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT04");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY01NAME");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY02NAME");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY03NAME");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY04NAME");
            Properties.NormalizeColumns.Add("HEMANAGER");
            Properties.NormalizeColumns.Add("HELINECOMMENT");
            Properties.NormalizeColumns.Add("HEADRESS2");
            Properties.NormalizeColumns.Add("HEAREANAME2");
            Properties.NormalizeColumns.Add("HECITY2");
            Properties.NormalizeColumns.Add("HEBANK1");
            Properties.NormalizeColumns.Add("HEBANK2");
            Properties.NormalizeColumns.Add("HEVEHICLE");
            Properties.NormalizeColumns.Add("HEREPRCODE");
            Properties.NormalizeColumns.Add("HEAUXILIARYCODE");
            // HEPERIFEREIA and HEDIMOS are listed even though, on databases lacking CPERIFEREIA or
            // CDIMOS, they hold the constant ''.
            Properties.NormalizeColumns.Add("HEPERIFEREIA");
            Properties.NormalizeColumns.Add("HEDIMOS");
            // HEFEATCODE1 and HEFEATCODE2 carry the raw feature codes used as join keys, listed
            // separately from the joined category names above.
            Properties.NormalizeColumns.Add("HEFEATCODE1");
            Properties.NormalizeColumns.Add("HEFEATCODE2");
        }
    }
}
