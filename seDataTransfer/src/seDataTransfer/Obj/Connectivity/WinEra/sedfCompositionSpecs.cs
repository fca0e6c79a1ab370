/*
 * Supplies the WinEra source for set and kit specifications by extending sedfSetKitSpecs and
 * replacing only the query and the captions. Init is not overridden, so the entity name,
 * description and other settings come from that base. GetStatement reads every row of
 * PL_Set_Kit_Specifications. SetColumnCaptions adds captions for most of the selected columns
 * after the base's own entries.
 */
using Hercules.Obj.INF.DataObjects;
using Poseidon.Libs.Base.Attributes;
using Poseidon.Libs.Base.Enums;
using Poseidon.Libs.Db.Base;
using Poseidon.Libs.Db.Interfaces;
using Poseidon.Libs.Db.Models;
using Poseidon.Libs.Db.Services.Interfaces;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Atlantis;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers the class for the Hercules target and WinEra system type under a string equal to
    /// the class name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCompositionSpecs")]
    public class sedfCompositionSpecs : sedfSetKitSpecs
    {
        /// <summary>
        /// Overrides the base query with one that reads the whole table without filter or ordering,
        /// returning columns under their source names.
        /// </summary>
        override protected string GetStatement()
        {
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEITEMID
                                 ,HEAPPLIEDMSNT
                                 ,HEASSORTMENTTYPE
                                 ,HEQUANTITY
                                 ,HEMATERIALITEMID
                                 ,HEQTYREL
                                 ,HEMATERIALCMPSID
                                 ,HEINVENTORYATTRIBUTE1
                                 ,HEINVENTORYATTRIBUTE2
                                 ,HEINVENTORYATTRIBUTE3
                                 ,HEDECIMAL01
                                 ,HEDECIMAL02
                                 ,HEDECIMAL03
                                 ,HEVALDISTRFACTOR
                                 ,HEPRICE
                                 ,HEDISCPERC
                                 ,HEDISCOUNT
                                 ,HERETPRICE
                                 ,HERETDISCPERC
                                 ,HERETDISCOUNT
                                 ,HECSIAID
                           FROM PL_Set_Kit_Specifications";
        }

        /// <summary>
        /// Adds caption entries keyed by column name; HEQTYREL and HEVALDISTRFACTOR get no entry in
        /// this method.
        /// </summary>
        override protected void SetColumnCaptions()
        {
            // Runs first, so the base's caption entries exist before these keys are added.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEITEMID", seCaptions.sItemID);
            // HEAPPLIEDMSNT uses sMatCmpID, the same caption as HEMATERIALCMPSID, so both columns
            // show the same heading.
            Properties.Captions.Add("HEAPPLIEDMSNT", seCaptions.sMatCmpID);
            Properties.Captions.Add("HEASSORTMENTTYPE", seCaptions.sAssortmentType);
            Properties.Captions.Add("HEQUANTITY", seCaptions.sQuantity);
            Properties.Captions.Add("HEMATERIALITEMID", seCaptions.sMatItemID);
            Properties.Captions.Add("HEMATERIALCMPSID", seCaptions.sMatCmpID);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE1", seCaptions.sInvAttr1);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE2", seCaptions.sInvAttr2);
            Properties.Captions.Add("HEINVENTORYATTRIBUTE3", seCaptions.sInvAttr3);
            Properties.Captions.Add("HEDECIMAL01", seCaptions.sDecimal01);
            Properties.Captions.Add("HEDECIMAL02", seCaptions.sDecimal02);
            Properties.Captions.Add("HEDECIMAL03", seCaptions.sDecimal03);
            Properties.Captions.Add("HEPRICE", seCaptions.sPrice);
            Properties.Captions.Add("HEDISCPERC", seCaptions.sDiscperc);
            Properties.Captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            // The retail price and discount keys use separate retail captions from the plain price
            // and discount keys above.
            Properties.Captions.Add("HERETPRICE", seCaptions.sRetailprice);
            Properties.Captions.Add("HERETDISCPERC", seCaptions.sRetailDiscPerc);
            Properties.Captions.Add("HERETDISCOUNT", seCaptions.sRetailDiscVal);
            Properties.Captions.Add("HECSIAID", seCaptions.sCsiaID);
        }
    }
}
