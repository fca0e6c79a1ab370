/*
 * Configures the supplier entity in the same three steps as the customer entity. Init sets a fixed
 * name, a description from seResources, AutoSize off and ExecOrder 40. InitEntityOptions sets the
 * code-handling options after reading the supplier code setup from the heSystemParams service.
 * SetColumnCaptions builds the column-key-to-caption map. Each override calls its base version
 * before assigning its own values. The caption dictionary is built locally and assigned to
 * Properties once, after all keys are in place.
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
    /// Shares the sedfEntityBase&lt;sedfMasterProperties&gt; base with the customer and
    /// supplier-item entities and differs from them only in the values it assigns.
    /// </summary>
    public class sedfSuppliersBase : sedfEntityBase<sedfMasterProperties> {
        /// <summary>
        /// base.Init is called before the four assignments, so they follow anything the base sets.
        /// </summary>
        public override void Init() {
            base.Init();
            Properties.Name = "Suppliers";
            Properties.Description = seResources.sSuppliers;
            Properties.AutoSize = false;
            // ExecOrder 40 is higher than the customer entity's 30.
            Properties.ExecOrder = 40;
        }
        /// <summary>
        /// Sets the supplier code-handling options once the base options are in place.
        /// </summary>
        public override void InitEntityOptions() {
            base.InitEntityOptions();
            // The explicit cast of AppContext to IpoObjectServices throws InvalidCastException if
            // the interface is not implemented. The expression yields 1 when poSys.IsNull reports
            // SuppliersCodeSetupID as null and 0 otherwise, and it is cast to short because the
            // conditional is int.
            Properties.KeepSourceCode = (short)(poSys.IsNull(((IpoObjectServices)AppContext).GetService<heSystemParams>().Supplier.SuppliersCodeSetupID) ? 1 : 0);
            // The domain literal HESUPPLIERS and the field literal SplrCdstID are set together, in
            // the same places as the customer pair.
            Properties.CdstDomain = "HESUPPLIERS";
            Properties.CdstField = "SplrCdstID";
            Properties.EntityLogic = "SupplierParams";
            // This is the final assignment in the method, so KeepSourceCode is 1 when
            // InitEntityOptions returns.
            Properties.KeepSourceCode = (short)1;
        }

        /// <summary>
        /// Fills the caption map for supplier columns and stores it on Properties.Captions.
        /// </summary>
        protected override void SetColumnCaptions() {
            base.SetColumnCaptions();
            // The dictionary uses ordinal, case-sensitive keys. Add throws ArgumentException on a
            // repeated key, so a duplicate entry below would abort the method before Captions is
            // set.
            Dictionary<string, string> captions = new Dictionary<string, string>();
            // Fields
            captions.Add("HESUPPLIERID", seCaptions.sID);
            captions.Add("HECODE", seCaptions.sCode);
            captions.Add("HENAME", seCaptions.sName);
            captions.Add("HECURRCODE", seCaptions.sCurrCode);
            captions.Add("HEPAYCODE", seCaptions.sPaycode);
            captions.Add("HECOUNTRYCODE", seCaptions.sCountrycode);
            captions.Add("HEVATSTATUS", seCaptions.sVatstatus);
            captions.Add("HEDOYCODE", seCaptions.sDoycode);
            captions.Add("HEDOYNAME", seCaptions.sDoyname);
            captions.Add("HEAFM", seCaptions.sAfm);
            captions.Add("HEADDRESS", seCaptions.sAddress);
            captions.Add("HEAREANAME", seCaptions.sAreaname);
            captions.Add("HEPOSTALCODE", seCaptions.sPostalcode);
            captions.Add("HECITY", seCaptions.sCity);
            captions.Add("HEPHONE1", seCaptions.sPhone1);
            captions.Add("HEPHONE2", seCaptions.sPhone2);
            captions.Add("HEMOBILEPHONE", seCaptions.sMobilephone);
            captions.Add("HEPHONE4", seCaptions.sPhone4);
            captions.Add("HEEMAIL", seCaptions.sEmail);
            captions.Add("HEPROFESSION", seCaptions.sProfessionname);
            captions.Add("HEWEBSITE", seCaptions.sWebsite);
            captions.Add("HETEXTID", seCaptions.sTextid);
            captions.Add("HEKEPYOEXCL", seCaptions.sKepyoexcl);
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
            captions.Add("HELINECOMMENT", seCaptions.sLinecomment);
            captions.Add("HEADRESS2", seCaptions.sAdress2);
            captions.Add("HEAREANAME2", seCaptions.sAreaname2);
            captions.Add("HEPOSTALCODE2", seCaptions.sPostalcode2);
            captions.Add("HECITY2", seCaptions.sCity2);
            captions.Add("HEBANK1", seCaptions.sBank1);
            captions.Add("HEBANK2", seCaptions.sBank2);
            captions.Add("HEVEHICLE", seCaptions.sVehicle);
            captions.Add("HEGLCODE", seCaptions.sGLCode);
            captions.Add("HESTOPDATE", seCaptions.sStopdate);
            captions.Add("HERELCODE", seCaptions.sRelcode);
            captions.Add("HEKEPYOCATEGORY", seCaptions.sKepyocategory);
            captions.Add("HEREPRCODE", seCaptions.sReprcode);
            captions.Add("HECREDITLIMIT", seCaptions.sCreditlimit);
            captions.Add("HEHASEDI", seCaptions.sHasedi);
            captions.Add("HEOUREDICODE", seCaptions.sOuredicode);
            captions.Add("HECHECKTRANS", seCaptions.sChecktrans);
            captions.Add("HEAUXILIARYCODE", seCaptions.sAuxiliarycode);
            captions.Add("HEISVATSPECIAL", seCaptions.sNofpaid);
            captions.Add("HEPFILEIMAGW", seCaptions.sImagefile);
            captions.Add("HESUPTAXKIND", seCaptions.sTaxkind);
            captions.Add("HESUPPLIERCREDITSCENARIO", seCaptions.sCreditscenario);
            captions.Add("HENOFPAARTICLE", seCaptions.sNofpaarticle);
            captions.Add("HESUPDISCOUNT", seCaptions.sSupdiscount);
            captions.Add("HEDELIVMODE", seCaptions.sDelivmode);
            captions.Add("HECOMMISION", seCaptions.sCommision);
            captions.Add("HECOMMISIONFPA", seCaptions.sCommisionfpa);
            captions.Add("HESUPSALESMANNAME", seCaptions.sSupsalesmanname);
            captions.Add("HEPCARRIER", seCaptions.sPcarrier);
            captions.Add("HESUPPLIEREDICODE", seCaptions.sSupplieredicode);
            // The number fills the {0} slot of the sCharCode template; a hypothetical "Code {0}"
            // becomes "Code 2" on the next line. A template that refers to {1} or higher would
            // throw FormatException.
            captions.Add("HEFEATCODE1", string.Format(seCaptions.sCharCode, 1));
            captions.Add("HEFEATCODE2", string.Format(seCaptions.sCharCode, 2));
            captions.Add("HEFAX", seCaptions.sFax);
            captions.Add("HEJOBCODE", seCaptions.sJobCode);
            captions.Add("HEDEALERCODE", seCaptions.sDealerCode);
            captions.Add("HEYPOLOIPO", seCaptions.sBalance);
            captions.Add("HETRACID", seCaptions.sTracID);
            captions.Add("HEVTSTID", seCaptions.sVtstID);
            captions.Add("HEKEPYOSTATUS", seCaptions.sKepyoStatus);
            captions.Add("HECNTCCODE", seCaptions.sCntcCode);
            captions.Add("HEACCOUNTNUMBER", seCaptions.sAccountNumber);
            captions.Add("HECOMMENTS", seCaptions.sComments);
            captions.Add("HECURRENCYID", seCaptions.sCurrencyID);
            // The transaction-account category caption is built from the sTrAccCat template with
            // index 1.
            captions.Add("HETRACCAT01NAME", string.Format(seCaptions.sTrAccCat, 1.ToString()));
            captions.Add("HESUPPLIERBRANCHID", seCaptions.sSplrBranch);
            captions.Add("HETIN", seCaptions.sTIN);
            captions.Add("HEDISTINCTIVETITLE", seCaptions.sDistinctTitle);
            captions.Add("HENOFPAID", seCaptions.sNofpaid);
            captions.Add("HEPROFID", seCaptions.sProfID);
            captions.Add("HEDISCOUNT", seCaptions.sDiscount);
            // 2.ToString() and the integer 2 format to the same text, and the order of these two
            // keys does not affect lookups.
            captions.Add("HETREECATID02", string.Format(seCaptions.sTreeCat, 2.ToString()));
            captions.Add("HETREECATID01", string.Format(seCaptions.sTreeCat, 1.ToString()));
            captions.Add("HEACTIVE", seCaptions.sActive);
            captions.Add("HEOPENITEM", seCaptions.sOpenItem);
            captions.Add("HESUPPLIERBRANCHNAME", seCaptions.sSplrbranchName);
            captions.Add("HESUPPLIERBRANCHCODE", seCaptions.sSplrBranchCode);
            captions.Add("HESUPPLIERBRANCHACTIVE", seCaptions.sbranchActive);
            captions.Add("HESUPPLIERBRANCHACCPREFIX01", seCaptions.sbrAccPre01);
            // The supplier-branch text, date, number and array captions use the same templates as
            // the customer-branch captions, so editing a template changes the captions of both
            // entities.
            captions.Add("HESUPPLIERBRANCHUSERDEFTEXT01", string.Format(seCaptions.sCstmBrUserDefText, 1.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFTEXT02", string.Format(seCaptions.sCstmBrUserDefText, 2.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFTEXT03", string.Format(seCaptions.sCstmBrUserDefText, 3.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFTEXT04", string.Format(seCaptions.sCstmBrUserDefText, 4.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFTEXT05", string.Format(seCaptions.sCstmBrUserDefText, 5.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFDATE01", string.Format(seCaptions.sCstmBrUserDefDate, 1.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFDATE02", string.Format(seCaptions.sCstmBrUserDefDate, 2.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFNUM01", string.Format(seCaptions.sCstmBrUserDefNum, 1.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFNUM02", string.Format(seCaptions.sCstmBrUserDefNum, 2.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFNUM03", string.Format(seCaptions.sCstmBrUserDefNum, 3.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFNUM04", string.Format(seCaptions.sCstmBrUserDefNum, 4.ToString()));
            captions.Add("HEPAYMODEID", seCaptions.sPaymodeID);
            captions.Add("HEPRICELISTID", seCaptions.sPricelistID);
            captions.Add("HESUPPLIERBRANCHUSERDEFARRAY01ID", string.Format(seCaptions.sCstmBrUserDefArray, 1.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFARRAY02ID", string.Format(seCaptions.sCstmBrUserDefArray, 2.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFARRAY03ID", string.Format(seCaptions.sCstmBrUserDefArray, 3.ToString()));
            captions.Add("HESUPPLIERBRANCHUSERDEFARRAY04ID", string.Format(seCaptions.sCstmBrUserDefArray, 4.ToString()));
            captions.Add("HESUPPLIERBRANCHPRIMARY", seCaptions.sSplrPrBranch);
            captions.Add("HESTREET", seCaptions.sStreet);
            captions.Add("HESTREETNUMBER", seCaptions.sStreetNumber);
            captions.Add("HECOUNTRYID", seCaptions.sCountryID);
            captions.Add("HECITIESID", seCaptions.sCitiesID);
            // The sPhoneType template produces captions for phone types 1 to 3, while HEPHONE3
            // below keeps its fixed caption.
            captions.Add("HEPHONETYPE1", string.Format(seCaptions.sPhoneType, 1.ToString()));
            captions.Add("HEPHONETYPE2", string.Format(seCaptions.sPhoneType, 2.ToString()));
            captions.Add("HEPHONETYPE3", string.Format(seCaptions.sPhoneType, 3.ToString()));
            captions.Add("HEPHONE3", seCaptions.sPhone3);
            captions.Add("HEDISTRICTSID", seCaptions.sDistrictID);
            captions.Add("HEDOYID", seCaptions.sDoyID);
            captions.Add("HEVATSTATUSID", seCaptions.sVatStatusID);
            captions.Add("HEDELIVID", seCaptions.sDelivid);
            captions.Add("HEOILREGNUMBER", seCaptions.sOilRegNumber);
            captions.Add("HEDEHPAYMENTNUMBER", seCaptions.sDehPaymentNumber);
            // WARNMESSAGE is the only key here without the HE prefix.
            captions.Add("WARNMESSAGE", seCaptions.sWarningMessage);
            // Reached only after every Add has succeeded, so Captions receives the complete map in
            // a single assignment.
            Properties.Captions = captions;
        }
    }
}
