/*
 * Declares five read-only mental-status string getters sorted alphabetically, with
 * pDrowsinesString spelled as it stands.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface IMentalStatus
    {
        string pAlertString { get; }
        string pComaString { get; }
        string pDrowsinesString { get; }
        string pSemiComaString { get; }
        string pStuporString { get; }
    }
}
