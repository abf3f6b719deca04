/*
 * Declares _Code and _Name getters for six smoking statuses, sorted alphabetically by status name.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface ISmokingStatus
    {
        string pCURRENT_EVERY_DAY_SMOKER_Code { get; }
        string pCURRENT_EVERY_DAY_SMOKER_Name { get; }
        string pCURRENT_SOME_DAY_SMOKER_Code { get; }
        string pCURRENT_SOME_DAY_SMOKER_Name { get; }
        string pFORMER_SMOKER_Code { get; }
        string pFORMER_SMOKER_Name { get; }
        string pNEVER_SMOKER_Code { get; }
        string pNEVER_SMOKER_Name { get; }
        /// <summary>
        /// There are two distinct unknown cases, this pair and UNKNOWN_IF_EVER_SMOKED, and each has
        /// its own getters.
        /// </summary>
        string pSMOKER_CURRENT_STATUS_UNKNOWN_Code { get; }
        string pSMOKER_CURRENT_STATUS_UNKNOWN_Name { get; }
        string pUNKNOWN_IF_EVER_SMOKED_Code { get; }
        string pUNKNOWN_IF_EVER_SMOKED_Name { get; }
    }
}
