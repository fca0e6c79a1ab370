/*
 * Builds the supplier query over PMAST and lists the text columns to normalize, following the same
 * scheme as the customer query. Optional PMAST columns are tested with Db.ExistsInDB while the
 * string is concatenated, so the SQL text follows the schema while the aliases stay fixed. There
 * is no replacement statement when PMAST itself is missing. Left outer joins supply the category
 * and user-table names.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// The attribute registers this class for sedfSystemType.Capital under the key sedfSuppliers.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfSuppliers")]
    public class sedfSuppliers : sedfSuppliersBase
    {
        /// <summary>
        /// Optional columns fall back to '' for text, to 0 for numeric and flag fields such as
        /// HECOMMISION, HECOMMISIONFPA, HEISVATSPECIAL and HESUPTAXKIND, and to Cast(null as date)
        /// for HESTOPDATE. For example, without pTrustPercentage the fragment is ", 0 AS
        /// HECOMMISION", giving every supplier 0. HEDOYNAME falls back to the real column pComment,
        /// so on a PMAST without pDOY the same comment fills both HEDOYNAME and HELINECOMMENT.
        /// </summary>
        protected override string GetStatement()
        {
            // PADDRES12, PRELCODE, PSALESMAN and PCARRIER are passed through KF inside the SQL, so
            // their values are whatever that database function returns, and the query fails on a
            // database that lacks it. Several columns such as PIMAGE, PEDI and PSOLVENCY are
            // unqualified and resolve only while no joined table repeats their names. The joins
            // are left outer, so a supplier with unmatched feature codes or user-table ids keeps
            // its row with NULL names.
            string Statement = @"SELECT  
                  pFileId AS HESUPPLIERID
                , PMAST.pFCncycode AS HECURRCODE
                , PMAST.PayMode AS HEPAYCODE
                , PMAST.pCountry AS HECOUNTRYCODE
                , " + (Db.ExistsInDB("PMAST", "pNoFpaArticle") ? "PMAST.pNoFpaArticle" : "''") + @" AS HENOFPAARTICLE 
                , PMAST.PCODE AS HECODE
                , PMAST.PNAME AS HENAME 
                , PMAST.pMHaveVAT  AS HEVATSTATUS
                , PMAST.pVATNo  AS HEAFM
                , " + (Db.ExistsInDB("PMAST", "pDOYCode") ? "PMAST.pDOYCode" : "''") + @" AS HEDOYCODE 
                , " + (Db.ExistsInDB("PMAST", "pDOY") ? "PMAST.pDOY" : "PMAST.pComment") + @" AS HEDOYNAME 
                , PMAST.pZipCode1 AS HEPOSTALCODE
                , PMAST.pAddres11 AS HEADDRESS
                , PMAST.pArea1 AS HECITY 
                , PMAST.pDiscount  AS   HESUPDiscount
                , PMAST.pProfession AS HEPROFESSION
                , PMAST.pKEPYOExcl AS  HEKEPYOExcl
                , PMAST.pTel1 AS HEPHONE1
                , PMAST.pTel2 AS HEPHONE2
                , " + (Db.ExistsInDB("PMAST", "pMobile") ? "PMAST.pMobile" : "''") + @" AS HEMOBILEPHONE 
                , PMAST.pTelex AS HEPHONE4
                , PMAST.pEmail AS HEEMAIL
                , " + (Db.ExistsInDB("PMAST", "PWEBSITE") ? "PMAST.PWEBSITE" : "''") + @" AS HEWEBSITE 
                , SUPLFEAT1.PTDESCR1 AS HECATEGORIES01NAME 
                , SUPLFEAT2.PTDESCR2  AS HECATEGORIES02NAME 
                , PMAST.PUSRSTRS1 AS  HEUSERDEFTEXT01
                , PMAST.PUSRSTRS2 AS  HEUSERDEFTEXT02
                , PMAST.PUSRSTRS3 AS  HEUSERDEFTEXT03
                , PMAST.PUSRSTRS4 AS  HEUSERDEFTEXT04
                , PMAST.PUSRNUMS1 AS HEUSERDEFNUM01 
                , PMAST.PUSRNUMS2 AS HEUSERDEFNUM02 
                , PMAST.PUSRNUMS3 AS HEUSERDEFNUM03
                , PMAST.PUSRNUMS4 AS HEUSERDEFNUM04 
                , PMAST.PUSRNUMS5 AS HEUSERDEFNUM05 
                , PMAST.PUSRNUMS6 AS HEUSERDEFNUM06  
                , PMAST.PUSRDATES1 AS HEUSERDEFDATE01 
                , PMAST.PUSRDATES2 AS HEUSERDEFDATE02 
                , PMAST.PUSRDATES3 AS HEUSERDEFDATE03 
                , PMAST.DELIVMODE AS HEDELIVMODE
                , SUPPLTABLE1.SUPPLLDESC1 AS HEUSERDEFARRAY01NAME
                , SUPPLTABLE2.SUPPLLDESC2  AS HEUSERDEFARRAY02NAME
                , SUPPLTABLE3.SUPPLLDESC3  AS HEUSERDEFARRAY03NAME 
                , PMAST.pManager AS HEMANAGER 
                , PMAST.pGLCode AS HEGLCODE
                , PMAST.pComment  AS HELINECOMMENT
                , PMAST.paddres21 AS HEADDRESS2
                , PMAST.paddres22 AS HEAREANAME2
                , PMAST.pZipCode2 AS HEPOSTALCODE2
                , PMAST.pArea2 AS HECITY2
                , PMAST.pBank1  AS HEBANK1
                , PMAST.pBank2  AS HEBANK2
                , " + (Db.ExistsInDB("PMAST", "pVehicle") ? "PMAST.pVehicle" : "''") + @" AS HEVEHICLE 
                , " + (Db.ExistsInDB("PMAST", "pTrustPercentage") ? "PMAST.pTrustPercentage" : "0") + @" AS HECOMMISION 
                , " + (Db.ExistsInDB("PMAST", "pFpaCommision") ? "PMAST.pFpaCommision" : "0") + @" AS HECOMMISIONFPA 
                , " + (Db.ExistsInDB("PMAST", "pStopDate") ? "PMAST.pStopDate" : "Cast(null as date)") + @" AS HESTOPDATE 
                , " + (Db.ExistsInDB("PMAST", "pIsVatSpecial") ? "PMAST.pIsVatSpecial" : "0") + @" AS HEISVATSPECIAL 
                , PMAST.pRepCode AS  HEREPRCODE	
                , PMAST.pCredLim AS HECREDITLIMIT
                , PMAST.PKEPYOCATEGORY AS HEKEPYOCATEGORY	
                , PMAST. PTTHNDL1 AS HETEXTID 
                , KF(PMAST.PADDRES12) AS HEAREANAME
                , KF(PRELCODE ) AS HERELCODE
                , KF(PSALESMAN) AS HESUPSALESMANNAME
                , KF(PCARRIER ) AS HEPCARRIER
                , PIMAGE AS HEPFILEIMAGW
                , PEDI AS HEHASEDI
                , PEDICODE AS HEOUREDICODE
                , PEDICCODE AS HESUPPLIEREDICODE
                , PSENCREDIT AS HESUPPLIERCREDITSCENARIO
                , P2CODE AS HEAUXILIARYCODE
                , PSOLVENCY AS HECHECKTRANS
                , " + (Db.ExistsInDB("PMAST", "PTAXKIND") ? "PMAST.PTAXKIND" : "0") + @" AS HESUPTAXKIND 
                , PFEATCODE1 AS HEFEATCODE1
                , PFEATCODE2 AS HEFEATCODE2
                FROM pMast  
                LEFT OUTER JOIN SUPLFEAT1 ON PMAST.PFeatCode1=SUPLFEAT1.PFeature1  
                LEFT OUTER JOIN SUPLFEAT2 ON PMAST.PFeatCode2=SUPLFEAT2.PFeature2  
                LEFT OUTER JOIN SUPPLTABLE1  ON PMAST.pUsrTable1 = SUPPLTABLE1.SuFileIdNo1 
                LEFT OUTER JOIN SUPPLTABLE2  ON PMAST.pUsrTable2 = SUPPLTABLE2.SuFileIdNo2 
                LEFT OUTER JOIN SUPPLTABLE3  ON PMAST.pUsrTable3 = SUPPLTABLE3.SuFileIdNo3";
            // The statement ends at the last join with no WHERE clause, so every PMAST row is
            // read.
            return Statement;
        }
        /// <summary>
        /// Calls the base first, then appends. Renaming an alias in GetStatement needs the matching
        /// entry here changed too.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            base.SetNormalizedColumns();
            Properties.NormalizeColumns.Add("HECODE");
            Properties.NormalizeColumns.Add("HENAME");
            // HEDOYCODE and HEDOYNAME are listed whether they hold pDOYCode and pDOY or their
            // fallbacks.
            Properties.NormalizeColumns.Add("HEDOYCODE");
            Properties.NormalizeColumns.Add("HEDOYNAME");
            Properties.NormalizeColumns.Add("HEADDRESS");
            Properties.NormalizeColumns.Add("HECITY");
            Properties.NormalizeColumns.Add("HECATEGORIES01NAME");
            Properties.NormalizeColumns.Add("HECATEGORIES02NAME");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT01");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT02");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT03");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT04");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY01NAME");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY02NAME");
            Properties.NormalizeColumns.Add("HEUSERDEFARRAY03NAME");
            // No KF-derived column, such as HEAREANAME or HERELCODE, is in this list, nor are the
            // numeric, date or flag fields.
            Properties.NormalizeColumns.Add("HEMANAGER");
            Properties.NormalizeColumns.Add("HELINECOMMENT");
            Properties.NormalizeColumns.Add("HEADDRESS2");
            Properties.NormalizeColumns.Add("HEAREANAME2");
            Properties.NormalizeColumns.Add("HEPOSTALCODE2");
            Properties.NormalizeColumns.Add("HECITY2");
            Properties.NormalizeColumns.Add("HEBANK1");
            Properties.NormalizeColumns.Add("HEBANK2");
            Properties.NormalizeColumns.Add("HEVEHICLE");
            // As in the customer list, HEFEATCODE1 and HEFEATCODE2 are the raw join keys, listed
            // apart from the joined category names.
            Properties.NormalizeColumns.Add("HEFEATCODE1");
            Properties.NormalizeColumns.Add("HEFEATCODE2");
        }
    }
}
