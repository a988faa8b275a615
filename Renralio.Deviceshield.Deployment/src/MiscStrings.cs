/*
 * Holds the "Entire Network" label, the client service's name and the file name of the client
 * installer package.
 */
namespace Renralio.Deviceshield.Deployment
{
    public class MiscStrings
    {
        public const string EntireNetwork = "Entire Network";
        public const string DeviceshieldServiceName = "DeviceShield Client Service";
        public const string MsiName = "DSCI.msi";
    }
}
