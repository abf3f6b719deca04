/*
 * Declares _Code and _Name getters for five frequency answers, listed alphabetically: daily,
 * LESS_THEN_MONTHLY, monthly, never, weekly. That is not the frequency order.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface IOverdrinking
    {
        string pDAILY_OR_ALMOST_DAILY_Code { get; }
        string pDAILY_OR_ALMOST_DAILY_Name { get; }
        string pLESS_THEN_MONTHLY_Code { get; }
        string pLESS_THEN_MONTHLY_Name { get; }
        string pMONTHLY_Code { get; }
        string pMONTHLY_Name { get; }
        string pNEVER_Code { get; }
        string pNEVER_Name { get; }
        string pWEEKLY_Code { get; }
        string pWEEKLY_Name { get; }
    }
}
