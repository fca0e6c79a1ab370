/*
 * These xUnit tests check what the source entities read from the sample databases. Each test
 * writes rows through the shared fixture's Source. It then builds the wizard's setup with Setup,
 * which it may adjust, and reads an entity's rows or schema. The class fixture is shared, so rows
 * one test writes stay visible to the other tests in this class. The "Host" collection keeps these
 * tests from running in parallel with the other tests in that collection.
 */
using System;
using System.Data;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>The rows the source statements read when the sample holds a case their transfer meets.</summary>
	[Collection("Host")]
	public class SourceRowsTests : IClassFixture<SourceFixture>
	{
		private readonly SourceFixture f;

		public SourceRowsTests(SourceFixture f)
		{
			this.f = f;
		}

		/// <summary>
		/// Each call creates every entity of the setup's system again, so it reads the data as it
		/// stands at that moment. It picks the entity by its class name with the connectivity
		/// namespace removed, and returns all rows of the first table. An unknown name throws
		/// KeyNotFoundException.
		/// </summary>
		private DataRow[] Rows(sedfSystemSetup setup, string entity) =>
			f.Entities<sedfMigrationItemAttribute>(setup)[entity].GetResultSet().Tables[0].Select();

		[Fact]
		public void AtlantisSeriesAreThoseOfTheDocumentsTheirEntriesRead()
		{
			// Warehouse documents: one dated before the range and approved in it, one dated in it and approved
			// after it; a customer income document of the second kind.
			f.Source("Atlantis", @"INSERT INTO docseries (codeid, comid, code, descr, domaintype, handmode) VALUES
				(10, '1', 'ΔΕΔ-Α', 'Δελτίο Α', 9, 0), (11, '1', 'ΔΕΔ-Β', 'Δελτίο Β', 9, 0), (12, '1', 'ΕΣ-Α', 'Έσοδα', 1, 0);
				INSERT INTO fintrade (id, comid, source, dsrid, cusid, ftrdate, approvaldate, approved, iscancelled) VALUES
				(100, '1', 7, 10, NULL, '2023-12-30 00:00:00', '2024-01-05 00:00:00', 1, 0), (101, '1', 7, 11, NULL, '2024-12-30 00:00:00', '2025-01-03 00:00:00', 1, 0),
				(102, '1', 3, 12, 1, '2024-12-30 00:00:00', '2025-01-03 00:00:00', 1, 0);
				INSERT INTO storetrade (ftrid, stoid) VALUES (100, 1), (101, 1), (102, 1);
				INSERT INTO storetradelines (id, comid, ftrid, iteid) VALUES (1, '1', 100, 1), (2, '1', 101, 1);
				INSERT INTO varcomtrades (codeid, comid, groupvalue, debitupd, creditupd) VALUES (1, '1', 0, 1, 0);
				INSERT INTO comtradelines (comid, ftrid, vctid) VALUES ('1', 102, 1)");
			var setup = f.Setup(sedfSystemType.Atlantis);

			// Distinct collapses the many entry rows of one series. Only 10 is expected: document
			// 100, approved on 2024-01-05, falls inside the setup's range of 2024-01-01 to
			// 2024-12-31. Document 101, dated 2024-12-30 and approved on 2025-01-03, does not.
			var transactions = Rows(setup, "Atlantis.sedfWarehouseTransactions").Select(r => Convert.ToInt32(r["heDocSeriesID"])).Distinct();
			Assert.Equal(new[] { 10 }, transactions);
			// The series list must match the series of the transactions exactly, with no unused
			// series 11.
			Assert.Equal(new[] { 10 }, Rows(setup, "Atlantis.sedfWarehousesDocSeries").Select(r => Convert.ToInt32(r["CODEID"])));

			// Document 102 has the same dates as 101, yet its series 12 is expected here.
			Assert.Equal(new[] { 12 }, Rows(setup, "Atlantis.sedfCustomerIncomeEntries").Select(r => Convert.ToInt32(r["hedocseriesid"])).Distinct());
			Assert.Equal(new[] { 12 }, Rows(setup, "Atlantis.sedfChargesDocSeries").Select(r => Convert.ToInt32(r["codeid"])));
		}

		[Fact]
		public void AtlantisItemStockTakingEndsBeforeTheNextYearThatTheRangeEndsOn()
		{
			f.Source("Atlantis", @"INSERT INTO fiscyear (codeid, comid, begindate, enddate) VALUES (3, '1', '2025-01-01 00:00:00', '2025-12-31 00:00:00');
				INSERT INTO storebalancesheet (comid, fyeid, fipid, masterid, stoid, importprqty) VALUES ('1', 2, 0, 1, 1, 10), ('1', 3, 0, 1, 1, 12)");
			var setup = f.Setup(sedfSystemType.Atlantis);
			// This moves the range's end to the first day of fiscal year 3. Only year 2's quantity
			// of 10 should remain, and year 3's 12 should not.
			setup.QueryParams.Single(p => p.ParamName == "dateTo").ParamValue = "2025-01-01";

			Assert.Equal(new[] { 10m }, Rows(setup, "Atlantis.sedfItemStockTaking").Select(r => Convert.ToDecimal(r["heaqty"])));
		}

		[Fact]
		public void AtlantisChargesAndChargeGroupsKeepTheirMeaningAndTheirCodesApart()
		{
			// The same excise mode on a withholding and on another charge; two items whose charge ids run
			// together into the same digits (3 and 12, 31 and 2).
			f.Source("Atlantis", @"INSERT INTO spsurcharges (codeid, comid, calcmode, descr, efkmode, iswithholding) VALUES
				(3, '1', 0, 'ΕΦΚ', 1, 0), (12, '1', 0, 'ΕΦΚ παρακράτηση', 1, 1), (31, '1', 0, 'Ανακύκλωση', 2, 0), (2, '1', 0, 'Μεταφορικά', 0, 0);
				INSERT INTO expensesanalysis (comid, surid) VALUES ('1', 3), ('1', 12);
				UPDATE material SET surid1 = 3, surid2 = 12 WHERE id = 1;
				UPDATE material SET surid1 = 31, surid2 = 2 WHERE id = 2");
			var setup = f.Setup(sedfSystemType.Atlantis);

			var charges = Rows(setup, "Atlantis.sedfAdditionDocCharges");
			// Codes 3 and 12 share excise mode 1, so a single distinct description is expected.
			Assert.Equal(new[] { "Ειδικός Φόρος Κατανάλωσης" }, charges.Select(r => (string)r["efkmodedescr"]).Distinct());

			var groups = Rows(setup, "Atlantis.sedfItemChargesGroups").Select(r => (string)r["hecode"]).ToList();
			// A count of 2 proves that the digit-overlapping pairs did not produce the same code.
			Assert.Equal(2, groups.Distinct().Count());
			var items = Rows(setup, "Atlantis.sedfItems").Select(r => (string)r["surchargegroupcodes"]).Where(c => c != "");
			// Both sides are sorted, so only the set of codes matters. Items without charges are
			// dropped by the empty-string filter.
			Assert.Equal(groups.OrderBy(c => c), items.OrderBy(c => c));
		}

		[Fact]
		public void ControlBankNotesServicesAndCustomersComeOnceForEachOfTheirRows()
		{
			// A note in an open year and a service of a company with two closed years; a customer on a price
			// list of two lines.
			f.Source("Control", @"INSERT INTO FYE (ID, COMID, BEGINDATE, STATE) VALUES (2, 1, '2025-01-01 00:00:00', 1), (0, 1, '2023-01-01 00:00:00', 3);
				INSERT INTO BTT (ID, BILLUPD, CURRPOSSESSORUPD) VALUES (1, 0, 0);
				INSERT INTO BLL (ID, ABBREVIATION, COMID) VALUES (1, 'ΓΡ-1', 1);
				INSERT INTO BLT (ID, BLLID, COMID, BTTID, FYEID, BRAID, ORIGIN, POSSESSORDOMAINTYPE) VALUES (1, 1, 1, 1, 2, 1, 4, 1);
				INSERT INTO RSE (ID, ABBREVIATION, NAME, COMID, MAYTRANSACT) VALUES (9, 'ΥΠ-1', 'Μεταφορά', 1, 1);
				INSERT INTO IIF (ITEID, FYEID, RETAILPRICE) VALUES (9, 0, 9), (9, 1, 10)");
			var setup = f.Setup(sedfSystemType.Control);
			// Assert.Single fails if the two FYE rows duplicate the note.
			var note = Assert.Single(Rows(setup, "Control.sedfBankNotesStockTaking"));
			Assert.Equal(new DateTime(2024, 1, 1), Convert.ToDateTime(note["HEBEGINDATE"]));
			// Of the two IIF rows for item 9, the one for year 1 with price 10 is expected, and
			// only one service row.
			Assert.Equal(10m, Convert.ToDecimal(Assert.Single(Rows(setup, "Control.sedfServices"))["HERETAILPRICE"]));

			// This counts customer 1's rows before the price list is linked, and the later count
			// must match. Two price-list lines must not double the customer.
			int rows = Rows(setup, "Control.sedfCustomers").Count(r => Convert.ToInt32(r["HEMIGRKEY"]) == 1);
			f.Source("Control", @"INSERT INTO PLC (ID, NAME) VALUES (1, 'Χονδρική');
				INSERT INTO PLL (ID, PLCID, ABBREVIATION, COMID) VALUES (1, 1, 'Χ-1', 1), (2, 1, 'Χ-2', 1);
				UPDATE CUA SET PLCID = 1 WHERE ID = 1");
			Assert.Equal(rows, Rows(setup, "Control.sedfCustomers").Count(r => Convert.ToInt32(r["HEMIGRKEY"]) == 1));
		}

		[Fact]
		public void BusinessSupplierSettlementsCaptionTheirSupplierColumns()
		{
			var entity = f.Entities<sedfMigrationItemAttribute>(f.Setup(sedfSystemType.Business))["Business.sedfSupplierSettlementsEntries"];
			// This reads the column names from the query schema without running the query.
			var columns = entity.GetQuerySchema().Rows.Cast<DataRow>().Select(r => (string)r["ColumnName"]).ToList();

			Assert.Contains("HEFINANCIALENTRIESHESPLRID", columns);
			Assert.Contains("HEFINANCIALENTRIESHESPLRID", entity.Properties.Captions.Keys);
			// No caption containing CSTM may name a column that the query lacks.
			Assert.Empty(entity.Properties.Captions.Keys.Where(k => k.Contains("CSTM") && !columns.Contains(k)));
		}
	}
}
