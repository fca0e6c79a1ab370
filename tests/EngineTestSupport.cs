using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Host;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.Interfaces;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Db;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Tests
{
	/// <summary>
	/// A started host on a temporary database and a small Capital source: a SQLite file opened
	/// through an ODBC DSN (driver SQLite3) declared in a temporary odbc.ini (ODBCINI).
	/// </summary>
	public sealed class EngineFixture : IDisposable
	{
		/// <summary>
		/// A fresh folder per fixture keeps the source file and odbc.ini of one test apart from
		/// another's.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));

		public TempHostDb HostDb { get; } = new TempHostDb();
		public HostSession Session { get; }
		public IpoAppContext AppContext => Session.AppContext;
		/// <summary>
		/// Eight hex digits of a GUID make the DSN unique, e.g. EngineCapital3f2a9c1b.
		/// </summary>
		public string Dsn { get; } = "EngineCapital" + Guid.NewGuid().ToString("N").Substring(0, 8);
		public string SourcePath { get; }
		public TestHostForm Form { get; } = new TestHostForm();

		public EngineFixture()
		{
			Directory.CreateDirectory(folder);
			SourcePath = Path.Combine(folder, "capital.db");
			File.WriteAllText(Path.Combine(folder, "odbc.ini"), "[" + Dsn + "]\nDriver=SQLite3\nDatabase=" + SourcePath + "\n");
			// ODBCINI is process-wide: the last fixture created decides which odbc.ini is read, so
			// fixtures must not run side by side.
			Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(folder, "odbc.ini"));
			Session = HostDb.Start();
		}

		public sedfSystemSetup Setup(sedfSystemType systemType = sedfSystemType.Capital)
		{
			var setup = new sedfSystemSetup { SystemType = systemType, DataSource = Dsn };
			// Staging reads the source up to this fixed dateTo.
			setup.QueryParams.Add(new sedfQueryParams { ParamName = "dateTo", ParamValue = "2026-12-31", ParamType = typeof(DateTime) });
			return setup;
		}

		/// <summary>Runs the statements on the Capital source.</summary>
		public void Source(params string[] statements)
		{
			// The source file is written directly through poDb, not through the DSN.
			using (var db = new poDb("Data Source=" + SourcePath))
				foreach (string sql in statements)
					db.ExecuteNonQuery(sql, null);
		}

		/// <summary>Runs one statement on the host database with @p0, @p1, … bound to values.</summary>
		public void Host(string sql, params object[] values)
		{
			var args = new poDbCommandArgs();
			// Values are bound in order, so the first is @p0.
			foreach (object value in values)
				args.AddValue(value);
			AppContext.Db.ExecuteNonQuery(sql, args);
		}

		public DataTable Query(string sql, params object[] values)
		{
			var args = new poDbCommandArgs();
			foreach (object value in values)
				args.AddValue(value);
			return AppContext.Db.ExecuteResultSet(sql, args).Tables[0];
		}

		public object Scalar(string sql, params object[] values)
		{
			var args = new poDbCommandArgs();
			foreach (object value in values)
				args.AddValue(value);
			return AppContext.Db.ExecuteScalar(sql, args);
		}

		public long Long(string sql, params object[] values)
		{
			// Convert rather than a cast, since the boxed type of a scalar may vary.
			return Convert.ToInt64(Scalar(sql, values));
		}

		public bool TableExists(string table)
		{
			// NOCASE because staging tables are named in both cases across the engine and the
			// tests.
			return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @p0 COLLATE NOCASE", table)) > 0;
		}

		public T Call<T>(string method, params object[] args)
		{
			return AppContext.CallObjectMethod<T>("Hercules", "sedfDataTransfer", method, args);
		}

		public void Dispose()
		{
			// Session first, then its database, then the folder holding the source and odbc.ini.
			Session.Dispose();
			HostDb.Dispose();
			Directory.Delete(folder, true);
		}
	}

	/// <summary>The wizard form the engine reports to (WriteLog, UpdateProgress), recording the calls.</summary>
	public class TestHostForm : IpoForm
	{
		public List<string> Log { get; } = new List<string>();
		public List<int> Progress { get; } = new List<int>();

		public poFormArgs Args { get; } = new poFormArgs();

		public object InvokeMethod(string methodName, params object[] args)
		{
			// Only WriteLog and UpdateProgress are recorded; any other call is ignored and returns
			// null.
			if (methodName == "WriteLog")
				foreach (var item in ((poActionLogger)args[0]).Items)
					Log.Add(item.Kind + ": " + item.Message);
			else if (methodName == "UpdateProgress")
				Progress.Add((int)args[0]);
			return null;
		}

		public void Dispose()
		{
		}
	}
}
