/*
 * Defines the migration item that reads banknote stock-taking rows from the PL_BanknoteStockTaking
 * staging table. GetStatement returns a fixed SELECT of 29 columns. SetColumnCaptions lets the
 * base class add its captions first, then gives each of those 29 columns a caption from
 * seCaptions, keyed by the exact column name. The two overrides are linked only by these column
 * names, so adding or removing a column in the query needs the same change in the caption list.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using Connectivity.Base;
using Entities;


/// <summary>
/// The registration key is a string literal rather than nameof, as used by some sibling items, so
/// renaming the class does not change the key this attribute receives.
/// </summary>
[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfBankNotesStockTaking")]
public class sedfBankNotesStockTaking : sedfBankNotesStockTakingBase
{
    #region Methods

    /// <summary>
    /// The $ prefix has no placeholders to fill, so the returned text is exactly the literal below,
    /// with no parameters or values inserted.
    /// </summary>
    protected override string GetStatement()
    {
        // Stock-taking rows are read without a filter. HEBANKNOTEID links each row to a banknote,
        // so banknotes are needed in the target before these rows can resolve.
        string strStatement = $@"SELECT HEMIGRKEY
                                 ,HEOFFICIALDATE
                                 ,HEBANKNOTEID
                                 ,HEENDORSERID
                                 ,HEENDORSERTRADERTYPE
                                 ,HETRANSFEREDTOID
                                 ,HETRANSFERTOTRADERTYPE
                                 ,HEBANKNOTEVALUE
                                 ,HEBANKNOTESTTYPESID
                                 ,HEFENLUSERDEFTEXT01
                                 ,HEFENLUSERDEFTEXT02
                                 ,HEFENLUSERDEFTEXT03
                                 ,HEFENLUSERDEFTEXT04
                                 ,HEFENLUSERDEFTEXT05
                                 ,HEFENLUSERDEFNUM01
                                 ,HEFENLUSERDEFNUM02
                                 ,HEFENLUSERDEFNUM03
                                 ,HEFENLUSERDEFNUM04
                                 ,HEFENLUSERDEFNUM05
                                 ,HEFENLUSERDEFDATE01
                                 ,HEFENLUSERDEFDATE02
                                 ,HEFENLUSERDEFDATE03
                                 ,HEFENLUSERDEFDATE04
                                 ,HEFENLUSERDEFDATE05
                                 ,HEFENLUSERDEFARRAY01CODE
                                 ,HEFENLUSERDEFARRAY02CODE
                                 ,HEFENLUSERDEFARRAY03CODE
                                 ,HEFENLUSERDEFARRAY04CODE
                                 ,HEFENLUSERDEFARRAY05CODE
                          FROM PL_BanknoteStockTaking";

        // With no ORDER BY, the rows come back in whatever order the database chooses.
        return strStatement;
    }

    protected override void SetColumnCaptions()
    {
        // This runs before the Add calls below, so those entries are added after whatever the base
        // class puts in.
        base.SetColumnCaptions();

        // Every selected column gets its own caption here. Adding a column to the query without
        // adding a caption here leaves it without a heading.
        Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        Properties.Captions.Add("HEOFFICIALDATE", seCaptions.sOfficialDate);
        Properties.Captions.Add("HEBANKNOTEID", seCaptions.sBankNoteID);
        // Endorser and transferee are each described by an id plus a trader type column, and each
        // of the four columns gets its own caption.
        Properties.Captions.Add("HEENDORSERID", seCaptions.sEndorserID);
        Properties.Captions.Add("HEENDORSERTRADERTYPE", seCaptions.sEndorserTraderType);
        Properties.Captions.Add("HETRANSFEREDTOID", seCaptions.sTransferedToID);
        Properties.Captions.Add("HETRANSFERTOTRADERTYPE", seCaptions.sTransferToTraderType);
        Properties.Captions.Add("HEBANKNOTEVALUE", seCaptions.sBankNoteValue);
        // The HEBANKNOTESTTYPESID key is captioned with sBankNoteTypeID, a resource whose name
        // differs from the column's.
        Properties.Captions.Add("HEBANKNOTESTTYPESID", seCaptions.sBankNoteTypeID);
        // The HEFENLUSERDEF keys reuse the plain user-defined caption resources; text, number,
        // date and array code each fill slots 01 to 05, in the same order as the SELECT list.
        Properties.Captions.Add("HEFENLUSERDEFTEXT01", seCaptions.sUserdeftext01);
        Properties.Captions.Add("HEFENLUSERDEFTEXT02", seCaptions.sUserdeftext02);
        Properties.Captions.Add("HEFENLUSERDEFTEXT03", seCaptions.sUserdeftext03);
        Properties.Captions.Add("HEFENLUSERDEFTEXT04", seCaptions.sUserdeftext04);
        Properties.Captions.Add("HEFENLUSERDEFTEXT05", seCaptions.sUserdeftext05);
        Properties.Captions.Add("HEFENLUSERDEFNUM01", seCaptions.sUserdefnum01);
        Properties.Captions.Add("HEFENLUSERDEFNUM02", seCaptions.sUserdefnum02);
        Properties.Captions.Add("HEFENLUSERDEFNUM03", seCaptions.sUserdefnum03);
        Properties.Captions.Add("HEFENLUSERDEFNUM04", seCaptions.sUserdefnum04);
        Properties.Captions.Add("HEFENLUSERDEFNUM05", seCaptions.sUserdefnum05);
        Properties.Captions.Add("HEFENLUSERDEFDATE01", seCaptions.sUserdefdate01);
        Properties.Captions.Add("HEFENLUSERDEFDATE02", seCaptions.sUserdefdate02);
        Properties.Captions.Add("HEFENLUSERDEFDATE03", seCaptions.sUserdefdate03);
        Properties.Captions.Add("HEFENLUSERDEFDATE04", seCaptions.sUserdefdate04);
        Properties.Captions.Add("HEFENLUSERDEFDATE05", seCaptions.sUserdefdate05);
        // Only the code of each user-defined array is selected and captioned here; no array name
        // column is read for this item.
        Properties.Captions.Add("HEFENLUSERDEFARRAY01CODE", seCaptions.sUserDeffArray01Code);
        Properties.Captions.Add("HEFENLUSERDEFARRAY02CODE", seCaptions.sUserDeffArray02Code);
        Properties.Captions.Add("HEFENLUSERDEFARRAY03CODE", seCaptions.sUserDeffArray03Code);
        Properties.Captions.Add("HEFENLUSERDEFARRAY04CODE", seCaptions.sUserDeffArray04Code);
        Properties.Captions.Add("HEFENLUSERDEFARRAY05CODE", seCaptions.sUserDeffArray05Code);
    }

    #endregion
}
