namespace Renralio.Deviceshield.Alerts
{
    /// <summary>
    /// Whom an alert watches. Stored as its number in the ALERT table's _SCOPE_TYPE.
    /// </summary>
    public enum AlertScope
    {
        EntireNetwork = 0,
        Group = 1,
        User = 2,
        Computer = 3
    }


    /// <summary>
    /// What an alert watches. Stored as its number in the ALERT table's _TYPE.
    /// </summary>
    public enum AlertType
    {
        NumUpExceeded = 0,
        NumDownExceeded = 1,
        AmountUpExceeded = 2,
        AmountDownExceeded = 3,
        FileSizeUpExceeded = 4,
        FileSizeDownExceeded = 5,
        FileNameMatch = 6,
        FileExtMatch = 7,
        NumBlockedExceeded = 8,
        NumAllowedExceeded = 9
    }


    /// <summary>
    /// The operations an alert counts. Uploaded are copies to a removable device (a _SUMMARY
    /// with "to Removable"), Downloaded copies from one ("Removable to"); Allowed and Blocked
    /// go by _FLAGS.
    /// </summary>
    public enum AlertFilter
    {
        None,
        Uploaded,
        Downloaded,
        Allowed,
        Blocked
    }


    /// <summary>
    /// How the comparison value is read: String is a list of names split by commas or
    /// semicolons, Integer an unsigned number.
    /// </summary>
    public enum ComparisonValueType
    {
        String,
        Integer,
        DateTime
    }


    /// <summary>
    /// How a record value is compared with the alert's comparison value.
    /// </summary>
    public enum ComparisonOperator
    {
        Equal,
        GreaterThan,
        LessThan
    }


    /// <summary>
    /// How a multi-operation alert folds the history column: Count counts the records, Total
    /// adds up the column.
    /// </summary>
    public enum ColumnOperator
    {
        Count,
        Total
    }
}
