/*
 * Defines the migration item that reads customers from the PL_Customers staging table. Each row
 * carries the customer's own fields, branch-level user-defined fields, contact and address data,
 * categories and location. GetStatement returns the fixed SELECT. SetColumnCaptions lets the base
 * class add its captions first and then adds entries for part of the selected columns. Three
 * groups of those entries come from loops that build both the key and the caption text from a slot
 * number. Any selected column without an entry here gets no caption from this method.
 */
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers this class as a migration item for the WinEra source system, under its own class
    /// name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, nameof(sedfCustomers))]
    public class sedfCustomers : sedfCustomersBase
    {
        /// <summary>
        /// Reads one row per customer from the PL_Customers staging table. Column names must stay
        /// the same as the keys used in SetColumnCaptions, or those columns keep whatever caption
        /// the base class gives them.
        /// </summary>
        protected override string GetStatement()
        {
            // The columns are grouped as: ids and lookups, the customer's user-defined slots,
            // branch-level HEBRANCHUSERDEF slots, contact data, categories, then branch code, name
            // and location at the end. With no WHERE or ORDER BY, every staging row is read, in no
            // guaranteed order. Nothing is interpolated despite the $ prefix.
            return $@"SELECT HEMIGRKEY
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
                        FROM PL_Customers";
        }

        /// <summary>
        /// Set all the base columns and the rest manualy
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // The base captions are added first. The entries below cover only the columns this
            // item adds or renames on top of them.
            base.SetColumnCaptions();
            // Each key is added once. A second Add with the same key in this method or in the base
            // class would collide in the captions collection.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            // HETFFCID through HEVTEXID are lookup id columns, and each gets its own id caption.
            Properties.Captions.Add("HETFFCID", seCaptions.sTffcId);
            Properties.Captions.Add("HECURRID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            // The shipment and payment method ids use sShipmentID and sPaymentMethodId.
            Properties.Captions.Add("HESHPMID", seCaptions.sShipmentID);
            Properties.Captions.Add("HEPMMTID", seCaptions.sPaymentMethodId);
            Properties.Captions.Add("HEVTEXID", seCaptions.sVatExemptionsID);
            // Only the CODE half of each user-defined array gets an entry here; the
            // HEUSERDEFARRAY01NAME to HEUSERDEFARRAY05NAME columns selected beside them get none
            // in this method.
            Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
            Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
            Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
            Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
            Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
            // The five boolean slots use sUserDefBool01 to sUserDefBool05.
            Properties.Captions.Add("HEUSERDEFBOOL01", seCaptions.sUserDefBool01);
            Properties.Captions.Add("HEUSERDEFBOOL02", seCaptions.sUserDefBool02);
            Properties.Captions.Add("HEUSERDEFBOOL03", seCaptions.sUserDefBool03);
            Properties.Captions.Add("HEUSERDEFBOOL04", seCaptions.sUserDefBool04);
            Properties.Captions.Add("HEUSERDEFBOOL05", seCaptions.sUserDefBool05);
            // The warning message and farmer flag columns use resources named after their meaning,
            // sWarningMessage and sIsFarmer.
            Properties.Captions.Add("HEWARNMSG", seCaptions.sWarningMessage);
            Properties.Captions.Add("HEISFARMER", seCaptions.sIsFarmer);
            Properties.Captions.Add("HEOCCUPATION", seCaptions.sOccupation);
            // The start and last-update dates use sStartdate and sLastUpdate.
            Properties.Captions.Add("HESTARTDATE", seCaptions.sStartdate);
            Properties.Captions.Add("HELASTUPDDATE", seCaptions.sLastUpdate);
            Properties.Captions.Add("HEUSERDEFARRAY54NAME", seCaptions.sUserDeffArray05Name);
            // The three loops build the branch user-defined captions from a format string with a
            // two-digit suffix. For example, i = 3 gives the key "HEBRANCHUSERDEFTEXT03" and
            // formats sCstmBrUserDefText with "03". The leading "0" is literal, so these loops
            // only produce correct keys while the upper bound stays at 9 or below.
            for (int i = 1; i <= 5; i++)
            {
                // The suffix passed to the format string matches the one in the key, so each
                // caption shows the same slot number as its column.
                Properties.Captions.Add($"HEBRANCHUSERDEFTEXT0{i}", string.Format(seCaptions.sCstmBrUserDefText, $"0{i}")
                );
            }
            
            // Same two-digit pattern for the branch date fields, HEBRANCHUSERDEFDATE01 to
            // HEBRANCHUSERDEFDATE05.
            for (int i = 1; i <= 5; i++)
            {
                // Only one argument is passed to string.Format, so each branch caption resource
                // may refer to no placeholder index above {0}. A higher index throws
                // FormatException.
                Properties.Captions.Add($"HEBRANCHUSERDEFDATE0{i}", string.Format(seCaptions.sCstmBrUserDefDate, $"0{i}"));
            }
            
            // Same two-digit pattern for the branch numeric fields, HEBRANCHUSERDEFNUM01 to
            // HEBRANCHUSERDEFNUM05.
            for (int i = 1; i <= 5; i++)
            {
                // For example, i = 5 adds the key HEBRANCHUSERDEFNUM05, captioned with
                // sCstmBrUserDefNum formatted with "05".
                Properties.Captions.Add($"HEBRANCHUSERDEFNUM0{i}", string.Format(seCaptions.sCstmBrUserDefNum, $"0{i}"));
            }
          
            // Among the customer's own user-defined slots, this method captions only dates 04 and
            // 05. No HEUSERDEFTEXT or HEUSERDEFNUM slot gets an entry here.
            Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
            Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
            // The account prefix and web page columns use sAccPrefix01 and sWebsite.
            Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
            Properties.Captions.Add("HEWEBPAGE", seCaptions.sWebsite);
            // Among the phone columns, only HEPHONETYPE4, HEPHONETYPE5 and HEPHONE5 get entries
            // here.
            Properties.Captions.Add("HEPHONETYPE4", seCaptions.sPhoneType4);
            Properties.Captions.Add("HEPHONETYPE5", seCaptions.sPhoneType5);
            Properties.Captions.Add("HEPHONE5", seCaptions.sPhone5);
            // The identity number uses sIdentityNum.
            Properties.Captions.Add("HEIDENTITYNUM", seCaptions.sIdentityNum);
            // All five category code columns get a caption, but only slots 03 to 05 get one for
            // their names.
            Properties.Captions.Add("HECATEGORIES01CODE", seCaptions.sCategories01Code);
            Properties.Captions.Add("HECATEGORIES02CODE", seCaptions.sCategories02Code);
            Properties.Captions.Add("HECATEGORIES03CODE", seCaptions.sCategories03Code);
            Properties.Captions.Add("HECATEGORIES03NAME", seCaptions.sCategories03name);
            Properties.Captions.Add("HECATEGORIES04CODE", seCaptions.sCategories04Code);
            Properties.Captions.Add("HECATEGORIES04NAME", seCaptions.sCategories04name);
            Properties.Captions.Add("HECATEGORIES05CODE", seCaptions.sCategories05Code);
            Properties.Captions.Add("HECATEGORIES05NAME", seCaptions.sCategories05name);
            // The block flag and father's name use sBlock and sFatherName.
            Properties.Captions.Add("HEBLOCK", seCaptions.sBlock);
            Properties.Captions.Add("HEFATHERNAME", seCaptions.sFatherName);
            // HEIDUSTRIESNAME keeps the source column's spelling, and its caption resource is
            // spelled the same way, sIdustriesName.
            Properties.Captions.Add("HEINDUSTRYCODE", seCaptions.sIndustryCode);
            Properties.Captions.Add("HEIDUSTRIESNAME", seCaptions.sIdustriesName);
            // HESUPCUSTCODE is shown with the generic customer-code caption.
            Properties.Captions.Add("HESUPCUSTCODE", seCaptions.sCustomerCode);
            // HECBWHID is captioned as a company warehouse id and HEBALLIMIT as a balance limit.
            Properties.Captions.Add("HECBWHID", seCaptions.sCompWarehouseID);
            Properties.Captions.Add("HEBALLIMIT", seCaptions.sBalanceLimit);
            // The agent id and agent name columns use sAgntID and sAgntName.
            Properties.Captions.Add("HEAGNTID", seCaptions.sAgntID);
            Properties.Captions.Add("HEMEDAGNTNAME", seCaptions.sAgntName);
            // The business id, carrier name and subcontractor columns each get their own resource.
            Properties.Captions.Add("HEBUSID", seCaptions.sBusinessId);
            Properties.Captions.Add("HECARRIERNAME", seCaptions.sCarrierName);
            Properties.Captions.Add("HESUBCONTRACTOR", seCaptions.sSubContractor);
            // The two expense value columns take captions from differently named resources:
            // sDocExpVal1 and sExpValue2.
            Properties.Captions.Add("HEEXPVALUE1", seCaptions.sDocExpVal1);
            Properties.Captions.Add("HEEXPVALUE2", seCaptions.sExpValue2);
            // Branch code and branch name use sBranchCode and sBranchName. HEDISTINCTIVETITLE and
            // HESTREETNUMBER, selected right after them, get no entry in this method.
            Properties.Captions.Add("HEBRANCHCODE", seCaptions.sBranchCode);
            Properties.Captions.Add("HEBRANCHNAME", seCaptions.sBranchName);
       
            // The latitude and longitude columns are captioned one after the other, as they are
            // selected.
            Properties.Captions.Add("HELATITUDE", seCaptions.sLatitude);
            // The key keeps the source column's spelling HELONGTITUDE so that it matches the
            // SELECT list.
            Properties.Captions.Add("HELONGTITUDE", seCaptions.sLongtitude);
            // HEGLN is the last selected column and the last caption added.
            Properties.Captions.Add("HEGLN", seCaptions.sGln);
        }
    }
}
