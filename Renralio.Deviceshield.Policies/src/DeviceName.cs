/*
 * String codes for device kinds, such as storage, optical and floppy drives, modems, imaging
 * devices and printers. Any code that compares names with these through switch or == must match
 * each one exactly, including case.
 */
namespace Renralio.Deviceshield.Policies
{
    public class DeviceName
    {
        public const string ipod = "IPOD";
        public const string iphone = "IPHONE";
        public const string usb = "PNP_STORAGE";
        public const string peripherals = "PNP_Other";
        public const string windowsCE = "WCEUSBS";
        public const string palm = "Palm";
        public const string blackberry = "RIM";
        public const string cddvd = "CD_DVD";
        public const string floppy = "FLOPPY";
        public const string modem = "MODEM";
        public const string tapedrive = "TAPEDRIVE";
        public const string scannerCamera = "IMAGE";
        public const string printer = "PRINTER";
    }
}
