/*
 * Reads every banknote row from the PL_BankNotes table with a fixed query and labels its columns
 * for the WinEra transfer. GetStatement supplies the SQL. SetColumnCaptions adds captions into the
 * map left by the base class rather than building a new one, so the base call has to come first.
 * Of the 47 selected columns, 34 get a caption here; the other 13, such as HECODE and HEVALUE, are
 * not labelled in this class.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using Connectivity.Base;
using Entities;

/// <summary>
/// The attribute passes the WinEra system type and the class name as a literal string, so renaming
/// the class leaves that string unchanged.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfBankNotes")]
public class sedfBankNotes : sedfBankNotesBase
{
    #region Methods

    /// <summary>
    /// The string is marked as interpolated but has no placeholders, so the same text comes back on
    /// each call; the verbatim line breaks and indentation are plain whitespace to SQL.
    /// </summary>
    protected override string GetStatement()
    {
        // Every banknote is read with no filter. The user-defined text, number, date and array
        // columns and the three account prefixes pass through unchanged under the same names.
        string strStatement = $@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HEBANKNOTENUM
                                 ,HEISSUEDT
                                 ,HEDUEDT
                                 ,HEBANKID
                                 ,HEBKBRID
                                 ,HEKIND
                                 ,HECHECKDIGIT
                                 ,HEBNNCID
                                 ,HECURRID
                                 ,HEBANKACCT
                                 ,HECOBAID
                                 ,HEVALUE
                                 ,HEDRAWERCAT
                                 ,HEDRAWERNAME
                                 ,HEGUARANTORCAT
                                 ,HEGUARANTORNAME
                                 ,HECOMMENTS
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
                                 ,HEACCPREFIX01
                                 ,HEACCPREFIX02
                                 ,HEACCPREFIX03
                           FROM PL_BankNotes";

        // The caller gets the literal text above, unchanged.
        return strStatement;
    }

    /// <summary>
    /// Captions cover the columns that the base class does not label. Each key must exactly match a
    /// column name in the query.
    /// </summary>
    protected override void SetColumnCaptions()
    {
        // Unlike the entities that assign a fresh dictionary, this adds to the existing
        // Properties.Captions, so the base map must be in place before the first Add below.
        base.SetColumnCaptions();

        // As with a Dictionary, adding a key that is already present throws, so none of these keys
        // may also be set by the base call. Such an exception stops the method partway, leaving
        // only the keys added up to that point.
        Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        Properties.Captions.Add("HEBKBRID", seCaptions.sBankBranchID);
        Properties.Captions.Add("HECHECKDIGIT", seCaptions.sCheckDigit);
        // The caption for the drawer category comes from sDrawerCaregory, spelled as the resource
        // name stands.
        Properties.Captions.Add("HEDRAWERCAT", seCaptions.sDrawerCaregory);
        // Both guarantor columns are labelled here, while the matching drawer name column gets no
        // caption in this method.
        Properties.Captions.Add("HEGUARANTORCAT", seCaptions.sGuarantorCat);
        Properties.Captions.Add("HEGUARANTORNAME", seCaptions.sGuarantorName);
        // Five each of the user-defined text, number and date columns follow, numbered 01 to 05 to
        // match the query suffixes. Each maps to its own resource rather than a shared format
        // string.
        Properties.Captions.Add("HEUSERDEFTEXT01", seCaptions.sUserdeftext01);
        Properties.Captions.Add("HEUSERDEFTEXT02", seCaptions.sUserdeftext02);
        Properties.Captions.Add("HEUSERDEFTEXT03", seCaptions.sUserdeftext03);
        Properties.Captions.Add("HEUSERDEFTEXT04", seCaptions.sUserdeftext04);
        Properties.Captions.Add("HEUSERDEFTEXT05", seCaptions.sUserdeftext05);
        Properties.Captions.Add("HEUSERDEFNUM01", seCaptions.sUserdefnum01);
        Properties.Captions.Add("HEUSERDEFNUM02", seCaptions.sUserdefnum02);
        Properties.Captions.Add("HEUSERDEFNUM03", seCaptions.sUserdefnum03);
        Properties.Captions.Add("HEUSERDEFNUM04", seCaptions.sUserdefnum04);
        Properties.Captions.Add("HEUSERDEFNUM05", seCaptions.sUserdefnum05);
        Properties.Captions.Add("HEUSERDEFDATE01", seCaptions.sUserdefdate01);
        Properties.Captions.Add("HEUSERDEFDATE02", seCaptions.sUserdefdate02);
        Properties.Captions.Add("HEUSERDEFDATE03", seCaptions.sUserdefdate03);
        Properties.Captions.Add("HEUSERDEFDATE04", seCaptions.sUserdefdate04);
        Properties.Captions.Add("HEUSERDEFDATE05", seCaptions.sUserdefdate05);
        // The array code and name captions are added in separate groups; their order has no effect
        // on the column keys.
        Properties.Captions.Add("HEUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
        // Array codes 01 to 05 come first, then names 01 to 05, giving ten keys that match the ten
        // array columns in the query.
        Properties.Captions.Add("HEUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
        Properties.Captions.Add("HEUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
        Properties.Captions.Add("HEUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
        Properties.Captions.Add("HEUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
        Properties.Captions.Add("HEUSERDEFARRAY01NAME", seCaptions.sUserDeffArray01Name);
        Properties.Captions.Add("HEUSERDEFARRAY02NAME", seCaptions.sUserDeffArray02Name);
        Properties.Captions.Add("HEUSERDEFARRAY03NAME", seCaptions.sUserDeffArray03Name);
        Properties.Captions.Add("HEUSERDEFARRAY04NAME", seCaptions.sUserDeffArray04Name);
        Properties.Captions.Add("HEUSERDEFARRAY05NAME", seCaptions.sUserDeffArray05Name);
        // The three account prefix keys close the map and match the last three columns of the
        // SELECT.
        Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
        Properties.Captions.Add("HEACCPREFIX02", seCaptions.sAccPrefix02);
        Properties.Captions.Add("HEACCPREFIX03", seCaptions.sAccPrefix03);
    }

    #endregion
}
