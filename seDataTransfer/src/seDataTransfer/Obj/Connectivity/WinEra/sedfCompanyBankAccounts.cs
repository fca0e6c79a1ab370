/*
 * Reads company bank accounts for a WinEra migration from PL_company_accounts, reusing the base
 * bank-account item: Init configures mapping and ID storage, GetStatement supplies the rows, and
 * SetColumnCaptions adds headings for the key and code columns.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using System;
using Connectivity.Base;
using Entities;


[sedfMigrationItem(
    "Hercules", sedfSystemType.WinEra, "sedfCompanyBankAccounts")]
public class sedfCompanyBankAccounts : sedfCompanyBankAccountsBase
{
    #region Methods

    public override void Init()
    {
        base.Init();

        // Assigned after base.Init, so it replaces any mapping the base set; source HECODE is
        // paired with HEACCOUNTNUMBER.
        Properties.EntityMapping = new Tuple<string, string>("HECODE", "HEACCOUNTNUMBER");
        Properties.StorePylonID = true;
    }

    protected override string GetStatement()
    {
        string strStatement = $@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                           FROM PL_company_accounts";

        return strStatement;
    }

    protected override void SetColumnCaptions()
    {
        base.SetColumnCaptions();

        Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        Properties.Captions.Add("HECODE", seCaptions.sCode);
    }

    #endregion
}
