/*
 * Defines the WinEra bank-branch migration step: it reads every branch from PL_BankBranches and
 * adds column captions to the ones the base class sets.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using Connectivity.Base;
using Entities;

[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfBankBranches")]
public class sedfBankBranches : sedfBankBranchesBase
{
    #region Methods

    /// <summary>
    /// The column names selected here are the keys that SetColumnCaptions uses for its captions.
    /// </summary>
    protected override string GetStatement()
    {
        // HECOMMENTS is always selected as NULL, so branch comments are never carried over from
        // the source.
        string strStatement = $@"SELECT HEMIGRKEY
                                 ,HEBANKID
                                 ,HECODE
                                 ,HENAME
                                 ,HESTREET
                                 ,HECITY
                                 ,HEPOSTALCODE
                                 ,HEPHONE1
                                 ,HEPHONE2
                                 ,HEFAX
                                 ,HEACCPREFIX01
                                 ,NULL AS HECOMMENTS
                           FROM PL_BankBranches";

        return strStatement;
    }

    protected override void SetColumnCaptions()
    {
        // The base captions are set first. The Add calls below then extend that set, unlike steps
        // that replace the whole caption dictionary.
        base.SetColumnCaptions();

        // Each key must match a selected column name exactly for its caption to apply.
        Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        Properties.Captions.Add("HECITY", seCaptions.sCity);
        // The HEPHONE2 column is given the sPhone1 caption.
        Properties.Captions.Add("HEPHONE2", seCaptions.sPhone1);
        Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
    }

    #endregion
}
