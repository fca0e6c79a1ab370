/*
 * Starts the host on a temporary database and checks what start-up leaves behind, then runs the
 * host's real message loop. An Application.Idle handler steps by the count of recorded messages.
 * It posts clicks to the Capital wizard's check button and finally closes the explorer so
 * Program.Run returns; the recorded messages and the wizard are checked afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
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
				// Dynamic assemblies have no file Location, so they are dropped before the path
				// prefix test.
				var loaded = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic && a.Location.StartsWith(customs)).Select(a => a.GetName().Name).ToList();
				Assert.Contains("seDataTransfer.Obj.Framework", loaded);
				Assert.Contains("seDataTransfer.Win.Explorer", loaded);
				Assert.NotNull(poSchemaManager.Instance.GetAction("Hercules", "sedfLoginSplash"));
				Assert.Empty(session.SyncErrors);
				Assert.Empty(db.Dialogs.Messages);
			}
		}

		/// <summary>Posts a left click on the middle of the control to the message loop, as the mouse does.</summary>
		static void PostClick(Control control)
		{
			Assembly forms = typeof(Control).Assembly;
			Type msg = forms.GetType("System.Windows.Forms.Msg");
			MethodInfo post = forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
			// y goes in the high 16 bits and x in the low: a 100×30 control gives (15 << 16) | 50
			// = 983090.
			IntPtr at = (IntPtr)((control.Height / 2 << 16) | control.Width / 2);
			post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at });
			post.Invoke(null, new object[] { control.Handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at });
		}

		[Fact]
		public void AnExceptionFromAScreensHandlerIsShownAndTheHostGoesOn()
		{
			using (var f = new CapitalFixture())
			{
				// Capital's Check Connection without a data source throws its log's error out of the click.
				Form wizard = f.OpenWizard();
				var check = CapitalFixture.Field<Control>(wizard, "poSimpleButton1");
				var dsn = CapitalFixture.Field<BaseEdit>(wizard, "poTxtDatasource");
				EventHandler user = (s, e) =>
				{
					// Idle fires again and again, so each step keys on the message count; once the
					// data source is set, the null check keeps the second click from being posted
					// twice.
					if (f.Dialogs.Messages.Count == 0)
						PostClick(check);
					else if (f.Dialogs.Messages.Count == 1 && dsn.EditValue == null)
					{
						dsn.EditValue = "Capital";
						PostClick(check);
					}
					else if (f.Dialogs.Messages.Count == 2)
						Application.OpenForms.Cast<Form>().Single(o => o is Host.poExplorerF).Close();
				};
				Application.Idle += user;
				try
				{
					Host.Program.Run(f.Session);
				}
				finally
				{
					Application.Idle -= user;
				}

				Assert.Equal(new[] { "! Hercules: " + CapitalFixture.Text("sMsg00001"), "i " + wizard.Text + ": " + CapitalFixture.Text("sMsg00002") }, f.Dialogs.Messages);
				Assert.False(wizard.IsDisposed);
			}
		}
	}
}
