/*
 * Checks each source system's options class against the sample databases of the shared
 * SourceFixture. Options creates an entity on a setup and takes the options it picked, so each
 * test also confirms the class matches the system. The tests then check connections, list
 * databases and run one dated Business statement with two different dates.
 */
using System;
using System.Data;
using System.Linq;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>The option classes of the source systems against the sample databases.</summary>
	[Collection("Host")]
	public class SourceOptionsTests : IClassFixture<SourceFixture>
	{
		private readonly SourceFixture f;

		public SourceOptionsTests(SourceFixture f)
		{
			this.f = f;
		}

		/// <summary>The system's option class, chosen by the entities' own Create.</summary>
		private static IsedfDbOptions Options(sedfSystemSetup setup)
		{
			var entity = new sedfEntityBase();
			entity.Create(setup);
			// Create picks the class by system, so Atlantis must give sedfAtlantisOptions.
			Assert.Equal("sedf" + setup.SystemType + "Options", entity.Db.GetType().Name);
			return entity.Db;
		}

		[Theory]
		[InlineData(sedfSystemType.Atlantis, "Cannot open database")]
		[InlineData(sedfSystemType.Business, "Cannot open database")]
		[InlineData(sedfSystemType.WinEra, "Cannot open database")]
		[InlineData(sedfSystemType.Control, "Cannot open database")]
		[InlineData(sedfSystemType.Capital, "Data source name not found")]
		public void CheckConnectionSucceedsAndReportsAMissingDatabase(sedfSystemType system, string error)
		{
			var logger = Options(f.Setup(system)).CheckConnection();
			Assert.False(logger.HasErrors(), logger.GetMessagesDescriptions());

			// Capital connects through a DSN rather than a database name, so its DSN is changed
			// too, which yields the ODBC error instead.
			var missing = f.Setup(system, "Missing");
			if (system == sedfSystemType.Capital)
				missing.DataSource = "Missing";
			logger = Options(missing).CheckConnection();
			Assert.True(logger.HasErrors());
			Assert.Contains(error, logger.GetMessagesDescriptions());
		}

		[Fact]
		public void GetDatabaseListListsTheSampleDatabases()
		{
			var options = (sedfSQLOptions)Options(f.Setup(sedfSystemType.Atlantis));
			// Only the four databases served over SQL Server are listed, in this order; Capital's
			// sits behind its DSN.
			Assert.Equal(new[] { "Atlantis", "Business", "Control", "WinEra" }, options.GetDatabaseList());
		}

		[Fact]
		public void ADatedStatementReturnsItsRowsAndColumns()
		{
			var setup = f.Setup(sedfSystemType.Business);
			var items = f.Entities<sedfMigrationItemAttribute>(setup)["Business.sedfItems"];

			DataTable rows = items.GetResultSet().Tables[0];
			Assert.Equal(3, rows.Rows.Count);
			// The retail price list holds from 2024-01-01: the price of 2024-12-31 ...
			Assert.Equal(4.50m, Convert.ToDecimal(rows.Select("HECODE = 'ΧΑΡ-001'")[0]["HERETAILPRICE"]));
			// ... and none before it.
			setup.QueryParams.Single(p => p.ParamName == "dateTo").ParamValue = "2023-12-31";
			Assert.True(items.GetResultSet().Tables[0].Select("HECODE = 'ΧΑΡ-001'")[0]["HERETAILPRICE"] is DBNull);

			DataTable schema = items.GetQuerySchema();
			// The schema's ColumnName rows must match the result set's columns one for one, in
			// order.
			Assert.Equal(rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName), schema.Rows.Cast<DataRow>().Select(r => (string)r["ColumnName"]));
		}
	}
}
