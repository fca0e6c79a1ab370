using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Host;
using Poseidon.Libs.Base.Schema;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Tests
{
	/// <summary>
	/// The sample source databases of stubs/data in a temporary folder: the SQL Server stand-in serving
	/// Atlantis, Business, WinEra and Control on a free port, Capital's database behind the DSN "Capital"
	/// (ODBCINI), and a started host for the entities' context.
	/// </summary>
	public sealed class SourceFixture : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "sources-" + Guid.NewGuid().ToString("N"));
		private readonly Process server;
		private TempHostDb hostDb;
		private HostSession session;

		public static readonly string Root = FindRoot();
		public int Port { get; }

		public SourceFixture()
		{
			Directory.CreateDirectory(folder);
			foreach (string system in new[] { "Atlantis", "Business", "WinEra", "Control" })
				Run("sqlite3", "-bail \"" + Path.Combine(folder, system + ".db") + "\" \".read '" + Data(system + ".sql") + "'\"");
			string capital = Path.Combine(folder, "capital");
			Run("bash", "\"" + Data("build-capital.sh") + "\" \"" + capital + "\"");
			Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(capital, "odbc.ini"));

			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string exe = Path.Combine(Root, "stubs", "SqlServer", "bin", "Debug", "net48", "SqlServer.exe");
			server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			// The stand-in prints its first line once it listens.
			if (server.StandardOutput.ReadLine() == null)
				throw new InvalidOperationException("The SQL Server stand-in did not start.");
		}

		/// <summary>A setup as the wizard fills it: SQL Server login, the company and the dates.</summary>
		public sedfSystemSetup Setup(sedfSystemType system, string database = null)
		{
			var setup = new sedfSystemSetup
			{
				SystemType = system,
				DataSource = system == sedfSystemType.Capital ? "Capital" : "127.0.0.1," + Port,
				DataBase = database ?? system.ToString(),
				Auth = AuthenticationType.sqlServer,
				UserID = "sa",
				Password = "sa"
			};
			if (system == sedfSystemType.Atlantis || system == sedfSystemType.WinEra)
				setup.QueryParams.Add(new sedfQueryParams { ParamName = "CompanyId", ParamValue = "1", ParamType = typeof(string) });
			if (system == sedfSystemType.Control)
				setup.QueryParams.Add(new sedfQueryParams { ParamName = "COMPANYID", ParamValue = "1", ParamType = typeof(string) });
			if (system == sedfSystemType.Atlantis)
				setup.QueryParams.Add(new sedfQueryParams { ParamName = "dateFrom", ParamValue = "2024-01-01", ParamType = typeof(DateTime) });
			setup.QueryParams.Add(new sedfQueryParams { ParamName = "dateTo", ParamValue = "2024-12-31", ParamType = typeof(DateTime) });
			foreach (string decimals in new[] { "Fsyr_PriceDecs", "Fsyr_ValDecs", "Cmp_PriceDecs", "Cmp_ValDecs" })
				setup.QueryParams.Add(new sedfQueryParams { ParamName = decimals, ParamValue = "2", ParamType = typeof(string) });
			return setup;
		}

		/// <summary>Runs a statement on a sample database of the SQL Server stand-in.</summary>
		public void Source(string database, string sql)
		{
			using (var connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=sa"))
			{
				connection.Open();
				using (var command = new System.Data.SqlClient.SqlCommand(sql, connection))
					command.ExecuteNonQuery();
			}
		}

		/// <summary>The registered entities (or pre-checks) of a system, each created on the setup, by class name.</summary>
		public Dictionary<string, sedfEntityBase> Entities<TAttr>(sedfSystemSetup setup) where TAttr : poRegisterSchemaItemAttribute
		{
			if (session == null)
			{
				hostDb = new TempHostDb();
				session = hostDb.Start();
			}
			var entities = poSchemaManager.Instance.GetItems<TAttr, sedfEntityBase>(items => items
				.Where(p => (sedfSystemType)p.NamedArgs["SystemType"] == setup.SystemType), session.AppContext).ToList();
			foreach (var entity in entities)
				entity.Create(setup);
			return entities.ToDictionary(e => e.GetType().FullName.Replace("seDataTransfer.Obj.Connectivity.", ""));
		}

		private static string Data(string file)
		{
			return Path.Combine(Root, "stubs", "data", file);
		}

		private static void Run(string program, string arguments)
		{
			using (var p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardError = true }))
			{
				string error = p.StandardError.ReadToEnd();
				p.WaitForExit();
				if (p.ExitCode != 0)
					throw new InvalidOperationException(program + " " + arguments + ": " + error);
			}
		}

		/// <summary>The repository's root: the first folder above the test assembly holding stubs/data.</summary>
		private static string FindRoot()
		{
			var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "data")))
				dir = dir.Parent;
			return dir.FullName;
		}

		public void Dispose()
		{
			server.Kill();
			server.Dispose();
			session?.Dispose();
			hostDb?.Dispose();
			Directory.Delete(folder, true);
		}
	}
}
