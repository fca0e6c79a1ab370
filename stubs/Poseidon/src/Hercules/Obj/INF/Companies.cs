// Stands in for the Hercules ERP's typed company data objects (object "Companies" over
// heCompanies, its branches heCompanyBranches and their warehouses heCompWarehouses).
using System;
using Poseidon.Libs.Base.DataObjects;

namespace Hercules.Obj.INF.DataObjects.Companies
{
	public class heCompaniesCollection : poDataObjectsCollection<heCompaniesDataObject>
	{
	}

	public class heCompaniesDataObject : poDataObject
	{
		public enum LegalTypeEnum
		{
			None
		}

		public string ID => GetValue<string>("ID");
		public string Name { get => GetValue<string>("Name"); set => SetValue("Name", value); }
		public string DistinctiveTitle { get => GetValue<string>("DistinctiveTitle"); set => SetValue("DistinctiveTitle", value); }
		public string TffcID { get => GetValue<string>("TffcID"); set => SetValue("TffcID", value); }
		public string TIN { get => GetValue<string>("TIN"); set => SetValue("TIN", value); }
		public DateTime? StartDate { get => GetValue<DateTime?>("StartDate"); set => SetValue("StartDate", value); }
		public LegalTypeEnum LegalType { get => (LegalTypeEnum)GetValue<int>("LegalType"); set => SetValue("LegalType", (int)value); }
		public string PrimaryBranchPrfsID { get => GetValue<string>("PrimaryBranchPrfsID"); set => SetValue("PrimaryBranchPrfsID", value); }
		public string PrimaryBranchTffcID { get => GetValue<string>("PrimaryBranchTffcID"); set => SetValue("PrimaryBranchTffcID", value); }
		public string PrimaryBranchStreet { get => GetValue<string>("PrimaryBranchStreet"); set => SetValue("PrimaryBranchStreet", value); }
		public string PrimaryBranchCity { get => GetValue<string>("PrimaryBranchCity"); set => SetValue("PrimaryBranchCity", value); }
		public string PrimaryBranchPostalCode { get => GetValue<string>("PrimaryBranchPostalCode"); set => SetValue("PrimaryBranchPostalCode", value); }
		public string PrimaryBranchPhone1 { get => GetValue<string>("PrimaryBranchPhone1"); set => SetValue("PrimaryBranchPhone1", value); }

		public heCompanyBranchesCollection CompanyBranches => GetChildren<heCompanyBranchesCollection>("heCompanyBranches", "CompID");
	}

	public class heCompanyBranchesCollection : poDataObjectsCollection<heCompanyBranchesDataObject>
	{
	}

	public class heCompanyBranchesDataObject : poDataObject
	{
		public string ID => GetValue<string>("ID");
		public string CompID { get => GetValue<string>("CompID"); set => SetValue("CompID", value); }
		public string Code { get => GetValue<string>("Code"); set => SetValue("Code", value); }
		public string Name { get => GetValue<string>("Name"); set => SetValue("Name", value); }
		public short? Primary { get => GetValue<short?>("Primary"); set => SetValue("Primary", value); }
		public string Street { get => GetValue<string>("Street"); set => SetValue("Street", value); }
		public string StreetNumber { get => GetValue<string>("StreetNumber"); set => SetValue("StreetNumber", value); }
		public string City { get => GetValue<string>("City"); set => SetValue("City", value); }
		public string PostalCode { get => GetValue<string>("PostalCode"); set => SetValue("PostalCode", value); }
		public string Phone1 { get => GetValue<string>("Phone1"); set => SetValue("Phone1", value); }
		public string Phone2 { get => GetValue<string>("Phone2"); set => SetValue("Phone2", value); }
		public string Fax { get => GetValue<string>("Fax"); set => SetValue("Fax", value); }
		public string Email { get => GetValue<string>("Email"); set => SetValue("Email", value); }
		public string WebSite { get => GetValue<string>("WebSite"); set => SetValue("WebSite", value); }

		public heCompWarehousesCollection CompWarehouses => GetChildren<heCompWarehousesCollection>("heCompWarehouses", "CobrID");
	}

	public class heCompWarehousesCollection : poDataObjectsCollection<heCompWarehousesDataObject>
	{
	}

	public class heCompWarehousesDataObject : poDataObject
	{
		public enum WarehouseTypeEnum
		{
			None
		}

		public string ID => GetValue<string>("ID");
		public string ParentID => GetValue<string>("ParentID");
		public string Code { get => GetValue<string>("Code"); set => SetValue("Code", value); }
		public string Name { get => GetValue<string>("Name"); set => SetValue("Name", value); }
		public int? SortNumber { get => GetValue<int?>("SortNumber"); set => SetValue("SortNumber", value); }
		public WarehouseTypeEnum WarehouseType { get => (WarehouseTypeEnum)GetValue<int>("WarehouseType"); set => SetValue("WarehouseType", (int)value); }
		public short Active { get => GetValue<short>("Active"); set => SetValue("Active", value); }
		public short BlockPurchases { get => GetValue<short>("BlockPurchases"); set => SetValue("BlockPurchases", value); }
		public short BlockSales { get => GetValue<short>("BlockSales"); set => SetValue("BlockSales", value); }
		public short ImpLotSN { get => GetValue<short>("ImpLotSN"); set => SetValue("ImpLotSN", value); }
		public short ImpInvAttr { get => GetValue<short>("ImpInvAttr"); set => SetValue("ImpInvAttr", value); }
		public short ExpLotSN { get => GetValue<short>("ExpLotSN"); set => SetValue("ExpLotSN", value); }
		public short ExpInvAttr { get => GetValue<short>("ExpInvAttr"); set => SetValue("ExpInvAttr", value); }
	}
}
