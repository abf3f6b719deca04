namespace zaldeVan.GLOBAL.Model.ATNA.CUS
{
    /// <summary>
    /// Syslog facility (RFC 5424 numbers); cast to int for the priority.
    /// </summary>
    public enum Facility
    {
        UserLevel = 1
    }
}
