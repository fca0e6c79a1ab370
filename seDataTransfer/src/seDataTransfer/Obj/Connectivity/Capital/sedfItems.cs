/*
 * Builds the item migration query for a source database whose item master is SMAST, and names
 * which of its output columns are to be normalized. GetStatement returns one SQL SELECT that reads
 * SMAST, joins VAT and several lookup tables, and renames every column to an HE-prefixed alias. It
 * also probes the schema with Db.ExistsInDB while the string is built. SetNormalizedColumns first
 * lets sedfItemsBase register its own columns, then adds text aliases from that query by name. The
 * two methods are linked only by those alias strings, so an alias renamed in the query must be
 * renamed in the list as well.
 */
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Capital
{
    /// <summary>
    /// The attribute takes a string, a sedfSystemType value of Capital and the class name written
    /// out as a string. That last argument is plain text, so renaming the class leaves it unchanged
    /// unless it is edited by hand.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Capital, "sedfItems")]
    public class sedfItems : sedfItemsBase
    {
        /// <summary>
        /// Returns the statement as an interpolated verbatim string, so the five Db.ExistsInDB
        /// probes run on every call and the text can differ between databases. The probes for
        /// SDEFSALESQTY, SPOINTSACTIVE and SPOINTSFACTOR fall back to 0, and those for SFARMAKO and
        /// SMONADA fall back to an empty literal, so each column keeps the kind of value the real
        /// one has. Any literal brace added to this SQL has to be doubled, or the C# interpolation
        /// will read it as a hole. Each LEFT joined lookup is expected to hold at most one row per
        /// key; a second matching row would repeat the item in the result.
        /// </summary>
        protected override string GetStatement()
        {
            // Reads one row per item. The INNER JOIN to VAT drops any item whose SVATCODE has no
            // VAT row, while the other lookups are LEFT joins and yield NULL names when unmatched.
            // Columns tested with Db.ExistsInDB are read only if present in SMAST; otherwise they
            // fall back to 0 or an empty string, so the column layout stays the same across
            // database versions. The BITAND columns split sflag into HEFLAG00..HEFLAG23, one 0 or
            // 1 per bit, so an sflag of 5 sets HEFLAG00 and HEFLAG02. HEAPOGRPRICE is opening
            // value divided by opening quantity, with 0 returned when the quantity is 0 to avoid
            // dividing by zero, so 100 over 4 gives 25. HECOLORLISTNAME is empty when colour 1 is
            // NULL or empty; otherwise it joins all 24 colours with commas. If any later colour is
            // NULL, the concatenation may become NULL, depending on the server's
            // null-concatenation setting.
            return $@"SELECT 
                    SMAST.SCODE AS HECODE
                    , SMAST.SNAME AS HENAME 
                    , SMAST.SSEASON AS HESEAZONID
                    , SMAST.SFILEID AS HEITEMID
                    , VAT.FPADATA AS HEFPAPERC 
                    , SMAST.SUNITOM AS HEMESUNIT
                    , SMAST.sUnitOM2 AS HEMESUNIT2
                     ,SMAST.SWHSALEPR AS HEWHOLESALESPRICE 
                     ,SMAST.SRETAILPR AS HERETAILPRICE 
                    , SMAST.SLASTPRCPR AS HEPURCHASEPRICE
                    , SMAST.SFACTCODE AS HEAUXILIARYCODE 
                    , SGLGROUP.SGLGRDESCR AS HESGLGROUPNAME 
                    , SMAST.SDEFDISC AS HEDISCOUNT 
                    , SMAST.SWHSMARKUP AS HEWHOLESALESMARKUP
                    , SMAST.SRETMARKUP AS HERETAILMARKUP
                    , SMAST.SUSRSTRS1 AS HEUSERDEFTEXT01
                    , SMAST.SUSRSTRS2 AS HEUSERDEFTEXT02
                    , SMAST.SUSRSTRS3 AS HEUSERDEFTEXT03
                    , SMAST.SUSRSTRS4 AS HEUSERDEFTEXT04
                    , SMAST.SUSRNUMS1 AS HEUSERDEFNUM01
                    , SMAST.SUSRNUMS2 AS HEUSERDEFNUM02 
                    , SMAST.SUSRNUMS3 AS HEUSERDEFNUM03
                    , SMAST.SUSRNUMS4 AS HEUSERDEFNUM04 
                    , SMAST.SUSRNUMS5 AS HEUSERDEFNUM05
                    , SMAST.SUSRNUMS6 AS HEUSERDEFNUM06
                    , SMAST.SWGHTFACT AS HEWEIGHTMASFACT 
                    , SMAST.SUSRDATES1 AS HEUSERDEFDATE01 
                    , SMAST.SUSRDATES2 AS HEUSERDEFDATE02 
                    , SMAST.SUSRDATES3 AS HEUSERDEFDATE03 
                    , SMAST.SMAXDISC AS HEMAXDISCOUNT 
                    , STORFEAT1.TSDESCR1 AS HECATEGORIES01NAME
                    , STORFEAT2.TSDESCR2 AS HECATEGORIES02NAME
                    , SMAST.SSAFETY AS HESAFETYSTOCK
                    , SMAST.SGLCODE1 AS HEPURCHASESACCPREFIX
                    , SMAST.SGLCODE2 AS HESALESACCPREFIX
                    , SMAST.SCCCODE1 AS HESCCCODE1
                    , SMAST.SCCCODE2 AS HESCCCODE2
                    , {(Db.ExistsInDB("SMAST", "SDEFSALESQTY") ? "SMAST.SDEFSALESQTY" : "0")} AS HEDEFSALESQTY 
                    , SMAST.SSUPPLIER AS HESUPPLIERNAME
                    , SMAST.SSOLVENCY AS HESSOLVENCY
                    , SMAST.SORIGIN AS  HEPROELEYSI
                    , SMAST.SRELCODE AS HERELCODE
                    , SMAST.SPLACE AS HETHESIRAFI
                    , SMAST.SEECCODE AS HEEOKCODE
                    , DASM.DASMDESCR  AS HEDASMDESCR
                    , DASM.DASMPERC AS HEDASMPERC
                    , DASM.DASMNEP AS HEDASMNEP
                    , SMAST.SETA AS HEEISFORA
                    , SMAST.SLEADTIME AS HELEADTIME
                    , SMAST.SREORDER AS HEREORDERQTY
                    , SMAST.SSUPLCODE AS HEITEMSUPPLIERCODE
                    , SMAST.SIMAGE AS HEIMAGEFILE
                    , SMAST.SPRICELIST AS HEPRICELISTCODE
                    , SMAST.SCOMMCLASS AS HECOMMCLASS
                    , SMAST.SFORCNCY AS HEFOREIGNCURENCY
                    , SMAST.SCHARGE AS HESCHARGE
                    , SMAST.SFCPURCHPR AS HEBYYFOREIGNCUR
                    , SMAST.SFCSALEPR AS HESELLFOREIGNCUR
                    , SMAST.SCOMMENTS AS HELINECOMMENTS
                    , SMAST.SVOLFACT AS HEVOLQTYFACT
                    , SMAST.SSTANDCOST AS HESTDCOSTPRICE
                    , SMAST.SEECUNIT AS HESECONDARYMMU
                    , SMAST.SEFKTAX AS HEEFKTAX
                    , SMAST.SALCODE AS HEALGLPRODACC
                    , SMAST.SSTD96 AS HECOSTSALESACC
                    , SMAST.SHVBPOS	 AS HESHVBPOS	
                    , SMAST.SHVALUE AS HESHVALUE
                    , SMAST.SSIZES AS HESIZEPOINTER
                    , SMAST.SDEPARTMENT AS HEFISCALDEPARTMENT
                    , {(Db.ExistsInDB("SMAST", "SPOINTSACTIVE") ? "SMAST.SPOINTSACTIVE" : "0")} AS HEISPOINTSACTIVE 
                    , {(Db.ExistsInDB("SMAST", "SPOINTSFACTOR") ? "SMAST.SPOINTSFACTOR" : "0")} AS HEPOINTSFACTOR 
                    , SMAST.SVATCODE AS HECODEFPA
                    , sFpaGroup AS HECODEGROUPFPA
                    , sFeature1 AS HESFEATURE1
                    , sFeature2 AS HESFEATURE2
                    , sImpclass AS HEIMPCLASSCODE
                    , STOCKTABLE1.StockTDe1  AS HEUserDefArray01Name
                    , STOCKTABLE2.StockTDe2  AS HEUserDefArray02Name
                    , STOCKTABLE3.StockTDe3  AS HEUserDefArray03Name
                    , sUnitsRel AS HEUNITSOMRELATION
                    , sColorDscr1  AS HECOLORDCR01
                    , sColorDscr2  AS HECOLORDCR02
                    , sColorDscr3  AS HECOLORDCR03
                    , sColorDscr4  AS HECOLORDCR04
                    , sColorDscr5  AS HECOLORDCR05
                    , sColorDscr6  AS HECOLORDCR06
                    , sColorDscr7  AS HECOLORDCR07
                    , sColorDscr8  AS HECOLORDCR08
                    , sColorDscr9  AS HECOLORDCR09
                    , sColorDscr10 AS HECOLORDCR10
                    , sColorDscr11 AS HECOLORDCR11
                    , sColorDscr12 AS HECOLORDCR12
                    , sColorDscr13 AS HECOLORDCR13
                    , sColorDscr14 AS HECOLORDCR14
                    , sColorDscr15 AS HECOLORDCR15
                    , sColorDscr16 AS HECOLORDCR16
                    , sColorDscr17 AS HECOLORDCR17
                    , sColorDscr18 AS HECOLORDCR18
                    , sColorDscr19 AS HECOLORDCR19
                    , sColorDscr20 AS HECOLORDCR20
                    , sColorDscr21 AS HECOLORDCR21
                    , sColorDscr22 AS HECOLORDCR22
                    , sColorDscr23 AS HECOLORDCR23
                    , sColorDscr24 AS HECOLORDCR24
                    , CASE COALESCE(sColorDscr1,'' ) WHEN  '' THEN '' 
                        ELSE sColorDscr1 +','+sColorDscr2 +','+sColorDscr3 +','+sColorDscr4 +','+sColorDscr5 +','+sColorDscr6 +','+sColorDscr7 +','+sColorDscr8 +','+sColorDscr9       +','+sColorDscr10 +','+sColorDscr11 +','+sColorDscr12 +','+sColorDscr13 +','+sColorDscr14 +','+sColorDscr15 +','+sColorDscr16 +','+sColorDscr17 +','+sColorDscr18 +','+sColorDscr19 +','+sColorDscr20 +','+sColorDscr21 +','+sColorDscr22 +','+sColorDscr23 +','+sColorDscr24 
                    END  AS HECOLORLISTNAME
                    , sTxtHndl1 AS HETEXTID
                    , sInc1 AS HERAISEPR01
                    , sInc2 AS HERAISEPR02
                    , sInc3 AS HERAISEPR03
                    , sInc4 AS HERAISEPR04
                    , sInc5 AS HERAISEPR05
                    , sInc6 AS HERAISEPR06
                    , sIncRTL AS HERAISERETAILPR
                    , sStart1 AS HEPRICERAISESTART01
                    , sStart2 AS HEPRICERAISESTART02
                    , sStart3 AS HEPRICERAISESTART03
                    , sStart4 AS HEPRICERAISESTART04
                    , sStart5 AS HEPRICERAISESTART05
                    , sStart6 AS HEPRICERAISESTART06
                    , sStep1 AS HEPRICERAISESTEP01
                    , sStep2 AS HEPRICERAISESTEP02
                    , sStep3 AS HEPRICERAISESTEP03
                    , sStep4 AS HEPRICERAISESTEP04
                    , sStep5 AS HEPRICERAISESTEP05
                    , sStep6 AS HEPRICERAISESTEP06
                    , {(Db.ExistsInDB("SMAST", "SFARMAKO") ? "SMAST.SFARMAKO" : "''")} AS HEFARMAKOCODE 
                    , {(Db.ExistsInDB("SMAST", "SMONADA") ? "SMAST.SMONADA" : "''")} AS HEFARMAKOUNITOM 
                    , CASE WHEN BITAND(sflag, power(2, 0)) > 0 THEN 1 ELSE 0 END HEFLAG00
                    , CASE WHEN BITAND(sflag, power(2, 1)) > 0 THEN 1 ELSE 0 END HEFLAG01
                    , CASE WHEN BITAND(sflag, power(2, 2)) > 0 THEN 1 ELSE 0 END HEFLAG02
                    , CASE WHEN BITAND(sflag, power(2, 3)) > 0 THEN 1 ELSE 0 END HEFLAG03
                    , CASE WHEN BITAND(sflag, power(2, 4)) > 0 THEN 1 ELSE 0 END HEFLAG04
                    , CASE WHEN BITAND(sflag, power(2, 5)) > 0 THEN 1 ELSE 0 END HEFLAG05
                    , CASE WHEN BITAND(sflag, power(2, 6)) > 0 THEN 1 ELSE 0 END HEFLAG06
                    , CASE WHEN BITAND(sflag, power(2, 7)) > 0 THEN 1 ELSE 0 END HEFLAG07
                    , CASE WHEN BITAND(sflag, power(2, 8)) > 0 THEN 1 ELSE 0 END HEFLAG08
                    , CASE WHEN BITAND(sflag, power(2, 9)) > 0 THEN 1 ELSE 0 END HEFLAG09
                    , CASE WHEN BITAND(sflag, power(2, 10)) > 0 THEN 1 ELSE 0 END HEFLAG10
                    , CASE WHEN BITAND(sflag, power(2, 11)) > 0 THEN 1 ELSE 0 END HEFLAG11
                    , CASE WHEN BITAND(sflag, power(2, 12)) > 0 THEN 1 ELSE 0 END HEFLAG12
                    , CASE WHEN BITAND(sflag, power(2, 13)) > 0 THEN 1 ELSE 0 END HEFLAG13
                    , CASE WHEN BITAND(sflag, power(2, 14)) > 0 THEN 1 ELSE 0 END HEFLAG14
                    , CASE WHEN BITAND(sflag, power(2, 15)) > 0 THEN 1 ELSE 0 END HEFLAG15
                    , CASE WHEN BITAND(sflag, power(2, 16)) > 0 THEN 1 ELSE 0 END HEFLAG16
                    , CASE WHEN BITAND(sflag, power(2, 17)) > 0 THEN 1 ELSE 0 END HEFLAG17
                    , CASE WHEN BITAND(sflag, power(2, 18)) > 0 THEN 1 ELSE 0 END HEFLAG18
                    , CASE WHEN BITAND(sflag, power(2, 19)) > 0 THEN 1 ELSE 0 END HEFLAG19
                    , CASE WHEN BITAND(sflag, power(2, 20)) > 0 THEN 1 ELSE 0 END HEFLAG20
                    , CASE WHEN BITAND(sflag, power(2, 21)) > 0 THEN 1 ELSE 0 END HEFLAG21
                    , CASE WHEN BITAND(sflag, power(2, 22)) > 0 THEN 1 ELSE 0 END HEFLAG22
                    , CASE WHEN BITAND(sflag, power(2, 23)) > 0 THEN 1 ELSE 0 END HEFLAG23
                    , CASE SMAST.SINOPENQNT WHEN 0 THEN 0 ELSE SMAST.SINOPENVAL/SMAST.SINOPENQNT END AS HEAPOGRPRICE
                    , SMAST.SINOPENVAL AS HETOTALAPOVAL
                      FROM SMAST 
                      INNER JOIN VAT ON SMAST.SVATCODE = VAT.FPACODE
                      LEFT OUTER JOIN SGLGROUP ON SMAST.SFPAGROUP = SGLGROUP.SGLPOS
                      LEFT OUTER JOIN STORFEAT1  ON SMAST.SFEATURE1 = STORFEAT1.SFEATURE1 
                      LEFT OUTER JOIN STORFEAT2  ON SMAST.SFEATURE2 = STORFEAT2.SFEATURE2
                      LEFT JOIN STOCKTAX DASM ON SMAST.SIMPCLASS = DASM.DASFILEIDNO 
                      LEFT JOIN STOCKTABLE1  ON SMAST.sUsrTbl1= STOCKTABLE1.StFileIdNo1
                      LEFT JOIN STOCKTABLE2  ON SMAST.sUsrTbl2= STOCKTABLE2.StFileIdNo2
                      LEFT JOIN STOCKTABLE3  ON SMAST.sUsrTbl3= STOCKTABLE3.StFileIdNo3";
        }

        /// <summary>
        /// Adds output aliases of GetStatement by their exact names, and nothing here checks them
        /// against the query, so a misspelt or removed alias would name a column the query no
        /// longer returns. Only columns read as names, codes or free text are listed; the prices,
        /// quantities, user numbers, dates and HEFLAG bits are left out.
        /// </summary>
        protected override void SetNormalizedColumns()
        {
            // The base columns are registered first; the lines below add the item-specific text
            // columns that get normalized.
            base.SetNormalizedColumns();

            // HECODE and HENAME come straight from SMAST.SCODE and SMAST.SNAME, so no join can
            // make them NULL, unlike the lookup names further down.
            Properties.NormalizeColumns.Add("HECODE");
            Properties.NormalizeColumns.Add("HENAME");
            // HEAUXILIARYCODE reads SMAST.SFACTCODE from the item row, so, like the code and name,
            // it depends on no lookup table.
            Properties.NormalizeColumns.Add("HEAUXILIARYCODE");
            // The four user text fields map to SUSRSTRS1 to SUSRSTRS4; the six user numbers and
            // three user dates read beside them in the query are not registered.
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT01");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT02");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT03");
            Properties.NormalizeColumns.Add("HEUSERDEFTEXT04");
            // Both category names come from the LEFT joins to STORFEAT1 and STORFEAT2, so they are
            // NULL for an item whose feature code has no lookup row. The three HEUserDefArray
            // names from the STOCKTABLE joins are not registered here.
            Properties.NormalizeColumns.Add("HECATEGORIES01NAME");
            Properties.NormalizeColumns.Add("HECATEGORIES02NAME");
            // HESUPPLIERNAME is the SMAST.SSUPPLIER value of the item row, not a name looked up
            // from another table.
            Properties.NormalizeColumns.Add("HESUPPLIERNAME");
            // HEPROELEYSI and HERELCODE map to SMAST.SORIGIN and SMAST.SRELCODE on the item row.
            Properties.NormalizeColumns.Add("HEPROELEYSI");
            Properties.NormalizeColumns.Add("HERELCODE");
            // HEDASMDESCR is read from STOCKTAX through the DASM alias, matched on SIMPCLASS. The
            // percentage and the other DASM column read beside it are left out.
            Properties.NormalizeColumns.Add("HEDASMDESCR");
            // HEITEMSUPPLIERCODE is SMAST.SSUPLCODE, a separate column from the supplier read into
            // HESUPPLIERNAME above.
            Properties.NormalizeColumns.Add("HEITEMSUPPLIERCODE");
            // Both units of measure are registered, with HEMESUNIT2 reading sUnitOM2; their
            // relation, HEUNITSOMRELATION, is not listed.
            Properties.NormalizeColumns.Add("HEMESUNIT");
            Properties.NormalizeColumns.Add("HEMESUNIT2");
            // HESGLGROUPNAME is matched on SFPAGROUP against SGLGROUP.SGLPOS through a LEFT join,
            // and it is NULL when no group row exists.
            Properties.NormalizeColumns.Add("HESGLGROUPNAME");


            // The colour columns are registered too, since colour names feed both the single
            // colour columns and the joined list.
            Properties.NormalizeColumns.Add("HECOLORLISTNAME");
            // HECOLORDCR01 to HECOLORDCR24 take sColorDscr1 to sColorDscr24 one to one, so this
            // run must stay in step with the query if colours are added or removed.
            // HECOLORLISTNAME, added just above, is assembled in the query from the raw sColorDscr
            // values, so registering the single colour columns does not change how that list was
            // built.
            Properties.NormalizeColumns.Add("HECOLORDCR01");
            Properties.NormalizeColumns.Add("HECOLORDCR02");
            Properties.NormalizeColumns.Add("HECOLORDCR03");
            Properties.NormalizeColumns.Add("HECOLORDCR04");
            Properties.NormalizeColumns.Add("HECOLORDCR05");
            Properties.NormalizeColumns.Add("HECOLORDCR06");
            Properties.NormalizeColumns.Add("HECOLORDCR07");
            Properties.NormalizeColumns.Add("HECOLORDCR08");
            Properties.NormalizeColumns.Add("HECOLORDCR09");
            Properties.NormalizeColumns.Add("HECOLORDCR10");
            Properties.NormalizeColumns.Add("HECOLORDCR11");
            Properties.NormalizeColumns.Add("HECOLORDCR12");
            Properties.NormalizeColumns.Add("HECOLORDCR13");
            Properties.NormalizeColumns.Add("HECOLORDCR14");
            Properties.NormalizeColumns.Add("HECOLORDCR15");
            Properties.NormalizeColumns.Add("HECOLORDCR16");
            Properties.NormalizeColumns.Add("HECOLORDCR17");
            Properties.NormalizeColumns.Add("HECOLORDCR18");
            Properties.NormalizeColumns.Add("HECOLORDCR19");
            Properties.NormalizeColumns.Add("HECOLORDCR20");
            Properties.NormalizeColumns.Add("HECOLORDCR21");
            Properties.NormalizeColumns.Add("HECOLORDCR22");
            Properties.NormalizeColumns.Add("HECOLORDCR23");
            // HECOLORDCR24 closes the set, and the query returns exactly 24 colour columns. A 25th
            // would need a new alias in the query, a new entry here and a new term in the joined
            // list.
            Properties.NormalizeColumns.Add("HECOLORDCR24");
        }
    }
}
