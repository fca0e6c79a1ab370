/*
 * Defines the migration item that reads customer branch rows from the PL_CustomerBranches staging
 * table. Init runs the base setup first and then sets the item's name, description and AutoSize
 * flag. GetStatement returns the fixed SELECT. SetColumnCaptions lets the base class add its
 * captions and then adds one entry for each of the 31 selected columns, in SELECT order. A column
 * gets its caption here only if the SELECT list and the caption key spell its name the same way.
 */
using Poseidon.Libs.Base.Enums;
using Poseidon.Libs.Db.Services.Interfaces;
using Hercules.Obj.INF.DataObjects;
using Poseidon.Libs.Base.Attributes;
using seDataTransfer.Obj.Connectivity.Base;
using Poseidon.Libs.Db.Base;
using Poseidon.Libs.Db.Models;
using Poseidon.Libs.Db.Interfaces;
using seDataTransfer.Obj.Connectivity.Helpers;
using Reeb.SqlOM;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers the customer branch source for WinEra under the key "sedfCustomerBranches".
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCustomerBranches")]
    public class sedfCustomerBranches : sedfEntityBase<sedfMasterProperties>
    {
        /// <summary>
        /// Reads every row of PL_CustomerBranches without a filter. Each row carries HETRADERID and
        /// HETRADERNAME beside the branch's own HECODE and HENAME.
        /// </summary>
        override protected string GetStatement()
        {
            // Nothing is interpolated, so the text runs as written. Because there is no WHERE or
            // ORDER BY, every branch row is read, in no guaranteed order.
            return @"SELECT HEMIGRKEY
                                 ,HETRADERID
                                 ,HETRADERNAME
                                 ,HETIN
                                 ,HECODE
                                 ,HENAME
                                 ,HEVTSTID
                                 ,HEVTEXID
                                 ,HECNTRID
                                 ,HEEMAIL
                                 ,HEPHONETYPE1
                                 ,HEPHONETYPE2
                                 ,HEPHONETYPE3
                                 ,HEPHONETYPE4
                                 ,HEPHONETYPE5
                                 ,HEPHONE1
                                 ,HEPHONE2
                                 ,HEPHONE3
                                 ,HEPHONE4
                                 ,HEPHONE5
                                 ,HESTREET
                                 ,HEPOSTALCODE
                                 ,HEEXPVALUE1
                                 ,HEEXPVALUE2
                                 ,HEACTIVE
                                 ,HECOMMENTS
                                 ,HEOILREGNUMBER
                                 ,HEOCCUPATION
                                 ,HETFFCID
                                 ,HECITY
                                 ,HEAGNTID
                           FROM PL_CustomerBranches";
        }

        /// <summary>
        /// Base Init runs first so the values below override its defaults.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Name is a fixed literal, while Description is read from seResources. Unlike the bank
            // account source, this Init sets no ExecOrder, so this method leaves it as the base
            // Init set it.
            Properties.Name = "CustomerBranches";
            Properties.Description = seResources.sCustomerBranches;
            // AutoSize is switched off explicitly here, while the bank account source sets it to
            // true.
            Properties.AutoSize = false;
        }
        /// <summary>
        /// One caption for each selected column. The PHONETYPEn and PHONEn keys go in pairs
        /// numbered 1 to 5; a sixth pair would need its own column in the SELECT and its own entry
        /// here.
        /// </summary>
        override protected void SetColumnCaptions()
        {
            // The 31 entries below follow the SELECT order one for one, so adding a new column at
            // the same position in both lists makes a missing caption easy to spot.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            // The trader columns get sTraderid and sTraderName, while the branch's own code and
            // name use the generic sCode and sName.
            Properties.Captions.Add("HETRADERID", seCaptions.sTraderid);
            Properties.Captions.Add("HETRADERNAME", seCaptions.sTraderName);
            Properties.Captions.Add("HETIN", seCaptions.sTIN);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            // The VAT status and VAT exemption id columns are captioned with sVtstID and
            // sVatExemptionsID.
            Properties.Captions.Add("HEVTSTID", seCaptions.sVtstID);
            Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
            Properties.Captions.Add("HEPHONETYPE1", seCaptions.sPhoneType1);
            Properties.Captions.Add("HEPHONETYPE2", seCaptions.sPhoneType2);
            Properties.Captions.Add("HEPHONETYPE3", seCaptions.sPhoneType3);
            Properties.Captions.Add("HEPHONETYPE4", seCaptions.sPhoneType4);
            Properties.Captions.Add("HEPHONETYPE5", seCaptions.sPhoneType5);
            Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
            Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
            Properties.Captions.Add("HEPHONE3", seCaptions.sPhone3);
            Properties.Captions.Add("HEPHONE4", seCaptions.sPhone4);
            Properties.Captions.Add("HEPHONE5", seCaptions.sPhone5);
            // Street and postal code are captioned together here, while HECITY sits near the end
            // of both lists rather than beside the address fields.
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            // The two expense value columns use the matching resources sExpValue1 and sExpValue2.
            Properties.Captions.Add("HEEXPVALUE1", seCaptions.sExpValue1);
            Properties.Captions.Add("HEEXPVALUE2", seCaptions.sExpValue2);
            Properties.Captions.Add("HEACTIVE", seCaptions.sActive);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            // HEOILREGNUMBER uses sOilRegNumber and HEOCCUPATION uses sOccupation.
            Properties.Captions.Add("HEOILREGNUMBER", seCaptions.sOilRegNumber);
            Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
            // HETFFCID and HEAGNTID take sTffcId and sAgntID, the same resources the customer
            // source uses for these two columns.
            Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
            Properties.Captions.Add("HECITY", seCaptions.sCity);
            Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
        }


    }
}
