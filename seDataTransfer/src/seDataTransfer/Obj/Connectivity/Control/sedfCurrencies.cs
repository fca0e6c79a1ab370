/*
 * Exports every currency with its ISO code and its price and value decimal counts, using the ID as
 * both migration key and text code. Existing currencies are matched by name.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCurrencies")]
    public class sedfCurrencies : sedfCurrenciesBase
    {
        protected override string GetStatement()
        {
            // No filter is applied, so each currency is taken whether or not any record uses it.
            return @"SELECT 
CUR.ID AS HEMIGRKEY,
CONVERT(VARCHAR(15), CUR.ID) AS HECODE,
CUR.[NAME] AS HENAME,
CUR.ISOCODE AS HEISOSYMBOL,
CUR.PRICEDECIMALS AS HEPRICEDECS,
CUR.DECIMALCOUNT AS HEVALUEDECS 
FROM EliteUser.CUR [CUR]";
        }
        public override void Init()
        {
            base.Init();
            Properties.EntityMapping = new System.Tuple<string, string>("HENAME", "HENAME");
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HENAME", seCaptions.sName);
        }

    }
}
