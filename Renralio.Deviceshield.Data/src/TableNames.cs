namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Names of the DeviceShield tables, used to name the DataTables and DataSets that the data
    /// classes fill.
    /// </summary>
    public static class TableNames
    {
        public const string PC = "PC";
        public const string PORT = "PORT";
        public const string DEVTYPE = "DEVTYPE";
        public const string POLICY = "POLICY";
        public const string RULES = "RULES";
        public const string HISTORY = "HISTORY";
        public const string REPORTS = "REPORTS";
    }
}
