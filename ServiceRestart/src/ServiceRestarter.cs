/*
 * Restarts each running service whose name starts with "Poseidon" and contains the first
 * command-line argument, handling the services one at a time.
 */
using System;
using System.Linq;

namespace ServiceRestart
{
    class ServiceRestarter
    {
        static void Main(string[] args)
        {
            if (args == null || args.Count() == 0)
            {
                return;
            }

            RestartMatchingServices(args[0]);
        }

        static void RestartMatchingServices(string nameFragment)
        {
            // Backslashes in the fragment are matched as '|', so the argument a\b matches a
            // service name containing a|b.
            var en = System.ServiceProcess.ServiceController.GetServices().Where(p => p.Status == System.ServiceProcess.ServiceControllerStatus.Running && p.ServiceName.StartsWith("Poseidon") && p.ServiceName.Contains(nameFragment.Replace(@"\", "|")));
            foreach (var service in en)
            {
                service.Stop();
                // Start runs only after the service reports Stopped and a further five-second
                // pause.
                service.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped);
                System.Threading.Thread.Sleep(5000);
                service.Start();
            }
        }
    }
}
