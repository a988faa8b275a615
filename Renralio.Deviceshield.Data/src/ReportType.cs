/*
 * Names the four report kinds: activity, device model, device type and files.
 */
namespace Renralio.Deviceshield.Data {
    public enum ReportType {
        Activity,
        DeviceModel,
        DeviceType,
        Files
    } ;
}
