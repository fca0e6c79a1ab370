/*
 * Supplies the SQL that reads salesmen for migration under the Business system type, mapping
 * person fields to HE-prefixed target columns.
 */
using Db = Poseidon.Libs.Db;
using Poseidon.Libs.Config;

using Hercules.Obj.INF.DataObjects.Masters;

using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
	[sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfSalesmen")]
	public class sedfSalesmen : sedfSalesmenBase
	{
		protected override string GetStatement()
		{
			// The inner join keeps only persons with a salesman row. HEMANAGERID is null when no
			// detail row matches. Rows are ordered by salesman kind, descending, then by code.
			return @"SELECT   
						prsn.IDPersn HESALESMANID,
						smanDet.IDSMan HEMANAGERID,
						prsn.Dscr HENAME,
						prsn.AHF_dscr HEFIRSTNAME,
						prsn.HusbandName HESPOUSENAME,
						prsn.AFM HETIN,
						prsn.ADT HEIDENTITYCARDNUMBER,
						0 HEPHONETYPE1,
						prsn.Phone HEPHONE, 
						1 HEPHONETYPE2,
						prsn.Mbl HEMOBILE,
						prsn.EMail HEEMAIL,
						prsn.Birth HEBIRTHDATE,
						prsn.Cmnt HECOMMENT,
						1 HEKIND, 1 HEISSALESMAN, 0 HETYPE
						from AH_Persn prsn
						join SC_SMan sman on prsn.IDPersn = sman.IDSMan
						left join SC_SManDet smanDet on sman.IDSMan = smanDet.IDSManDet
						order by sman.kind desc, sman.cd";
		}
	}
}
