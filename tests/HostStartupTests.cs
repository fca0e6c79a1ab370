using System;
using System.IO;
using System.Linq;
using Poseidon.Libs.Base.Schema;
using Xunit;

namespace seDataTransfer.Tests
{
	[Collection("Host")]
	public class HostStartupTests
	{
		[Fact]
		public void StartLoadsTheAddInsFromAppsCustomsAndLogsIn()
		{
			using (var db = new TempHostDb())
			using (var session = db.Start())
			{
				string customs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Apps", "Customs");
				var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.Location.StartsWith(customs)).Select(a => a.GetName().Name).ToList();
				Assert.Contains("seDataTransfer.Obj.Framework", loaded);
				Assert.Contains("seDataTransfer.Win.Explorer", loaded);
				Assert.NotNull(poSchemaManager.Instance.GetAction("Hercules", "sedfLoginSplash"));
				Assert.Empty(session.SyncErrors);
				Assert.Empty(db.Dialogs.Messages);
			}
		}
	}
}
