/*
 * Returns the selected company's branches with their address and phone fields under the target
 * column names, and captions the migration key column.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Control
{
    [sedfMigrationItem("Hercules", sedfSystemType.Control, "sedfCompanyBranches")]
    public class sedfCompanyBranches : sedfCompanyBranchesBase
    {
        protected override string GetStatement()
        {
            // Fax, email and website are not read from the branch table. They are returned as
            // NULL, so every branch row carries them empty.
            return @"SELECT
	BRA.ID AS HEMIGRKEY,
	BRA.ABBREVIATION AS HECODE,
	BRA.[NAME] AS HENAME,
	BRA.ISMAIN AS HEPRIMARY,
	BRA.STREET AS HESTREET,
    BRA.STRNUMBER AS HESTREETNUMBER,
    BRA.ZIPCODE AS HEPOSTALCODE,
	BRA.CITY AS HECITY,
    BRA.PHONE1 AS HEPHONE1,
    BRA.PHONE2 AS HEPHONE2,
	NULL AS HEFAX,
	NULL AS HEEMAIL,
	NULL AS HEWEBSITE

FROM 
	EliteUser.BRA BRA 
WHERE BRA.COMID=@COMPANYID";
        }
        protected override void SetColumnCaptions()
        {
            base.SetColumnCaptions();
            Properties.Captions.Add("HEMIGRKEY", seCaptions.sMigKey);
        }
    }
}
