using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Poseidon.Libs.Base;
using Hercules.Obj.INF.DataObjects.Companies;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.Schema;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>The engine's jobs through its own object calls on a temporary host database and a Capital source.</summary>
	[Collection("Host")]
	public class EngineTests
	{
		/// <summary>
		/// The company of the temporary host database; process, document and company rows are
		/// checked against it.
		/// </summary>
		private const string CompanyID = "6F1D3C2A-5B7E-4C1D-9A8B-2E4F6A8C0B1D";

		private static void CapitalArrays(EngineFixture f)
		{
			f.Source(
				"CREATE TABLE COUNTRY (CountryId INTEGER, CountryCo VARCHAR(10), CountName VARCHAR(60), CountEok VARCHAR(3))",
				"INSERT INTO COUNTRY VALUES (1, 'ΕΛ', 'ΕΛΛΑΔΑ', 'GR'), (2, 'ΚΥ', 'ΚΥΠΡΟΣ', 'CY'), (3, 'ΙΤ', 'ΙΤΑΛΙΑ', 'IT'), (4, 'ΓΑ', 'ΓΑΛΛΙΑ', 'FR')",
				"CREATE TABLE CURRENTABLE (xnCurrenId INTEGER, xnCode VARCHAR(5), xnDescr VARCHAR(40))",
				"INSERT INTO CURRENTABLE VALUES (1, 'EUR', 'ΕΥΡΩ'), (2, 'USD', 'ΔΟΛΑΡΙΟ')",
				"CREATE TABLE TRADINGCAUSE (trcId INTEGER, trcDescr VARCHAR(60))",
				"INSERT INTO TRADINGCAUSE VALUES (1, 'ΠΩΛΗΣΗ')");
			// Outcomes set up here: ΕΛΛΑΔΑ matches by name, ΚΥΠΡΟΣ has one thesaurus candidate,
			// ΙΤΑΛΙΑ two, ΓΑΛΛΙΑ none.
			f.Host("INSERT INTO HECOUNTRIES (HEID, HECODE, HENAME) VALUES ('C1', 'GR', 'ΕΛΛΑΔΑ'), ('C2', 'CY', 'Cyprus'), ('C3', 'IT', 'Italy'), ('C4', 'IT2', 'Italia')");
			f.Host("INSERT INTO SEDFTHESAURUS (HEID, HESOURCENAME, HETARGETNAME) VALUES ('T1', 'ΚΥΠΡΟΣ', 'Cyprus'), ('T2', 'ΙΤΑΛΙΑ', 'Italy'), ('T3', 'ΙΤΑΛΙΑ', 'Italia')");
		}

		private static sedfEntityResult<sedfArrayProperties> CreateArrays(EngineFixture f)
		{
			return f.Call<sedfEntityResult<sedfArrayProperties>>("cCreateImportArrayTables", f.Setup(), f.Form, new Dictionary<string, object>());
		}

		[Fact]
		public void ArrayTablesAreStagedWithTheirRowCountsAndAutoMapped()
		{
			using (var f = new EngineFixture())
			{
				CapitalArrays(f);
				var result = CreateArrays(f);

				Assert.True(result.Entities.Any(e => e.TableName == "SEDFCOUNTRIES"), result.Logger.GetMessagesDescriptions());
				var countries = result.Entities.Single(e => e.TableName == "SEDFCOUNTRIES");
				Assert.Equal(4, countries.RowCount);
				Assert.Equal(4L, f.Long("SELECT COUNT(*) FROM SEDFCOUNTRIES"));
				Assert.True(result.Entities.Any(e => e.TableName == "SEDFCURRENCIES"), result.Logger.GetMessagesDescriptions());
				Assert.Equal(2, result.Entities.Single(e => e.TableName == "SEDFCURRENCIES").RowCount);
				Assert.Equal(2L, f.Long("SELECT COUNT(*) FROM SEDFCURRENCIES"));
				// Entities whose source tables this small source lacks are reported, not staged.
				Assert.True(result.Logger.HasErrors());
				// Progress ends at 100 even though some entities failed.
				Assert.Equal(100, f.Form.Progress.Last());
				Assert.NotEmpty(f.Form.Log);

				var mapped = f.Query("SELECT HECOUNTNAME, HEPYLONNAME, HEMAPTYPE FROM SEDFCOUNTRIES").Rows.Cast<DataRow>()
					.ToDictionary(r => (string)r["HECOUNTNAME"], r => r);
				// A name equal to a look-up's: map type 1.
				Assert.Equal("ΕΛΛΑΔΑ", mapped["ΕΛΛΑΔΑ"]["HEPYLONNAME"]);
				Assert.Equal(1, Convert.ToInt32(mapped["ΕΛΛΑΔΑ"]["HEMAPTYPE"]));
				// One thesaurus candidate: map type 2.
				Assert.Equal("Cyprus", mapped["ΚΥΠΡΟΣ"]["HEPYLONNAME"]);
				Assert.Equal(2, Convert.ToInt32(mapped["ΚΥΠΡΟΣ"]["HEMAPTYPE"]));
				// Two thesaurus candidates: map type 3, the first one kept.
				Assert.Contains((string)mapped["ΙΤΑΛΙΑ"]["HEPYLONNAME"], new[] { "Italy", "Italia" });
				Assert.Equal(3, Convert.ToInt32(mapped["ΙΤΑΛΙΑ"]["HEMAPTYPE"]));
				// No match: left for resolution.
				Assert.True(mapped["ΓΑΛΛΙΑ"]["HEPYLONNAME"] is DBNull);
				Assert.Equal(0, Convert.ToInt32(mapped["ΓΑΛΛΙΑ"]["HEMAPTYPE"]));

				// Transport purposes resolve automatically: the look-up row is created and the row mapped.
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM HETRANSPORTPURPOSES"));
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM SEDFTRANSPORTPURPOSES WHERE HEPYLONNAME IS NULL"));
			}
		}

		[Fact]
		public void AutoResolveChangesCreatesTheMissingLookUpRowsAndMapsEveryRow()
		{
			using (var f = new EngineFixture())
			{
				CapitalArrays(f);
				CreateArrays(f);
				// Only ΓΑΛΛΙΑ is left unmapped by staging.
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFCOUNTRIES WHERE HEPYLONNAME IS NULL"));

				// The countries of Atlantis resolve differences automatically (those of Capital do not).
				var logger = f.Call<poActionLogger>("csAutoResolveChanges", sedfSystemType.Atlantis, "sedfCountries");

				Assert.False(logger.HasErrors(), logger.GetMessagesDescriptions());
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM HECOUNTRIES WHERE HENAME = 'ΓΑΛΛΙΑ'"));
				// Four seeded countries plus the created ΓΑΛΛΙΑ make five.
				Assert.Equal(5L, f.Long("SELECT COUNT(*) FROM HECOUNTRIES"));
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM SEDFCOUNTRIES WHERE HEPYLONNAME IS NULL"));
			}
		}

		[Fact]
		public void PreCheckLogsOneErrorPerReturnedRow()
		{
			using (var f = new EngineFixture())
			{
				// Rows 1, 0, 2: the two non-zero values are what the check returns.
				f.Source("CREATE TABLE companyinfo (customize INTEGER)", "INSERT INTO companyinfo VALUES (1), (0), (2)");

				var result = f.Call<sedfCheckEntityResult<sedfEntityBase>>("cDoAllPreChecks", f.Setup(), f.Form, new Dictionary<string, object>());

				var check = result.Entities.Single(e => e.Properties.Name == "Customize");
				Assert.Equal(2, check.Properties.RowCount);
				var logger = check.AutoPerformCheck();
				// One log item per returned row: two.
				Assert.Equal(2, logger.Count);
				Assert.All(logger.Items, i => Assert.Equal(poActionLoggerItemKind.Unexecutable, i.Kind));
				Assert.True(logger.HasErrors());
			}
		}

		[Fact]
		public void MasterTablesAreStaged()
		{
			using (var f = new EngineFixture())
			{
				f.Source(
					"CREATE TABLE BANKS (BanFileIdNo INTEGER, BankDescr VARCHAR(60), BankGLCod VARCHAR(20))",
					"INSERT INTO BANKS VALUES (1, 'ΤΡΑΠΕΖΑ Α', '38.00'), (2, 'ΤΡΑΠΕΖΑ Β', '38.01')",
					"CREATE TABLE EXTEXT (etxFileId INTEGER, cFileId INTEGER, lFileId INTEGER, loFileId INTEGER, mFileId INTEGER, pFileId INTEGER, sFileId INTEGER, snFileId INTEGER, etxData VARCHAR(200))",
					"INSERT INTO EXTEXT VALUES (1, 1, 0, 0, 0, 0, 0, 0, 'σχόλιο')");

				var result = f.Call<sedfEntityResult<sedfMasterProperties>>("cCreateImportMasterTables", f.Setup(), f.Form, new Dictionary<string, object>());

				Assert.Equal(2, result.Entities.Single(e => e.TableName == "SEDFBANKS").RowCount);
				Assert.Equal(2L, f.Long("SELECT COUNT(*) FROM SEDFBANKS"));
				Assert.Equal(1, result.Entities.Single(e => e.TableName == "SEDFEXTEXT").RowCount);
				// The EXTEXT text lands in HECOMMENT.
				Assert.Equal("σχόλιο", f.Scalar("SELECT HECOMMENT FROM SEDFEXTEXT"));
				Assert.DoesNotContain(result.Entities, e => e.BaseEntity);
			}
		}

		[Fact]
		public void AppImportsAreListedInOrder()
		{
			using (var f = new EngineFixture())
			{
				var imports = f.Call<List<sedfAppImport>>("csGetAppImports", f.Setup());

				var shipped = new DataSet();
				shipped.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InitialData", "English", "seCapital", "POAPPIMPORTS.xml"));
				// Expected order is the shipped descriptions sorted, numbered 1 to n in that order
				// as ExecOrder.
				var expected = shipped.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["PODESCRIPTION"]).OrderBy(d => d).ToList();
				Assert.NotEmpty(expected);
				Assert.Equal(expected, imports.Select(i => i.Description).ToList());
				Assert.Equal(Enumerable.Range(1, expected.Count).ToList(), imports.Select(i => i.ExecOrder).ToList());
			}
		}

		[Fact]
		public void ProcessRowIsInsertedUpdatedCompletedAndDeleted()
		{
			using (var f = new EngineFixture())
			{
				var setup = f.Setup();
				string id = f.AppContext.CallObjectProxyMethod<string>("Hercules", "sedfDataTransfer", "sInsertSedfProcess", setup);
				// A new process starts at step 0, not completed, under the current company.
				Assert.Equal(1L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES WHERE HEID = @p0 AND HECOMPLETED = 0 AND HESTEP = 0 AND HECOMPID = @p1", id, CompanyID));

				var logger = f.AppContext.CallObjectProxyMethod<poActionLogger>("Hercules", "sedfDataTransfer", "sUpdateSedfProcess", setup, (short)3, id);
				Assert.False(logger.HasErrors(), logger.GetMessagesDescriptions());
				Assert.Equal(3L, f.Long("SELECT HESTEP FROM SEDFPROCESSES WHERE HEID = @p0", id));
				// HEDATA holds the serialized setup as saved by the update.
				var stored = poSys.Deserialize<sedfSystemSetup>((byte[])f.Scalar("SELECT HEDATA FROM SEDFPROCESSES WHERE HEID = @p0", id), true);
				Assert.Equal(f.Dsn, stored.DataSource);

				logger = f.AppContext.CallObjectProxyMethod<poActionLogger>("Hercules", "sedfDataTransfer", "sChangeProcessStatus", id, true);
				Assert.False(logger.HasErrors(), logger.GetMessagesDescriptions());
				Assert.Equal(1L, f.Long("SELECT HECOMPLETED FROM SEDFPROCESSES WHERE HEID = @p0", id));

				logger = f.AppContext.CallObjectProxyMethod<poActionLogger>("Hercules", "sedfDataTransfer", "sDeleteProcess", id);
				Assert.False(logger.HasErrors(), logger.GetMessagesDescriptions());
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM SEDFPROCESSES"));
			}
		}

		[Fact]
		public void DropImportTablesRestoresDocumentSeriesFromTheSnapshot()
		{
			using (var f = new EngineFixture())
			{
				var schema = new DataTable();
				schema.Columns.Add("ColumnName", typeof(string));
				schema.Columns.Add("ColumnSize", typeof(int));
				schema.Columns.Add("DataType", typeof(Type));
				schema.Rows.Add("HECODE", 25, typeof(string));
				f.AppContext.CallObjectProxyMethod("Hercules", "sedfDataTransfer", "sCreateImportTable", "SEDFSALESDOCSERIES", schema, true, true);
				Assert.True(f.TableExists("SEDFSALESDOCSERIES"));

				// The series as the import left it (numbering off), its snapshot as it was before.
				f.Host("INSERT INTO HEDOCSERIES (HEID, HECODE, HENAME, HEAUTONUMBER, HEDOCCODECREATION, HECONTINIOUSNUM, HENUMBERINGVALID) VALUES ('S1', 'ΤΔΑ', 'Τιμολόγια', 0, 0, 0, 0)");
				var snapshot = new sedfDocSeriesSnapshotItem("S1", 1, 1, 1, 1, null, string.Empty);
				f.Host("INSERT INTO SEDFSALESDOCSERIES (HEID, HECODE, HEPYLONNAME, HEMAPTYPE, HEDOCSERIESSNAPSHOT) VALUES ('R1', 'ΤΔΑ', 'S1', 1, @p0)", poSys.Serialize(snapshot));
				// Entries numbered 7 and 12: the restored counter must be the highest, 12.
				f.Host("INSERT INTO HEDOCENTRIES (HEID, HECOMPID, HEDCSRID, HEDOCNUM, HEOFFICIALDATE) VALUES ('E1', @p0, 'S1', 7, '2026-05-01 00:00:00'), ('E2', @p0, 'S1', 12, '2026-06-01 00:00:00')", CompanyID);

				var logger = f.AppContext.CallObjectProxyMethod<poActionLogger>("Hercules", "sedfDataTransfer", "sDropImportTables", new List<string> { "SEDFSALESDOCSERIES" });

				Assert.False(logger.HasErrors(), logger.GetMessagesDescriptions());
				Assert.False(f.TableExists("SEDFSALESDOCSERIES"));
				var series = f.Query("SELECT * FROM HEDOCSERIES WHERE HEID = 'S1'").Rows[0];
				Assert.Equal(1, Convert.ToInt32(series["HEAUTONUMBER"]));
				Assert.Equal(1, Convert.ToInt32(series["HENUMBERINGVALID"]));
				Assert.Equal(12L, f.Long("SELECT HENUMBER FROM HEDOCSERIESNUMBERS WHERE HEDCSRID = 'S1' AND HECOMPID = @p0", CompanyID));
			}
		}

		[Fact]
		public void UninstallExportsTheThesaurusRemovesTheAppImportsAndDropsTheTables()
		{
			using (var f = new EngineFixture())
			{
				CapitalArrays(f);
				CreateArrays(f);
				Assert.True(f.TableExists("SEDFCOUNTRIES"));
				Assert.NotEqual(0L, f.Scalar("SELECT COUNT(*) FROM POAPPIMPORTS"));

				f.AppContext.CallObjectMethod("Hercules", "sedfDataTransfer", "cUninstallAddIn");

				var exported = new DataSet();
				exported.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Various", "DataTransfer", "SEDFTHESAURUS.xml"));
				// The three thesaurus rows seeded by CapitalArrays are exported before the table
				// is dropped.
				Assert.Equal(3, exported.Tables["SEDFTHESAURUS"].Rows.Count);
				Assert.Equal(0L, f.Long("SELECT COUNT(*) FROM POAPPIMPORTS"));
				Assert.False(f.TableExists("SEDFCOUNTRIES"));
				Assert.False(f.TableExists("SEDFTHESAURUS"));
				Assert.False(f.TableExists("SEDFPROCESSES"));
				Assert.True(File.Exists(Path.Combine(poSys.GetDirectoryAndCreate(poSysDirectoryType.Log), "UnusedFiles.xml")));
			}
		}
		[Fact]
		public void CompaniesGetIsExtendedWithTheImportedCompanyAndTaxOfficesHaveTheAddInsLookUp()
		{
			using (var f = new EngineFixture())
			{
				// TX2 is inactive; only TX1 should appear in the add-in's look-up below.
				f.Host("INSERT INTO HETAXOFFICES (HEID, HECODE, HENAME, HEACTIVE) VALUES ('TX1', '1101', 'Α΄ ΑΘΗΝΩΝ', 1), ('TX2', '1102', 'Β΄ ΑΘΗΝΩΝ', 0)");
				f.Host("CREATE TABLE SEDFCOMPANY (HEID NVARCHAR(38), HENAME NVARCHAR(128), HEDISTINCTIVETITLE NVARCHAR(128), HETIN NVARCHAR(20), HEDOYNAME NVARCHAR(128))");
				f.Host("INSERT INTO SEDFCOMPANY VALUES ('X1', 'Εταιρεία ΑΕ', 'Εταιρεία', '099999999', 'ΔΟΥ Α ΑΘΗΝΩΝ')");
				// The replacement turns the company's tax office name into TX1's name, giving
				// TffcID TX1.
				f.Host("INSERT INTO SEDFTAXOFFICEREPLACEMENTS (HEID, HEDOYNAME, HEPYLONNAME) VALUES ('R1', 'ΔΟΥ Α ΑΘΗΝΩΝ', 'Α΄ ΑΘΗΝΩΝ')");

				var path = f.AppContext.CallObjectMethod<poDataObjectsGetPath>("Hercules", "Companies", "GetPath");
				var companies = f.AppContext.CallObjectMethod<poDataObjectsStorage>("Hercules", "Companies", "Get", path).CreateCollection<heCompaniesCollection>(f.AppContext);

				var company = companies.DataObjects.Single();
				// The imported name and TIN are applied to the host's own company, whose ID stays
				// the same.
				Assert.Equal(CompanyID, company.ID);
				Assert.Equal("Εταιρεία ΑΕ", company.Name);
				Assert.Equal("099999999", company.TIN);
				Assert.Equal("TX1", company.TffcID);

				var offices = f.AppContext.Db.SqlOmExecuteResultSet(poDbTableLookUpArray.GetQuery(f.AppContext, "Hercules;heTaxOffices;TaxOffices.WinEra")).Tables[0];
				Assert.Equal(new[] { "TX1" }, offices.Rows.Cast<DataRow>().Select(r => (string)r["HEID"]).ToArray());
			}
		}
	}
}
