using System.ServiceProcess;

namespace Renralio.Deviceshield.SystemService
{
    internal static class Program
    {
        private static void Main()
        {
            ServiceBase[] servicesToRun;
            var services = new ServiceBase[1];
            services[0] = new DeviceshieldSystemService();
            servicesToRun = services;
            // Blocks until the service stops; must be started by the service control manager.
            ServiceBase.Run(servicesToRun);
        }
    }
}
