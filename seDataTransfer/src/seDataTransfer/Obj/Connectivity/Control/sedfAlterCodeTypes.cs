/*
 * Lists each distinct non-null ISBARCODE value from the AIC table as an alternative-code type. The
 * value itself serves as both the migration key and the code, and captions are added for the extra
 * columns.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfAlterCodeTypes")]
    public class sedfAlterCodeTypes : sedfAlterCodeTypesBase
    {
        protected override string GetStatement()
        {
            // Known flag values get a fixed Greek label. Any other value, for example 3, falls to
            // the ELSE branch and gets the generic label followed by "3". HEUNIQUE is 1 on every
            // row.
            return @"select 
Distinct 
	   ISBARCODE AS HEMIGRKEY
	   ,ISBARCODE AS HECODE
	   ,(case ISBARCODE WHEN 0 THEN 'Εναλλακτικός Κωδικός'
	   WHEN 1 THEN 'Barcode'
	   WHEN 2 THEN 'Ειδικό'
	   WHEN 4 THEN 'Εκτυπώνεται Barcode'
	   WHEN 5 THEN 'Απλός Κωδικός'
	   WHEN 8 THEN 'Εκτυπώνεται σε καταστάσεις'
	   WHEN 16 THEN 'ΗΦΤΜ'
	   WHEN 32 THEN 'Μοναδικός'
	   ELSE 'Εναλλακτικός Κωδικός ' + CAST(ISBARCODE AS NVARCHAR(15)) END ) AS HENAME
	  ,1 AS HEUNIQUE
From 
	EliteUser.AIC [AIC]
where
	ISBARCODE IS NOT NULL";
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
            Properties.Captions.Add("HECODE", seCaptions.sCode);
            Properties.Captions.Add("HEUNIQUE", seCaptions.sUnique);
        }
    }
}
