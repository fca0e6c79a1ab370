/*
 * Configures the customer entity of the data transfer, setting its properties in three steps. Init
 * gives it a fixed name, a description from seResources, and its AutoSize and ExecOrder values.
 * InitEntityOptions sets the code-handling options, reading the customer code setup from the
 * heSystemParams service. SetColumnCaptions maps each source column key to a display caption. Each
 * method calls its base version before assigning its own values, so these assignments run after
 * the base ones. The caption map is filled in a local dictionary and handed to Properties in a
 * single assignment at the end.
 */
using System;
using System.Collections.Generic;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Hercules.Libs.Base;
using System.Data.SqlClient;
using System.Data.Common;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
namespace seDataTransfer.Obj.Connectivity.Entities {
    /// <summary>
    /// The generic argument sedfMasterProperties is the type the base is closed over. Name,
    /// ExecOrder, KeepSourceCode, Captions and the other settings below are all reached through
    /// Properties.
    /// </summary>
    public class sedfCustomersBase : sedfEntityBase<sedfMasterProperties> {
        /// <summary>
        /// base.Init runs first, so Name, Description, AutoSize and ExecOrder are assigned after
        /// anything the base sets for them.
        /// </summary>
        public override void Init() {
            base.Init();
            // Name is a fixed literal, while Description is read from seResources, so only
            // Description follows the resource text.
            Properties.Name = "Customers";
            Properties.Description = seResources.sCustomers;
            Properties.AutoSize = false;
            // ExecOrder is 30 for customers; the supplier entity sets 40, so the two entities
            // carry distinct values.
            Properties.ExecOrder = 30;
        }
        /// <summary>
        /// Runs after base.InitEntityOptions and sets KeepSourceCode, the CdstDomain and CdstField
        /// pair, and the EntityLogic name.
        /// </summary>
        public override void InitEntityOptions() {
            base.InitEntityOptions();
            // AppContext is cast explicitly to IpoObjectServices to reach GetService, and that
            // cast throws InvalidCastException if AppContext does not implement the interface.
            // When poSys.IsNull reports CustomersCodeSetupID as null the result is 1, otherwise 0.
            // The (short) cast is required because the conditional expression is typed int.
            Properties.KeepSourceCode = (short)(poSys.IsNull(((IpoObjectServices)AppContext).GetService<heSystemParams>().Customer.CustomersCodeSetupID) ? 1 : 0);
            // CdstDomain and CdstField are set as a pair of literals. The supplier entity uses
            // HESUPPLIERS and SplrCdstID in the same two places.
            Properties.CdstDomain = "HECUSTOMERS";
            Properties.CdstField = "CstmCdstID";
            Properties.EntityLogic = "CustomerParams";
            // This is the last assignment to KeepSourceCode in the method, so the property holds 1
            // when InitEntityOptions returns.
            Properties.KeepSourceCode = (short)1;
        }
        /// <summary>
        /// Builds the map from source column key to display caption and stores it on
        /// Properties.Captions.
        /// </summary>
        protected override void SetColumnCaptions() {
            base.SetColumnCaptions();
            base.SetColumnCaptions();
            // The dictionary uses the default string comparer, which is ordinal and
            // case-sensitive, so a lookup for HeCode would not find the HECODE entry.
            // Dictionary.Add throws ArgumentException for a key already present, so every key
            // below must be unique or the method fails when it runs.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // Fields
            captions.Add("HECUSTOMERID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HESALESMANID", seCaptions.sSalesmanid);
            captions.Add("HEPAYCODE", seCaptions.sPaycode);
            captions.Add("HETEXTID", seCaptions.sTextid);
            captions.Add("HEDELIVID", seCaptions.sDelivid);
            captions.Add("HEADDRESS", seCaptions.sAddress);
            captions.Add("HEAREANAME", seCaptions.sAreaname);
            captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            captions.Add("HECITY", seCaptions.sCity);
            captions.Add("HEPHONE1", seCaptions.sPhone1);
            captions.Add("HEPHONE2", seCaptions.sPhone2);
            captions.Add("HEMOBILEPHONE", seCaptions.sMobilephone);
            captions.Add("HEPHONE4", seCaptions.sPhone4);
            captions.Add("HEEMAIL", seCaptions.sEmail);
            captions.Add("HEVATSTATUS", seCaptions.sVatstatus);
            captions.Add("HEDOYCODE", seCaptions.sDoycode);
            captions.Add("HEDOYNAME", seCaptions.sDoyname);
            captions.Add("HEGLCODE", seCaptions.sGLCode);
            captions.Add("HECURRCODE", seCaptions.sCurrCode);
            captions.Add("HECOUNTRYCODE", seCaptions.sCountrycode);
            captions.Add("HENOFPAID", seCaptions.sNofpaid);
            captions.Add("HEPROFESSIONNAME", seCaptions.sProfessionname);
            captions.Add("HERELCODE", seCaptions.sRelcode);
            captions.Add("HEAFM", seCaptions.sAfm);
            captions.Add("HECUSTOMERDISCOUNT", seCaptions.sCustomerdiscount);
            captions.Add("HEKEPYOEXCL", seCaptions.sKepyoexcl);
            captions.Add("HEKEPYOCATEGORY", seCaptions.sKepyocategory);
            captions.Add("HEWEBSITE", seCaptions.sWebsite);
            captions.Add("HECATEGORIES01NAME", seCaptions.sCategories01name);
            captions.Add("HECATEGORIES02NAME", seCaptions.sCategories02name);
            captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
            captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
            captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
            captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
            captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
            captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            captions.Add("HEUSERDEFNUM06", seCaptions.sUserdefnum06);
            captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
            captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
            captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
            captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
            captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
            captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
            captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
            captions.Add("HEMANAGER", seCaptions.sManager);
            captions.Add("HEPRLSTRANGE", seCaptions.sPrlstrange);
            captions.Add("HEDELIVERYMAN", seCaptions.sDeliveryman);
            captions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            captions.Add("HEADRESS2", seCaptions.sAdress2);
            captions.Add("HEAREANAME2", seCaptions.sAreaname2);
            captions.Add("HEPOSTALCODE2", seCaptions.sPostalcode2);
            captions.Add("HECITY2", seCaptions.sCity2);
            captions.Add("HEBANK1", seCaptions.sBank1);
            captions.Add("HEBANK2", seCaptions.sBank2);
            captions.Add("HEVEHICLE", seCaptions.sVehicle);
            captions.Add("HECHECKTRANS", seCaptions.sChecktrans);
            captions.Add("HEPOINTSACTIVE", seCaptions.sPointsactive);
            captions.Add("HEPOINTSUSEWAY", seCaptions.sPointsuseway);
            captions.Add("HEPOINTSFACTOR", seCaptions.sPointsfactor);
            captions.Add("HEREPRCODE", seCaptions.sReprcode);
            captions.Add("HEAUXILIARYCODE", seCaptions.sAuxiliarycode);
            captions.Add("HECREDITLIMIT", seCaptions.sCreditlimit);
            captions.Add("HEPRICES1TO6", seCaptions.sPrices1to6);
            captions.Add("HEEFKNO", seCaptions.sEfkno);
            captions.Add("HEIMAGEFILE", seCaptions.sImagefile);
            captions.Add("HEHASEDI", seCaptions.sHasedi);
            captions.Add("HEOUREDICODE", seCaptions.sOuredicode);
            captions.Add("HECUSTOMEREDICODE", seCaptions.sCustomeredicode);
            captions.Add("HECUSTOMERCREDITSCENARIO", seCaptions.sCreditscenario);
            captions.Add("HECHOUSECATEG", seCaptions.sChousecateg);
            captions.Add("HECUSTTAXKIND", seCaptions.sTaxkind);
            captions.Add("HEEINVACTIVE", seCaptions.sEinvactive);
            captions.Add("HEEINVEMAIL", seCaptions.sEinvemail);
            captions.Add("HEEINVENCKEY", seCaptions.sEinvenckey);
            captions.Add("HESTOPDATE", seCaptions.sStopdate);
            captions.Add("HEPERIFEREIA", seCaptions.sPerifereia);
            captions.Add("HEDIMOS", seCaptions.sDimos);
            // string.Format inserts the number into the {0} placeholder of sCharCode; a
            // hypothetical template "Code {0}" would give "Code 1". A template with no placeholder
            // drops the number, and one that refers to {1} or higher throws FormatException.
            captions.Add("HEFEATCODE1", string.Format(seCaptions.sCharCode, 1));
            captions.Add("HEFEATCODE2", string.Format(seCaptions.sCharCode, 2));
            captions.Add("HEFAX", seCaptions.sFax);
            captions.Add("HEJOBCODE", seCaptions.sJobCode);
            captions.Add("HESALESMENCODE", seCaptions.sSalesmanCode);
            captions.Add("HEYPOLOIPO", seCaptions.sBalance);
            captions.Add("HETRACID", seCaptions.sTracID);
            captions.Add("HEVTSTID", seCaptions.sVtstID);
            captions.Add("HEKEPYOSTATUS", seCaptions.sKepyoStatus);
            captions.Add("HECNTCCODE", seCaptions.sCntcCode);
            captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
            captions.Add("HECOMMENTS", seCaptions.sComments);
            captions.Add("HECURRENCYID", seCaptions.sCurrencyID);
            captions.Add("HECUSTOMERBRANCHID", seCaptions.sCstmBranch);
            captions.Add("HETIN", seCaptions.sTIN);
            captions.Add("HEDISTINCTIVETITLE", seCaptions.sDistinctTitle);
            captions.Add("HESUPPLIERID", seCaptions.sSupplierid);
            captions.Add("HEPROFID", seCaptions.sProfID);
            captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            // 2.ToString() passes the text "2" where the feature-code lines pass the integer, and
            // string.Format renders both as the same digit. Adding 02 before 01 makes no
            // difference to lookups by key.
            captions.Add("HETREECATID02", string.Format(seCaptions.sTreeCat, 2.ToString()));
            captions.Add("HETREECATID01", string.Format(seCaptions.sTreeCat, 1.ToString()));
            captions.Add("HEACTIVE", seCaptions.sActive);
            captions.Add("HEOPENITEM", seCaptions.sOpenItem);
            captions.Add("HECUSTOMERBRANCHNAME", seCaptions.sCustomerbranchName);
            captions.Add("HECUSTOMERBRANCHCODE", seCaptions.sCustomerbranchCode);
            captions.Add("HECUSTOMERBRANCHACTIVE", seCaptions.sbranchActive);
            captions.Add("HECUSTOMERBRANCHACCPREFIX01", seCaptions.sbrAccPre01);
            // The five branch text captions share the sCstmBrUserDefText template and differ only
            // in the index, 1 to 5. The date, number and array groups below follow the same
            // pattern with their own templates, indexed 1 to 2, 1 to 4 and 1 to 4.
            captions.Add("HECUSTOMERBRANCHUSERDEFTEXT01", string.Format(seCaptions.sCstmBrUserDefText, 1.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFTEXT02", string.Format(seCaptions.sCstmBrUserDefText, 2.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFTEXT03", string.Format(seCaptions.sCstmBrUserDefText, 3.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFTEXT04", string.Format(seCaptions.sCstmBrUserDefText, 4.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFTEXT05", string.Format(seCaptions.sCstmBrUserDefText, 5.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFDATE01", string.Format(seCaptions.sCstmBrUserDefDate, 1.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFDATE02", string.Format(seCaptions.sCstmBrUserDefDate, 2.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFNUM01", string.Format(seCaptions.sCstmBrUserDefNum, 1.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFNUM02", string.Format(seCaptions.sCstmBrUserDefNum, 2.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFNUM03", string.Format(seCaptions.sCstmBrUserDefNum, 3.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFNUM04", string.Format(seCaptions.sCstmBrUserDefNum, 4.ToString()));
            captions.Add("HEPAYMODEID", seCaptions.sPaymodeID);
            captions.Add("HEPRICELISTID", seCaptions.sPricelistID);
            captions.Add("HECUSTOMERBRANCHUSERDEFARRAY01ID", string.Format(seCaptions.sCstmBrUserDefArray, 1.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFARRAY02ID", string.Format(seCaptions.sCstmBrUserDefArray, 2.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFARRAY03ID", string.Format(seCaptions.sCstmBrUserDefArray, 3.ToString()));
            captions.Add("HECUSTOMERBRANCHUSERDEFARRAY04ID", string.Format(seCaptions.sCstmBrUserDefArray, 4.ToString()));
            captions.Add("HECUSTOMERBRANCHPRIMARY", seCaptions.sCstmPrBranch);
            captions.Add("HESTREET", seCaptions.sStreet);
            captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            captions.Add("HECOUNTRYID", seCaptions.sCountryID);
            captions.Add("HECITIESID", seCaptions.sCitiesID);
            // Phone type captions 1 to 3 are built from the sPhoneType template, while HEPHONE3
            // next to them takes the fixed sPhone3 caption.
            captions.Add("HEPHONETYPE1", string.Format(seCaptions.sPhoneType, 1.ToString()));
            captions.Add("HEPHONETYPE2", string.Format(seCaptions.sPhoneType, 2.ToString()));
            captions.Add("HEPHONETYPE3", string.Format(seCaptions.sPhoneType, 3.ToString()));
            captions.Add("HEPHONE3", seCaptions.sPhone3);
            captions.Add("HEDISTRICTSID", seCaptions.sDistrictID);
            captions.Add("HEDOYID", seCaptions.sDoyID);
            captions.Add("HEVATSTATUSID", seCaptions.sVatStatusID);
            captions.Add("HEOILREGNUMBER", seCaptions.sOilRegNumber);
            captions.Add("HEDEHPAYMENTNUMBER", seCaptions.sDehPaymentNumber);
            // WARNMESSAGE is the only key in this map without the HE prefix.
            captions.Add("WARNMESSAGE", seCaptions.sWarningMessage);
			captions.Add("HEOTHEREXPENSES1", seCaptions.sOtherExpenses1);
			captions.Add("HEOTHEREXPENSES2", seCaptions.sOtherExpenses2);
			// The map is assigned only after every Add has succeeded, so this method never hands
			// Properties a partly filled dictionary. If any Add throws, this line is not reached
			// and Captions keeps its earlier value.
			Properties.Captions = captions;
        }
	}
}
