/*
 * Migration item that reads supplier-branch rows from PL_SupplierBranches and adds captions for
 * all 31 selected columns. Init names the item and picks its description resource after the base
 * Init has run. It sets no ExecOrder or AutoSize, so those stay at the base values, unlike the
 * bank-account item. SetColumnCaptions adds to the captions the base method created, one entry per
 * selected column, in the same order as the SELECT list.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// The attribute arguments follow the same pattern as the other WinEra items: a source label,
    /// the WinEra system type and the class name as text.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSupplierBranches")]
    public class sedfSupplierBranches : sedfEntityBase<sedfMasterProperties>
    {
        protected override string GetStatement()
        {
            // The list mixes trader columns (HETRADERID, HETRADERNAME, HETIN) with the row's own
            // code and name. A column added here needs a matching caption key below, or it gets no
            // caption from this class.
            return
                "SELECT HEMIGRKEY\r\n                                 ,HETRADERID\r\n                                 ,HETRADERNAME\r\n                                 ,HETIN\r\n                                 ,HECODE\r\n                                 ,HENAME\r\n                                 ,HEVTSTID\r\n                                 ,HEVTEXID\r\n                                 ,HECNTRID\r\n                                 ,HEEMAIL\r\n                                 ,HEPHONETYPE1\r\n                                 ,HEPHONETYPE2\r\n                                 ,HEPHONETYPE3\r\n                                 ,HEPHONETYPE4\r\n                                 ,HEPHONETYPE5\r\n                                 ,HEPHONE1\r\n                                 ,HEPHONE2\r\n                                 ,HEPHONE3\r\n                                 ,HEPHONE4\r\n                                 ,HEPHONE5\r\n                                 ,HESTREET\r\n                                 ,HEPOSTALCODE\r\n                                 ,HEEXPVALUE1\r\n                                 ,HEEXPVALUE2\r\n                                 ,HEACTIVE\r\n                                 ,HECOMMENTS\r\n                                 ,HEOILREGNUMBER\r\n                                 ,HEOCCUPATION\r\n                                 ,HETFFCID\r\n                                 ,HECITY\r\n                                 ,HEAGNTID\r\n                          FROM PL_SupplierBranches";
        }


        public override void Init()
        {
            base.Init();
            Properties.Name = "SupplierBranches";
            // The description comes from the sArraysSpbr resource, used as written. The Name
            // string is the class name without its sedf prefix.
            Properties.Description = seResources.sArraysSpbr;
        }

        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            // Keys are the bare column names from the SELECT. A key with a typo would add a
            // caption for a column the query never returns.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HETRADERID", seCaptions.sTraderid);
            Properties.Captions.Add("HETRADERNAME", seCaptions.sTraderName);
            Properties.Captions.Add("HETIN", seCaptions.sTIN);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HENAME", seCaptions.sName);
            Properties.Captions.Add("HEVTSTID", seCaptions.sVatStatusID);
            Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            Properties.Captions.Add("HEEMAIL", seCaptions.sEmail);
            // Phone-type and phone columns are captioned as two runs of five, matching how they
            // are grouped in the SELECT.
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
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            Properties.Captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            Properties.Captions.Add("HEEXPVALUE1", seCaptions.sExpValue1);
            Properties.Captions.Add("HEEXPVALUE2", seCaptions.sExpValue2);
            Properties.Captions.Add("HEACTIVE", seCaptions.sActive);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            Properties.Captions.Add("HEOILREGNUMBER", seCaptions.sOilRegNumber);
            Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
            Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
            Properties.Captions.Add("HECITY", seCaptions.sCity);
            Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);

        }


    }
}
