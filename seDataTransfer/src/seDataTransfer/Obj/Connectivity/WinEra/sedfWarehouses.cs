/*
 * Reads WinEra warehouses from PL_warehouses as stock spaces for the heCompWarehouses provider,
 * extending the base stock-space item with branch and account-prefix columns and their headings.
 */
namespace seDataTransfer.Obj.Connectivity.WinEra;

using Connectivity.Base;
using Entities;

[sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfWarehouses")]
public class sedfWarehouses : sedfStockSpaceBase
{
    #region Methods

    public override void Init()
    {
        base.Init();

        Properties.InitProvider("Hercules;heCompWarehouses;default");
    }

    protected override string GetStatement()
    {
        // HECMBRID is selected twice: once under its own name, captioned as the branch ID, and
        // once as HECOMPANYBRANCHID carrying the same value.
        string strStatement = $@"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                                 ,HECMBRID
                                 ,HECMBRID AS HECOMPANYBRANCHID
                                 ,HECMBRNAME
                                 ,HEACCPREFIX01
                           FROM PL_warehouses";

        return strStatement;
    }

    protected override void SetColumnCaptions()
    {
        // Base headings come first; this method then adds headings for the key, branch and prefix
        // columns.
        base.SetColumnCaptions();

        Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        Properties.Captions.Add("HECMBRID", seCaptions.sBranchID);
        Properties.Captions.Add("HECMBRNAME", seCaptions.sBranchName);
        Properties.Captions.Add("HEACCPREFIX01", seCaptions.sAccPrefix01);
    }

    #endregion
}
