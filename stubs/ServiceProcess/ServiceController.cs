// Stand-in for the Windows service control manager (System.ServiceProcess), which Mono does not
// implement. Services and their states live in a plain text file named by the environment
// variable SERVICES_FILE: one service a line, "<name> <Running|Stopped|...>".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        public string ServiceName { get; }

        /// <summary>
        /// A missing service reads as Stopped here; the real class throws
        /// InvalidOperationException.
        /// </summary>
        public ServiceControllerStatus Status => Read().TryGetValue(ServiceName, out var s) ? s : ServiceControllerStatus.Stopped;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public static ServiceController[] GetServices()
        {
            return Read().Keys.Select(n => new ServiceController(n)).ToArray();
        }

        /// <summary>
        /// Stop and Start here set the final status at once and print a line; the real ones only
        /// send the request to the service control manager.
        /// </summary>
        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Stopped);
            Console.WriteLine("Stopped " + ServiceName);
        }

        public void Start()
        {
            SetStatus(ServiceControllerStatus.Running);
            Console.WriteLine("Started " + ServiceName);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
                System.Threading.Thread.Sleep(100);
        }

        private void SetStatus(ServiceControllerStatus status)
        {
            var all = Read();
            all[ServiceName] = status;
            File.WriteAllLines(FileName, all.Select(p => p.Key + " " + p.Value));
        }

        private static string FileName => Environment.GetEnvironmentVariable("SERVICES_FILE") ?? "services.txt";

        private static Dictionary<string, ServiceControllerStatus> Read()
        {
            var all = new Dictionary<string, ServiceControllerStatus>();
            if (!File.Exists(FileName))
                return all;
            foreach (var line in File.ReadAllLines(FileName).Where(l => l.Trim().Length > 0))
            {
                int i = line.TrimEnd().LastIndexOf(' ');
                all[line.Substring(0, i).Trim()] = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), line.Substring(i + 1).Trim(), true);
            }
            return all;
        }
    }
}
