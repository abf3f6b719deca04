/*
 * Declares _Code and _Name getters for entire and partial consent and withdrawal, plus a
 * POLICYIDENTIFIER pair that sits among the four policy choices in the same alphabetical list.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface IPrivacyPolicyType
    {
        string pENTIRE_CONSENT_Code { get; }
        string pENTIRE_CONSENT_Name { get; }
        string pENTIRE_WITHDRAWAL_Code { get; }
        string pENTIRE_WITHDRAWAL_Name { get; }
        string pPARTIAL_CONSENT_Code { get; }
        string pPARTIAL_CONSENT_Name { get; }
        string pPARTIAL_WITHDRAWAL_Code { get; }
        string pPARTIAL_WITHDRAWAL_Name { get; }
        string pPOLICYIDENTIFIER_Code { get; }
        string pPOLICYIDENTIFIER_Name { get; }
    }
}
