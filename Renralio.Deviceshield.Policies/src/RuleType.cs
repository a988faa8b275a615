namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Defines various rule types.
    /// </summary>
    public enum RuleType
    {
         //use intergers for value in db
        Port = 1,
        Device = 2,
        DeviceModel = 3,
        /// <summary>
        /// These numbers are stored, so a new type needs a new number; changing one misreads saved
        /// rules.
        /// </summary>
        FileType = 4
    }

}
