/*
 * Hosts one DeviceshieldSystemService instance as a Windows service process.
 */
using System.ServiceProcess;

namespace Renralio.Deviceshield.SystemService
{
    internal static class Program
    {
        private static void Main()
        {
            ServiceBase[] servicesToRun;
            servicesToRun = new ServiceBase[] { new DeviceshieldSystemService() };
            // Blocks, handing control to the service control manager until the service stops.
            ServiceBase.Run(servicesToRun);
        }
    }
}
