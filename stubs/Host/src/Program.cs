// Stands in for the Hercules ERP program: starts the host on its database (first argument, else
// HOST_DB, else host.db beside the program) and shows the explorer.
using System;
using System.Windows.Forms;

namespace Host
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			HostSession session;
			try
			{
				session = Startup.Start(args.Length > 0 ? args[0] : null);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				return 1;
			}
			using (session)
			{
				foreach (string error in session.SyncErrors)
					Console.Error.WriteLine("sync: " + error);
				Application.Run(new poExplorerF(session.ExplorerMenu));
			}
			return 0;
		}
	}
}
