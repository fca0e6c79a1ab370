/*
 * Builds the supplier migration item, tagged with sedfSystemType.WinEra, from a single unfiltered
 * SELECT on PL_Suppliers and a caption map keyed by column names. GetStatement returns over a
 * hundred columns, and SetColumnCaptions labels only a subset of them, on top of whatever
 * sedfSuppliersBase registers. The two methods share nothing but the column names. A column added,
 * renamed or dropped in the query therefore needs its caption entry changed by hand. Init is not
 * overridden, so the item's name and description come from the base class.
 */
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    #region supPLIERS
    /// <summary>
    /// The third attribute argument repeats the class name. Everything other than the query and the
    /// captions is inherited from Entities.sedfSuppliersBase.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSuppliers")]
    public class sedfSuppliers : Entities.sedfSuppliersBase
    {
        /// <summary>
        /// Returns a constant string with no parameters or WHERE clause, so every row of
        /// PL_Suppliers is read.
        /// </summary>
        protected override string GetStatement()
        {
            // Columns come in numbered families. User-defined text, number, date, array code/name
            // and bool fields run 01 to 05, and so do the branch user-defined text, date and
            // number fields. Phone type/number pairs run 1 to 5, and category code/name pairs run
            // 01 to 05. Spellings such as HEIDUSTRIESNAME and HELONGTITUDE are used as they stand,
            // and the caption keys repeat them.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HETIN
                                 ,HETFFCID
                                 ,HECURRID
                                 ,HECNTRID
                                 ,HESHPMID
                                 ,HEPMMTID
                                 ,HEVTEXID
                                 ,HEVTSTID
                                 ,HEDISCOUNT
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
                                 ,HEUSERDEFBOOL01
                                 ,HEUSERDEFBOOL02
                                 ,HEUSERDEFBOOL03
                                 ,HEUSERDEFBOOL04
                                 ,HEUSERDEFBOOL05
                                 ,HEWARNMSG
                                 ,HEISFARMER
                                 ,HECOMMENTS
                                 ,HECITY
                                 ,HEOCCUPATION
                                 ,HESTARTDATE
                                 ,HELASTUPDDATE
                                 ,HEBRANCHUSERDEFTEXT01
                                 ,HEBRANCHUSERDEFTEXT02
                                 ,HEBRANCHUSERDEFTEXT03
                                 ,HEBRANCHUSERDEFTEXT04
                                 ,HEBRANCHUSERDEFTEXT05
                                 ,HEBRANCHUSERDEFDATE01
                                 ,HEBRANCHUSERDEFDATE02
                                 ,HEBRANCHUSERDEFDATE03
                                 ,HEBRANCHUSERDEFDATE04
                                 ,HEBRANCHUSERDEFDATE05
                                 ,HEBRANCHUSERDEFNUM01
                                 ,HEBRANCHUSERDEFNUM02
                                 ,HEBRANCHUSERDEFNUM03
                                 ,HEBRANCHUSERDEFNUM04
                                 ,HEBRANCHUSERDEFNUM05
                                 ,HEACCPREFIX01
                                 ,HEOILREGNUMBER
                                 ,HEACTIVE
                                 ,HEWEBPAGE
                                 ,HEEMAIL
                                 ,HEPHONETYPE1
                                 ,HEPHONE1
                                 ,HEPHONETYPE2
                                 ,HEPHONE2
                                 ,HEPHONETYPE3
                                 ,HEPHONE3
                                 ,HEPHONETYPE4
                                 ,HEPHONE4
                                 ,HEPHONETYPE5
                                 ,HEPHONE5
                                 ,HEIDENTITYNUM
                                 ,HESTREET
                                 ,HEPOSTALCODE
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
                                 ,HEBLOCK
                                 ,HEFATHERNAME
                                 ,HETEXTID
                                 ,HEKEPYOSTATUS
                                 ,HETRACID
                                 ,HEINDUSTRYCODE
                                 ,HEIDUSTRIESNAME
                                 ,HESUPCUSTCODE
                                 ,HECBWHID
                                 ,HEMANAGER
                                 ,HEBALLIMIT
                                 ,HEAGNTID
                                 ,HEMEDAGNTNAME
                                 ,HEBUSID
                                 ,HECARRIERNAME
                                 ,HESUBCONTRACTOR
                                 ,HEEXPVALUE1
                                 ,HEEXPVALUE2
                                 ,HEBRANCHCODE
                                 ,HEBRANCHNAME
                                 ,HEDISTINCTIVETITLE
                                 ,HESTREETNUMBER
                                 ,HELATITUDE
                                 ,HELONGTITUDE
                                 ,HEGLN
                         FROM PL_Suppliers";
        }

            /// <summary>
            /// Adds supplier-specific captions after the base ones. Not every selected column is
            /// covered. HECODE, HENAME, HETIN, HECITY, HEEMAIL, HESTREET and the user-defined text
            /// and number fields, among others, get no caption in this method.
            /// </summary>
            protected override void SetColumnCaptions()
        {
            // Runs first, so the inherited entries are in place before the keys below are added.
            base.SetColumnCaptions();
            // Each value is a caption string taken from seCaptions. Registration order does not
            // follow the SELECT order.
            this.Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            this.Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
            this.Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            this.Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            this.Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
            this.Properties.Captions.Add("HEPMMTID", seCaptions.sPaymentMethodId);
            this.Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            // Of the array pairs, all five CODE columns are captioned here. The only NAME column
            // with an entry is HEUSERDEFARRAY05NAME, added further down.
            this.Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            this.Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            // All five user-defined bool columns, 01 to 05, get captions.
            this.Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            this.Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            this.Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            this.Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            this.Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            this.Properties.Captions.Add("HEWARNMSG", seCaptions.sWarningMessage);
            this.Properties.Captions.Add("HEISFARMER", seCaptions.sIsFarmer);
            this.Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
            // HESTARTDATE and HELASTUPDDATE sit near the middle of the SELECT list but are
            // registered in this early group.
            this.Properties.Captions.Add("HESTARTDATE", seCaptions.sStartdate);
            this.Properties.Captions.Add("HELASTUPDDATE", seCaptions.sLastUpdate);
            this.Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);

            // Each of the three loops runs i from 1 to 5 and builds both key and caption argument
            // from the suffix "0{i}". That suffix stays two digits only for i up to 9, and the
            // bound of 5 gives exactly the 01 to 05 branch columns the query selects.
            for (int i = 1; i <= 5; i++)
            {
                // For i = 3 the key is HEBRANCHUSERDEFTEXT03. The caption is sCstmBrUserDefText
                // run through string.Format with "03" as argument {0}, so the template supplies
                // the wording and the loop supplies only the number.
                this.Properties.Captions.Add($"HEBRANCHUSERDEFTEXT0{i}", string.Format(seCaptions.sCstmBrUserDefText, $"0{i}"));
            }
            // Same pattern for the branch date columns HEBRANCHUSERDEFDATE01 to 05, with
            // sCstmBrUserDefDate as the template.
            for (int i = 1; i <= 5; i++)
            {
                this.Properties.Captions.Add($"HEBRANCHUSERDEFDATE0{i}", string.Format(seCaptions.sCstmBrUserDefDate, $"0{i}"));
            }
            // Same pattern for the branch number columns HEBRANCHUSERDEFNUM01 to 05, with
            // sCstmBrUserDefNum as the template.
            for (int i = 1; i <= 5; i++)
            {
                this.Properties.Captions.Add($"HEBRANCHUSERDEFNUM0{i}", string.Format(seCaptions.sCstmBrUserDefNum, $"0{i}"));
            }
            // Of the plain user-defined dates, only 04 and 05 are captioned in this method. 01 to
            // 03 are selected but get no entry here.
            this.Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            this.Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            this.Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
            this.Properties.Captions.Add("HEWEBPAGE", seCaptions.sWebsite);
            // Phones are selected as five type/number pairs, but only HEPHONETYPE4, HEPHONETYPE5
            // and HEPHONE5 are captioned in this method.
            this.Properties.Captions.Add("HEPHONETYPE4", seCaptions.sPhoneType4);
            this.Properties.Captions.Add("HEPHONETYPE5", seCaptions.sPhoneType5);
            this.Properties.Captions.Add("HEPHONE5", seCaptions.sPhone5);
            this.Properties.Captions.Add("HEIDENTITYNUM", seCaptions.sIdentityNum);
            // All five category codes get captions, while names get them only for 03, 04 and 05.
            // The seCaptions members for names end in a lowercase "name".
            this.Properties.Captions.Add("HECATEGORIES01CODE", seCaptions.sCategories01Code);
            this.Properties.Captions.Add("HECATEGORIES02CODE", seCaptions.sCategories02Code);
            this.Properties.Captions.Add("HECATEGORIES03CODE", seCaptions.sCategories03Code);
            this.Properties.Captions.Add("HECATEGORIES03NAME", seCaptions.sCategories03name);
            this.Properties.Captions.Add("HECATEGORIES04CODE", seCaptions.sCategories04Code);
            this.Properties.Captions.Add("HECATEGORIES04NAME", seCaptions.sCategories04name);
            this.Properties.Captions.Add("HECATEGORIES05CODE", seCaptions.sCategories05Code);
            this.Properties.Captions.Add("HECATEGORIES05NAME", seCaptions.sCategories05name);
            this.Properties.Captions.Add("HEBLOCK", seCaptions.sBlock);
            this.Properties.Captions.Add("HEFATHERNAME", seCaptions.sFatherName);
            this.Properties.Captions.Add("HEINDUSTRYCODE", seCaptions.sIndustryCode);
            // The key keeps the selected spelling HEIDUSTRIESNAME, and the caption member
            // sIdustriesName is spelled the same way.
            this.Properties.Captions.Add("HEIDUSTRIESNAME", seCaptions.sIdustriesName);
            // HESUPCUSTCODE is labelled with the general customer-code caption, sCustomerCode.
            this.Properties.Captions.Add("HESUPCUSTCODE", seCaptions.sCustomerCode);
            this.Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            this.Properties.Captions.Add("HEBALLIMIT", seCaptions.sBalanceLimit);
            this.Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
            this.Properties.Captions.Add("HEMEDAGNTNAME", seCaptions.sAgntName);
            this.Properties.Captions.Add("HEBUSID", seCaptions.sBusinessId);
            this.Properties.Captions.Add("HECARRIERNAME", seCaptions.sCarrierName);
            this.Properties.Captions.Add("HESUBCONTRACTOR", seCaptions.sSubContractor);
            this.Properties.Captions.Add("HEEXPVALUE1", seCaptions.sExpValue1);
            this.Properties.Captions.Add("HEEXPVALUE2", seCaptions.sExpValue2);
            this.Properties.Captions.Add("HEBRANCHCODE", seCaptions.sBranchCode);
            this.Properties.Captions.Add("HEBRANCHNAME", seCaptions.sBranchName);
            this.Properties.Captions.Add("HELATITUDE", seCaptions.sLatitude);
            // HELONGTITUDE is spelled as in the SELECT list. Changing the spelling on only one
            // side would leave this key pointing at a column the query no longer returns.
            this.Properties.Captions.Add("HELONGTITUDE", seCaptions.sLongtitude);
            // HEGLN is both the last selected column and the last caption added.
            // HEDISTINCTIVETITLE and HESTREETNUMBER, selected just before the coordinates, get no
            // caption here.
            this.Properties.Captions.Add("HEGLN", seCaptions.sGln);
        }

    }
    #endregion suppliers
}
