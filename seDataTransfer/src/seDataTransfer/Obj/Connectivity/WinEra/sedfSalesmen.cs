/*
 * Supplies a WinEra-specific salesmen migration source on top of sedfSalesmenBase by overriding
 * two hooks: the query that reads salesperson rows and the captions shown for its columns.
 * GetStatement returns a fixed SELECT over PL_SalesPersons. SetColumnCaptions adds labels after
 * the base class has set its own. The column names in the query are the keys that the captions
 * refer to, so renaming a column in one place needs the same change in the other.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    /// <summary>
    /// Registers this class as a migration item for the WinEra system type, under its own class
    /// name.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfSalesmen")]
    public class sedfSalesmen : sedfSalesmenBase
    {
        /// <summary>
        /// Returns the same literal query on every call, with no parameters or filter, so every row
        /// in PL_SalesPersons is selected.
        /// </summary>
        protected override string GetStatement()
        {
            // Columns keep their source names except for the last, which the table does not
            // supply. Selecting NULL under the HEIDENTITYCARDNUMBER name keeps that column in the
            // result set, with a null value on every row.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HEFIRSTNAME
                                 ,HELASTNAME
                                 ,HETIN
                                 ,HESTREET
                                 ,HEDISTRICT
                                 ,HECITY
                                 ,HEPOSTALCODE
                                 ,HECNTRID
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
                                 ,HECOMMENTS
                                 ,HEEMAIL
                                 ,HEEMAIL2
                                 ,HEEMAIL3
                                 ,HEUSERDEFNUM01
                                 ,HEUSERDEFNUM02
                                 ,HEUSERDEFNUM03
                                 ,HEUSERDEFNUM04
                                 ,HEUSERDEFNUM05
                                 ,HECAGN01CODE
                                 ,HECAGN01NAME
                                 ,HECAGN02CODE
                                 ,HECAGN02NAME
                                 ,HECURID
                                 ,HEMANAGERID
                                 ,HEISSALESMAN
                                 ,HEISCOLLECTOR
                                 ,HECMBRID
                                 ,HEISCATIVE
                                 ,HETITLE
                                 ,HESPOUSENAME
                                 ,HEACCMASK
                                 ,HECOMMISSIONPERC
                                 ,HEKIND
                                 ,HETYPE
                                 ,NULL AS HEIDENTITYCARDNUMBER
                           FROM PL_SalesPersons";
        }

        /// <summary>
        /// Labels only part of the selected columns. For example, HECODE, HENAME, HEPHONETYPE1,
        /// HEPHONETYPE2 and HEKIND get no caption here, although types 3 to 5 do.
        /// </summary>
        protected override void SetColumnCaptions()
        {
            // Runs the base captions first, so the entries added below come after them in
            // Properties.Captions.
            base.SetColumnCaptions ();
            // Each key must match a column name in GetStatement exactly, or the caption will not
            // line up with any selected column.
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HELASTNAME", seCaptions.sLastName);
            Properties.Captions.Add("HESTREET", seCaptions.sStreet);
            Properties.Captions.Add("HEDISTRICT", seCaptions.sDistrict);
            Properties.Captions.Add("HECNTRID", seCaptions.sCountryID);
            Properties.Captions.Add("HEPHONE1", seCaptions.sPhone1);
            Properties.Captions.Add("HEPHONE2", seCaptions.sPhone2);
            Properties.Captions.Add("HEPHONETYPE3", seCaptions.sPhoneType3);
            Properties.Captions.Add("HEPHONE3", seCaptions.sPhone3);
            Properties.Captions.Add("HEPHONETYPE4", seCaptions.sPhoneType4);
            Properties.Captions.Add("HEPHONE4", seCaptions.sPhone4);
            Properties.Captions.Add("HEPHONETYPE5", seCaptions.sPhoneType5);
            Properties.Captions.Add("HEPHONE5", seCaptions.sPhone5);
            Properties.Captions.Add("HECOMMENTS", seCaptions.sComments);
            Properties.Captions.Add("HEEMAIL2", seCaptions.sEmail2);
            Properties.Captions.Add("HEEMAIL3", seCaptions.sEmail3);
            Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
            Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
            Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
            Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
            Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
            Properties.Captions.Add("HECAGN01CODE", seCaptions.sCategoriesAgnt1Code);
            Properties.Captions.Add("HECAGN01NAME", seCaptions.sCategoriesAgnt1Name);
            Properties.Captions.Add("HECAGN02CODE", seCaptions.sCategoriesAgnt2Code);
            Properties.Captions.Add("HECAGN02NAME", seCaptions.sCategoriesAgnt2Name);
            Properties.Captions.Add("HECURID", seCaptions.sCurrencyID);
            Properties.Captions.Add("HEISCOLLECTOR", seCaptions.sIsCollector);
            Properties.Captions.Add("HECMBRID", seCaptions.sCompBranchID);
            Properties.Captions.Add("HEISCATIVE", seCaptions.sActive);
            Properties.Captions.Add("HETITLE", seCaptions.sTitle);
            Properties.Captions.Add("HEACCMASK", seCaptions.sAccMask);
            // HECOMMISSIONPERC is the last captioned column; HEKIND, HETYPE and
            // HEIDENTITYCARDNUMBER at the end of the query get no caption here.
            Properties.Captions.Add("HECOMMISSIONPERC", seCaptions.sCommissionPerc);
        }
    }
}
