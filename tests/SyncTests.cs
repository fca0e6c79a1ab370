using System;
using System.Data;
using System.IO;
using System.Linq;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.AppImports;
using Xunit;

namespace seDataTransfer.Tests
{
	[Collection("Host")]
	public class SyncTests
	{
		private const string AddInKey = "AA5AA61E-A755-45A1-8565-F1652E9D32B5";
		private const string ObsoleteImport = "bff2a6b7-bf80-11e6-9be2-b05adaf07e61";

		/// <summary>
		/// Scalars are converted to long so counts and POVALINT compare alike.
		/// </summary>
		private static long Count(TempHostDb db, string sql, params object[] values) => Convert.ToInt64(db.Execute(sql, values));

		private static int FixAppImportSetupRuns(TempHostDb db) => db.Sql.Count(s => s == "select * from POAPPIMPORTS");

		[Fact]
		public void FirstStartCreatesTheAddInTablesAndStoresVersion94()
		{
			using (var db = new TempHostDb())
			{
				using (var session = db.Start())
					Assert.Empty(session.SyncErrors);

				foreach (string field in new[] { "heID", "heSystemType", "heCompleted", "heStep", "heExtCompId", "heCompId", "heStartDate", "heEndDate", "heData" })
					Assert.Equal(1, Count(db, "SELECT COUNT(*) FROM pragma_table_info('sedfProcesses') WHERE name = @p0", field));
				foreach (string field in new[] { "heID", "heSourceName", "heTargetName" })
					Assert.Equal(1, Count(db, "SELECT COUNT(*) FROM pragma_table_info('sedfThesaurus') WHERE name = @p0", field));
				// pk is the column's 1-based position in the primary key, so 1 means heID leads
				// it.
				Assert.Equal(1, Count(db, "SELECT pk FROM pragma_table_info('sedfProcesses') WHERE name = 'heID'"));
				// Joining the index list with each index's columns finds a non-unique index on
				// heSystemType.
				Assert.Equal(1, Count(db, "SELECT COUNT(*) FROM pragma_index_list('sedfProcesses') l, pragma_index_info(l.name) i WHERE l.[unique] = 0 AND i.name = 'heSystemType'"));
				Assert.Equal(1, Count(db, "SELECT COUNT(*) FROM pragma_index_list('sedfThesaurus') l, pragma_index_info(l.name) i WHERE l.[unique] = 0 AND i.name = 'heSourceName'"));
				Assert.Equal(94, Count(db, "SELECT POVALINT FROM POSYS WHERE POKEY = @p0", AddInKey));
				// Nine runs: AfterSync's five plus the four sedfSyncExtension runs on a new
				// database.
				Assert.Equal(9, FixAppImportSetupRuns(db));
			}
		}

		[Fact]
		public void FirstStartLoadsTheShippedAppImportsPointingAtTheHostDatabase()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				var shipped = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData", "English"), "POAPPIMPORTS.xml", SearchOption.AllDirectories)
					.SelectMany(f => { var ds = new DataSet(); ds.ReadXml(f); return ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["POID"]); }).ToList();
				Assert.Equal(13, shipped.Count);

				var rows = session.AppContext.Db.ExecuteResultSet("SELECT POID, PODATA FROM POAPPIMPORTS", null).Tables[0].Rows.Cast<DataRow>().ToList();
				// Both sides are sorted, so only the set of ids counts.
				Assert.Equal(shipped.OrderBy(p => p), rows.Select(r => (string)r["POID"]).OrderBy(p => p));
				foreach (DataRow row in rows)
				{
					var storage = poSys.Deserialize<poAppImportStorage>((byte[])row["PODATA"], true);
					Assert.Equal(poAppImportStKind.ΕίσαγωγήΑπόΗΒάσηΔεδομένων, storage.Kind);
					// Each import must have been rewritten to read from this test's own database.
					Assert.Equal("Data Source=" + db.Path, storage.Setup.ConnectionString);
					Assert.Equal(poDbType.SQLite, storage.Setup.DatabaseType);
					Assert.StartsWith("INSERT INTO HE", storage.Statement);
				}
				// Only three metadata items belong to poAppImports, with these folders in this
				// order.
				Assert.Equal(new[] { "seBusiness", "seCapital", "seWinEra" }, session.AppContext.MetadataModel.Items.Where(i => i.TableName == "poAppImports").Select(i => i.Folder));
			}
		}

		[Fact]
		public void SecondStartOnVersion94SkipsTheGatedStepsAndTheRepair()
		{
			using (var db = new TempHostDb())
			{
				db.Start().Dispose();
				db.Execute("ALTER TABLE POAPPIMPORTS ADD COLUMN POISADVANCEDIMPORT INT");
				db.Execute("INSERT INTO POAPPIMPORTS (POID, PODESCRIPTION) VALUES (@p0, 'obsolete')", ObsoleteImport);

				using (var session = db.Start())
					Assert.Empty(session.SyncErrors);

				Assert.Equal(1, Count(db, "SELECT COUNT(*) FROM pragma_table_info('POAPPIMPORTS') WHERE name = 'POISADVANCEDIMPORT'"));
				Assert.Equal(1, Count(db, "SELECT COUNT(*) FROM POAPPIMPORTS WHERE POID = @p0", ObsoleteImport));
				// Only AfterSync's five FixAppImportSetup calls: sedfSyncExtension finds its POSYS entry and skips its four.
				Assert.Equal(5, FixAppImportSetupRuns(db));
			}
		}

		[Fact]
		public void StartOnAnOlderDatabaseRunsTheGatedSteps()
		{
			using (var db = new TempHostDb())
			{
				db.Start().Dispose();
				// Lowering the stored version to 21 makes the next start run the gated steps,
				// which drop the column, delete the row and store 94 again.
				db.Execute("UPDATE POSYS SET POVALINT = 21 WHERE POKEY = @p0", AddInKey);
				db.Execute("ALTER TABLE POAPPIMPORTS ADD COLUMN POISADVANCEDIMPORT INT");
				db.Execute("INSERT INTO POAPPIMPORTS (POID, PODESCRIPTION) VALUES (@p0, 'obsolete')", ObsoleteImport);

				using (var session = db.Start())
					Assert.Empty(session.SyncErrors);

				Assert.Equal(0, Count(db, "SELECT COUNT(*) FROM pragma_table_info('POAPPIMPORTS') WHERE name = 'POISADVANCEDIMPORT'"));
				Assert.Equal(0, Count(db, "SELECT COUNT(*) FROM POAPPIMPORTS WHERE POID = @p0", ObsoleteImport));
				Assert.Equal(94, Count(db, "SELECT POVALINT FROM POSYS WHERE POKEY = @p0", AddInKey));
			}
		}
	}
}
