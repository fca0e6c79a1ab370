using System;
using System.Collections.Generic;
using System.IO;
using Host;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Win.Framework;
using Xunit;

namespace seDataTransfer.Tests
{
	/// <summary>The host's tests share WinForms and the host's registry, so they run one at a time.</summary>
	[CollectionDefinition("Host")]
	public class HostCollection
	{
	}

	/// <summary>A temporary host database, deleted at the end.</summary>
	public sealed class TempHostDb : IDisposable
	{
		public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".db");

		public List<string> Sql { get; } = new List<string>();

		public RecordingDialogs Dialogs { get; } = new RecordingDialogs();

		/// <summary>Runs the host's start-up on this database, recording its SQL and its dialogs.</summary>
		public HostSession Start()
		{
			Sql.Clear();
			return Startup.Start(Path, Dialogs, Sql.Add);
		}

		/// <summary>Runs one statement on the database outside the host, with @p0, @p1, … bound to values.</summary>
		public object Execute(string sql, params object[] values)
		{
			var db = new Poseidon.Libs.Db.poDb("Data Source=" + Path);
			try
			{
				var args = new poDbCommandArgs();
				foreach (object value in values)
					args.AddValue(value);
				return db.ExecuteScalar(sql, args);
			}
			finally
			{
				db.Dispose();
			}
		}

		public void Dispose()
		{
			File.Delete(Path);
		}
	}

	/// <summary>The host's dialog service with the messages recorded instead of shown.</summary>
	public class RecordingDialogs : poDialogs
	{
		public List<string> Messages { get; } = new List<string>();

		public override bool Question(string caption, string text)
		{
			Messages.Add(caption + ": " + text);
			return true;
		}

		public override void ShowError(string caption, string text)
		{
			Messages.Add(caption + ": " + text);
		}

		public override void ShowInformation(string caption, string text)
		{
			Messages.Add(caption + ": " + text);
		}

		public override void ShowActionLogger(poActionLogger logger)
		{
			foreach (poActionLoggerItem item in logger.Items)
				Messages.Add(item.Kind + ": " + item.Message);
		}
	}
}
