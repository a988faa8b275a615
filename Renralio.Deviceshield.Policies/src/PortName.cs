/*
 * Port names that a PortRule's Name is compared with to choose its icons; matches are exact and
 * case-sensitive.
 */
namespace Renralio.Deviceshield.Policies
{
    public class PortName
    {
        public const string serial = "SERIAL";
        public const string infrared = "INFRARED";
        public const string bluetooth = "BLUETOOTH";
        public const string pcmcia = "PCMCIA";
        public const string firewire = "FIREWIRE";
        public const string usb = "USB";
        public const string parallel = "PARALLEL";
        public const string wifi = "WIFI";
    }
}
