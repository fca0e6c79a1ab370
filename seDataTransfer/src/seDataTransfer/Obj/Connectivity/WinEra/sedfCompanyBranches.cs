/*
 * Supplies the WinEra source query for company branches. Caption handling and the rest of the
 * item's behaviour come from sedfCompanyBranchesBase, and one extra caption is added here for the
 * migration key.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfCompanyBranches")]
    public class sedfCompanyBranches: sedfCompanyBranchesBase
    {
        protected override string GetStatement()
        {
            // HEMIGRKEY is selected twice, once under its own name and once as
            // HECOMPANYBRANCHESID, so both columns hold the same value in each row.
            return @"SELECT HEMIGRKEY
                                 ,HEMIGRKEY AS HECOMPANYBRANCHESID
                                 ,HECODE
                                 ,HENAME
                                 ,HEPRIMARY
                                 ,HESTREET
                                 ,HESTREETNUMBER
                                 ,HEPOSTALCODE
                                 ,HECITY
                                 ,HEPHONE1
                                 ,HEPHONE2
                                 ,HEFAX
                                 ,HEEMAIL
                                 ,HEWEBSITE
                           FROM PL_CompanyBranches";

        }

        protected override void SetColumnCaptions()
        {
            // The base captions are built first, and the migration key caption is then added to
            // them.
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        }
    }
}
