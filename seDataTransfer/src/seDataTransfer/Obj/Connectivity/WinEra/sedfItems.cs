/*
 * Defines the WinEra migration entity for the item master, reading 105 columns from PL_items.
 * These cover identity and descriptions, classification and five category code and name pairs,
 * HEAMSNTID and HEBMSNTID with their relation and calculation type, currency, prices and markups,
 * and five user-defined texts, numbers and dates. They also cover five user-defined code and name
 * arrays, dimensions, discounts, blocking, serial and lot tracking settings, costing and
 * additional charge values. It extends sedfItemsBase, keeps the inherited Init, and keys captions
 * by the exact column names the query selects.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using Poseidon.Libs.Client;
using Poseidon.Libs.Config;
using Poseidon.Libs.Db;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data.SqlClient;
using SQL = Reeb.SqlOM.Sql;
using System.Data.OleDb;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// As in each entity here, the third argument equals the class name, so renaming the class
    /// needs the same change in this string to keep the two matching.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfItems")]
    public class sedfItems : sedfItemsBase
    {
        /// <summary>
        /// The query has no WHERE or ORDER BY, so every row of PL_items is returned in whatever
        /// order the database produces.
        /// </summary>
        protected override string GetStatement()
        {
            // The order listed fixes the order of the result columns, 105 entries from HEMIGRKEY
            // first to HECOSTINGMETHOD last. Adding a column means adding it here and, if it needs
            // a label, adding a matching key in SetColumnCaptions.
            return (@"SELECT HEMIGRKEY
                                 ,HETYPE
                                 ,HEKIND
                                 ,HECODE
                                 ,HENAME
                                 ,HEDETAILEDDESCR
                                 ,HEFOREIGNDESCR
                                 ,HEAUXILIARYCODE
                                 ,HEFACTORYCODE
                                 ,HEVTCLID
                                 ,HEIACCID
                                 ,HECLASSIFICATION
                                 ,HECATEGORIES01CODE
                                 ,HECATEGORIES01NAME
                                 ,HECATEGORIES02CODE
                                 ,HECATEGORIES02NAME
                                 ,HECATEGORIES03CODE
                                 ,HECATEGORIES03NAME
                                 ,HECATEGORIES04CODE
                                 ,HECATEGORIES04NAME
                                 ,HECATEGORIES05CODE
                                 ,HECATEGORIES05NAME
                                 ,HEAMSNTID
                                 ,HEBMSNTID
                                 ,HEMSNTRELATION
                                 ,HEMSNTCALCTYPE
                                 ,HEFACTORRATIO
                                 ,HECURRID
                                 ,HEWHOLESALESPRICE
                                 ,HERETAILPRICE
                                 ,HEPURCHASEPRICE
                                 ,HEWHOLESALESMARKUP
                                 ,HERETAILMARKUP
                                 ,HEUSERDEFTEXT01
                                 ,HEUSERDEFTEXT02
                                 ,HEUSERDEFTEXT03
                                 ,HEUSERDEFTEXT04
                                 ,HEUSERDEFTEXT05
                                 ,HEUSERDEFNUM01
                                 ,HEUSERDEFNUM02
                                 ,HEUSERDEFNUM03
                                 ,HEUSERDEFNUM04
                                 ,HEUSERDEFNUM05
                                 ,HEUSERDEFDATE01
                                 ,HEUSERDEFDATE02
                                 ,HEUSERDEFDATE03
                                 ,HEUSERDEFDATE04
                                 ,HEUSERDEFDATE05
                                 ,HEUSERDEFARRAY01CODE
                                 ,HEUSERDEFARRAY01NAME
                                 ,HEUSERDEFARRAY02CODE
                                 ,HEUSERDEFARRAY02NAME
                                 ,HEUSERDEFARRAY03CODE
                                 ,HEUSERDEFARRAY03NAME
                                 ,HEUSERDEFARRAY04CODE
                                 ,HEUSERDEFARRAY04NAME
                                 ,HEUSERDEFARRAY05CODE
                                 ,HEUSERDEFARRAY05NAME
                                 ,HESAFETYSTOCK
                                 ,HECOMMENTS
                                 ,HELENGTH
                                 ,HEWIDTH
                                 ,HEHEIGHT
                                 ,HEWEIGHT
                                 ,HEVOLUME
                                 ,HEDISCOUNT
                                 ,HEMAXDISCOUNT
                                 ,HESALESACCPREFIX
                                 ,HEPURCHASESACCPREFIX
                                 ,HESALESPROPQUAN
                                 ,HEPURPROPQUAN
                                 ,HEREORDERSTOCK
                                 ,HEBLOCKSALES
                                 ,HEBLOCKPURCHASES
                                 ,HEBLOCKWAREHOUSES
                                 ,HEUSEINRETAIL
                                 ,HEDISPLAYORDER
                                 ,HESNTRACKING
                                 ,HESNCONSUMPTION
                                 ,HESNCONSUMPTIONORDER
                                 ,HELOTTRACKING
                                 ,HELOTCONSUMPTION
                                 ,HELOTCONSUMPTIONORDER
                                 ,HEPARTINSTOCKCONTROL
                                 ,HESTDCOST
                                 ,HESPLRID
                                 ,HEBRNDID
                                 ,HEACTIVE
                                 ,HESCALETYPE
                                 ,HESEASID
                                 ,HERTNCCODE
                                 ,HERTNCNAME
                                 ,HESALACCPREFIX
                                 ,HEPURACCPREFIX
                                 ,HETEXTID
                                 ,HETRFCCODE
                                 ,HETRFCNAME
                                 ,HELASTUPDDATE
                                 ,HEWARNMSG
                                 ,HECOMPOSITION
                                 ,HEADCGID
                                 ,HEADDCHRGVAL1
                                 ,HEADDCHRGVAL2
                                 ,HEADDCHRGVAL3
                                 ,HECOSTINGMETHOD
                       FROM PL_items");
        }

        protected override void SetColumnCaptions()
        {
            // The base captions are added first, then 44 more. Fewer than half of the 105 selected
            // columns are labelled by this override: HECODE, HENAME, the prices, markups and
            // dimensions, among others, get none here.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HEDETAILEDDESCR", seCaptions.sDetailedDescr);
            Properties.Captions.Add("HEVTCLID", seCaptions.sVatClassesID);
            // Category codes 01 to 05 are all captioned, but of the names only 03, 04 and 05 are.
            // HECATEGORIES01NAME and HECATEGORIES02NAME get no caption here.
            Properties.Captions.Add("HECATEGORIES01CODE", seCaptions.sCategories01Code);
            Properties.Captions.Add("HECATEGORIES02CODE", seCaptions.sCategories02Code);
            Properties.Captions.Add("HECATEGORIES03CODE", seCaptions.sCategories03Code);
            Properties.Captions.Add("HECATEGORIES03NAME", seCaptions.sCategories03name);
            Properties.Captions.Add("HECATEGORIES04CODE", seCaptions.sCategories04Code);
            Properties.Captions.Add("HECATEGORIES04NAME", seCaptions.sCategories04name);
            Properties.Captions.Add("HECATEGORIES05CODE", seCaptions.sCategories05Code);
            Properties.Captions.Add("HECATEGORIES05NAME", seCaptions.sCategories05name);
            // HEMSNTCALCTYPE and HEFACTORRATIO, selected right after this group, are not captioned
            // here.
            Properties.Captions.Add("HEAMSNTID", seCaptions.sAMsntId);
            Properties.Captions.Add("HEBMSNTID", seCaptions.sBMsntId);
            Properties.Captions.Add("HEMSNTRELATION", seCaptions.sMsntRelation);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            // Of the user-defined scalar fields only HEUSERDEFTEXT05, HEUSERDEFDATE04 and
            // HEUSERDEFDATE05 get captions here. Texts 01 to 04, all five numbers and dates 01 to
            // 03 do not.
            Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            // All five array codes are captioned, while of the array names only
            // HEUSERDEFARRAY05NAME is.
            Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
            // The two PROPQUAN columns are captioned, while the neighbouring HEREORDERSTOCK,
            // HEBLOCKSALES and HEBLOCKPURCHASES are not; of the three blocking columns only
            // HEBLOCKWAREHOUSES gets a caption.
            Properties.Captions.Add("HESALESPROPQUAN", seCaptions.sSalesPropQuan);
            Properties.Captions.Add("HEPURPROPQUAN", seCaptions.sPurPropQuan);
            Properties.Captions.Add("HEBLOCKWAREHOUSES", seCaptions.sBlockWarehouses);
            Properties.Captions.Add("HEUSEINRETAIL", seCaptions.sUseInRetail);
            // None of the serial and lot tracking and consumption columns selected after
            // HEDISPLAYORDER gets a caption here; the next captioned one is HEPARTINSTOCKCONTROL.
            Properties.Captions.Add("HEDISPLAYORDER", seCaptions.sDisplayOrder);
            Properties.Captions.Add("HEPARTINSTOCKCONTROL", seCaptions.sStockControl);
            // HESTDCOST, HESPLRID, HEACTIVE and HESCALETYPE, selected among these columns, have no
            // caption here.
            Properties.Captions.Add("HEBRNDID", seCaptions.sBrandsID);
            Properties.Captions.Add("HESEASID", seCaptions.sSeazonid);
            Properties.Captions.Add("HERTNCCODE", seCaptions.sReturnableCategCode);
            Properties.Captions.Add("HERTNCNAME", seCaptions.sReturnableCategName);
            // HESALACCPREFIX, HEPURACCPREFIX and HETEXTID sit between the returnable and tariff
            // columns in the query and are not captioned. The query also selects HESALESACCPREFIX
            // and HEPURCHASESACCPREFIX as separate columns, likewise uncaptioned.
            Properties.Captions.Add("HETRFCCODE", seCaptions.sTarriffClassCode);
            Properties.Captions.Add("HETRFCNAME", seCaptions.sTarriffClassName);
            Properties.Captions.Add("HELASTUPDDATE", seCaptions.sLastUpdate);
            Properties.Captions.Add("HEWARNMSG", seCaptions.sWarningMessage);
            Properties.Captions.Add("HECOMPOSITION", seCaptions.sComposition);
            // The additional charge code and its three values are captioned together, in the order
            // the query selects them.
            Properties.Captions.Add("HEADCGID", seCaptions.sAdditionalChargeCodeId);
            Properties.Captions.Add("HEADDCHRGVAL1", seCaptions.sExpencesValue1);
            Properties.Captions.Add("HEADDCHRGVAL2", seCaptions.sExpencesValue2);
            Properties.Captions.Add("HEADDCHRGVAL3", seCaptions.sExpencesValue3);
            // HECOSTINGMETHOD is the last column of both the query and this caption list.
            Properties.Captions.Add("HECOSTINGMETHOD", seCaptions.sCostingMethod);
        }
    }
}
