// Stands in for the Hercules ERP program: starts the host on its database (first argument, else
// HOST_DB, else host.db beside the program) and shows the explorer.
using System;
using System.Threading;
using System.Windows.Forms;
using Poseidon.Libs.UI.Interfaces;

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
				Run(session);
			}
			return 0;
		}

		/// <summary>
		/// Shows the explorer until it is closed. An exception out of a screen's event handler is shown
		/// in the host's error dialog and the host goes on, as on Windows.
		/// </summary>
		public static void Run(HostSession session)
		{
			var explorer = new poExplorerF(session.ExplorerMenu);
			ThreadExceptionEventHandler showError = (s, e) =>
			{
				Console.Error.WriteLine(e.Exception);
				session.AppContext.GetService<IpoDialogs>().ShowError(explorer.Text, e.Exception.Message);
			};
			Application.ThreadException += showError;
			try
			{
				Application.Run(explorer);
			}
			finally
			{
				Application.ThreadException -= showError;
			}
		}
	}
}
