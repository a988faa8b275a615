namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Holds the kinds of entry of the PC table.
    /// </summary>
    public class ComputerManager
    {
        /// <summary>
        /// The _FLAGS value an entry is added with: the same values as DeviceShieldPCFlags.Domain
        /// and .Computer in the deployment module, which reads them back.
        /// </summary>
        public enum ComputerFlags
        {
            Domain = 0,
            Computer = 1
        }
    }
}
