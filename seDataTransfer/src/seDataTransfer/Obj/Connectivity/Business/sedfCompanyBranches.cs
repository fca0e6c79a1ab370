/*
 * Reads the address sites of one company from F_Sites, with a company join and an optional city
 * lookup, and copies address and contact columns onto a company-branch data object. GetStatement
 * produces the rows, and MappingProperties runs on each row. It lets the base class map its fields
 * first, then sets the extra branch fields from the HE-prefixed aliases.
 */
using Hercules.Obj.INF.DataObjects.Companies;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System.Data;
using System.Linq;
using poSys = Poseidon.Libs.Base.poSys;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfCompanyBranches))]
    public class sedfCompanyBranches : sedfCompanyBranchesBase
    {
        protected override string GetStatement()
        {
            // Only sites of company id 1 are read. HEPRIMARY is 1 when ADDTP is 0 and 0 for any
            // other type, so a site with ADDTP 3 is not primary. The left join keeps sites without
            // a city, and those rows get a null HECITY.
            return @"SELECT
                     s.IDAdds HECOMPANYBRANCHESID, s.IDComp HECOMPID, s.cd HECODE, s.dscr HENAME,
					case s.ADDTP when 0 then 1 else 0 end HEPRIMARY, s.Strt HESTREET, s.StrtN HESTREETNUMBER,
					s.ZIP HEPOSTALCODE, s.PHONE1 HEPHONE1, s.PHONE2 HEPHONE2, s.FAX HEFAX, s.EMail HEEMAIL,
					s.WebSite HEWEBSITE, ct.DSCR HECITY
					from F_Sites s
					join F_Company c on s.IDComp = c.IDComp
					left join APA_City ct on s.IDCITY = ct.IDCity
					where
					s.IDComp = 1 ";
        }
        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            // Base mapping runs first. The lines below cast to heCompanyBranchesDataObject and
            // convert each column with ConvertToStringOrNull, so the column names must match the
            // aliases in GetStatement.
            base.MappingProperties(dtobejct, row);
            (dtobejct as heCompanyBranchesDataObject).Code = poSys.ConvertToStringOrNull(row["HECODE"]);
            (dtobejct as heCompanyBranchesDataObject).Street = poSys.ConvertToStringOrNull(row["HESTREET"]);
            (dtobejct as heCompanyBranchesDataObject).StreetNumber = poSys.ConvertToStringOrNull(row["HESTREETNUMBER"]);
            (dtobejct as heCompanyBranchesDataObject).PostalCode = poSys.ConvertToStringOrNull(row["HEPOSTALCODE"]);
            (dtobejct as heCompanyBranchesDataObject).Phone1 = poSys.ConvertToStringOrNull(row["HEPHONE1"]);
            (dtobejct as heCompanyBranchesDataObject).Phone2 = poSys.ConvertToStringOrNull(row["HEPHONE2"]);
            (dtobejct as heCompanyBranchesDataObject).Fax = poSys.ConvertToStringOrNull(row["HEFAX"]);
            (dtobejct as heCompanyBranchesDataObject).Email = poSys.ConvertToStringOrNull(row["HEEMAIL"]);
            (dtobejct as heCompanyBranchesDataObject).WebSite = poSys.ConvertToStringOrNull(row["HEWEBSITE"]);
            (dtobejct as heCompanyBranchesDataObject).City = poSys.ConvertToStringOrNull(row["HECITY"]);
        }
    }
}
