// Stands in for the Hercules ERP's system parameters (service heSystemParams) of the session's
// company, read from the host database: the current company (the first of HECOMPANIES by code),
// fiscal years, decimals, the auto-code arrays and the code set-ups of the masters (he*Params).
using System;
using System.Data;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Reeb.SqlOM;

namespace Hercules.Libs.Base
{
	public class heSystemParams
	{
		private readonly IpoAppContext appContext;
		private DataRow company;

		public heSystemParams(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		private DataRow Company
		{
			get
			{
				if (company == null)
				{
					var query = new poSelectQuery("HECOMPANIES");
					query.AddColumns("*");
					query.OrderByTerms.Add(new OrderByTerm("HECODE", query.BaseTable));
					query.Top = 1;
					DataTable table = appContext.Db.SqlOmExecuteResultSet(query).Tables[0];
					company = table.Rows.Count > 0 ? table.Rows[0] : null;
				}
				return company;
			}
		}

		public string CurrentCompanyID => poSys.ConvertToStringOrNull(Company?["HEID"]);
		public string CurrentCompanyName => poSys.ConvertToStringOrNull(Company?["HENAME"]);
		public int CompanyPriceDecs => poSys.ConvToInt32OrZero(Company?["HEPRICEDECS"]);
		public int CompanyValueDecs => poSys.ConvToInt32OrZero(Company?["HEVALUEDECS"]);

		public heFiscalYearParams FiscalYear => new heFiscalYearParams(appContext);

		/// <summary>Whether the installation is a Pylon entry edition (POSYS 'Pylon Entry' = 1).</summary>
		public bool IsPylonEntry
		{
			get
			{
				var args = new poDbCommandArgs();
				return poSys.ConvToInt32OrZero(appContext.Db.ExecuteScalar("SELECT POVALINT FROM POSYS WHERE POKEY = " + args.AddValue("Pylon Entry"), args)) == 1;
			}
		}

		/// <summary>Whether heAutoCodeArrays gives the array (table name, any case) automatic codes.</summary>
		public bool IsAutoCodeArray(string tableName)
		{
			var query = new poSelectQuery("HEAUTOCODEARRAYS");
			query.AddColumns("HEAUTOCODE");
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Raw("UPPER([HEAUTOCODEARRAYS].[HETABLENAME])"), query.ParameterValue(tableName?.ToUpperInvariant()), CompareOperator.Equal));
			return poSys.ConvToInt32OrZero(appContext.Db.SqlOmExecuteScalar(query)) == 1;
		}

		/// <summary>Forgets cached auto-code settings; IsAutoCodeArray reads the database on each call, so none are kept.</summary>
		public void ClearAutoCodeArrays()
		{
		}

		public heAgentParams Agent => new heAgentParams { AgentsCodeSetupID = CodeSetup("HEAGENTPARAMS", "HEAGNTCDSTID") };
		public heBankParams Bank => new heBankParams { BankCodeSetupID = CodeSetup("HEBANKPARAMS", "HEBANKCDSTID") };
		public heBanknoteParams Banknote => new heBanknoteParams { BanknoteCodeSetupID = CodeSetup("HEBANKNOTEPARAMS", "HEBNNTCDSTID") };
		public heContactParams Contact => new heContactParams { ContactsCodeSetupID = CodeSetup("HECONTACTPARAMS", "HECNTCCDSTID") };
		public heCreditorParams Creditor => new heCreditorParams { CreditorsCodeSetupID = CodeSetup("HECREDITORPARAMS", "HECRDRCDSTID") };
		public heCustomerParams Customer => new heCustomerParams { CustomersCodeSetupID = CodeSetup("HECUSTOMERPARAMS", "HECSTMCDSTID") };
		public heDebtorParams Debtor => new heDebtorParams { DebtorsCodeSetupID = CodeSetup("HEDEBTORPARAMS", "HEDBTRCDSTID") };
		public heItemParams Item => new heItemParams { ItemsCodeSetupID = CodeSetup("HEITEMPARAMS", "HEITEMCDSTID") };
		public heSupplierParams Supplier => new heSupplierParams { SuppliersCodeSetupID = CodeSetup("HESUPPLIERPARAMS", "HESPLRCDSTID") };

		/// <summary>The code set-up the company's parameters row of the table holds, or null.</summary>
		private string CodeSetup(string table, string field)
		{
			var query = new poSelectQuery(table);
			query.AddColumns(field);
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HECOMPID"), query.ParameterValue(CurrentCompanyID), CompareOperator.Equal));
			return poSys.ConvertToStringOrNull(appContext.Db.SqlOmExecuteScalar(query));
		}
	}

	public class heFiscalYearParams
	{
		private readonly IpoAppContext appContext;

		internal heFiscalYearParams(IpoAppContext appContext)
		{
			this.appContext = appContext;
		}

		/// <summary>The fiscal year of the company that holds the date, or null.</summary>
		public string GetFiscalYearID(string companyID, DateTime date)
		{
			var args = new poDbCommandArgs();
			return poSys.ConvertToStringOrNull(appContext.Db.ExecuteScalar("SELECT HEID FROM HEFISCALYEAR WHERE HECOMPID = " + args.AddValue(companyID)
				+ " AND HESTARTDATE <= " + args.AddValue(date) + " AND HEENDDATE >= " + args.AddValue(date), args));
		}

		/// <summary>The currency of the fiscal year, or null.</summary>
		public string GetFiscalYearCurrID(string fiscalYearID)
		{
			var args = new poDbCommandArgs();
			return poSys.ConvertToStringOrNull(appContext.Db.ExecuteScalar("SELECT HECURRID FROM HEFISCALYEAR WHERE HEID = " + args.AddValue(fiscalYearID), args));
		}
	}

	public class heAgentParams { public string AgentsCodeSetupID { get; internal set; } }
	public class heBankParams { public string BankCodeSetupID { get; internal set; } }
	public class heBanknoteParams { public string BanknoteCodeSetupID { get; internal set; } }
	public class heContactParams { public string ContactsCodeSetupID { get; internal set; } }
	public class heCreditorParams { public string CreditorsCodeSetupID { get; internal set; } }
	public class heCustomerParams { public string CustomersCodeSetupID { get; internal set; } }
	public class heDebtorParams { public string DebtorsCodeSetupID { get; internal set; } }
	public class heItemParams { public string ItemsCodeSetupID { get; internal set; } }
	public class heSupplierParams { public string SuppliersCodeSetupID { get; internal set; } }
}
