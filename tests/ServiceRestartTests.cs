/*
 * Runs the ServiceRestart program's entry point in-process against a service list written to a
 * temporary file, capturing what it prints.
 */
using System;
using System.IO;
using Xunit;

namespace seDataTransfer.Tests
{
	public class ServiceRestartTests
	{
		private static string Run(string services, params string[] args)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, services);
			// The program reads its list from the file named by this variable; console output is
			// redirected here and restored in finally.
			Environment.SetEnvironmentVariable("SERVICES_FILE", file);
			var output = new StringWriter();
			var old = Console.Out;
			Console.SetOut(output);
			try
			{
				var main = System.Reflection.Assembly.Load("ServiceRestart").EntryPoint;
				main.Invoke(null, new object[] { args });
			}
			finally
			{
				Console.SetOut(old);
				File.Delete(file);
			}
			return output.ToString();
		}

		[Fact]
		public void RestartsOnlyRunningPoseidonServicesMatchingTheFragment()
		{
			// Only the first line qualifies: AppServerOld is stopped, Other does not match, and
			// Host|AppServer is not Poseidon.
			string services = "Poseidon|AppServer Running\nPoseidon|AppServerOld Stopped\nPoseidon|Other Running\nHost|AppServer Running\n";

			string output = Run(services, @"\AppServer");

			Assert.Equal("Stopped Poseidon|AppServer" + Environment.NewLine + "Started Poseidon|AppServer" + Environment.NewLine, output);
		}

		[Fact]
		public void WithNoArgumentNothingIsRestarted()
		{
			Assert.Equal("", Run("Poseidon|AppServer Running\n"));
		}
	}
}
