namespace zaldeVan.GLOBAL.Model.ATNA.CUS
{
    /// <summary>
    /// Syslog severity (RFC 5424 numbers); cast to int for the priority.
    /// </summary>
    public enum Severity
    {
        Error = 3,
        Warning = 4,
        Informational = 6
    }
}
