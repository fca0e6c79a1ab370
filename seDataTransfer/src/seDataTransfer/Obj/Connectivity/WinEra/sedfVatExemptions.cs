/*
 * Supplies the WinEra query for VAT exemptions from PL_VatExemptions. After the base
 * initialisation, it pairs names for entity matching and sets ResolveDifferences to 0.
 */
using Poseidon.Libs.Client;
using Poseidon.Libs.Base;
using Hercules.Obj.INF.DataObjects;
using Hercules.Obj.STH.DataObjects;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    [sedfMigrationItem("Hercules", sedfSystemType.WinEra, "sedfVatExemptions")]
    public class sedfVatExemptions: sedfNoVatLawsBase
    {
        protected override string GetStatement()
        {
            // Key, code and name are all that is read; no captions or row mapping are overridden
            // in this class.
            return @"SELECT HEMIGRKEY
                                 ,HECODE
                                 ,HENAME
                           FROM PL_VatExemptions";
        }

        public override void Init()
        {
            base.Init();
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME"); //Hercules
            Properties.ResolveDifferences = 0; //else error occures
        }
    }
}
