/*
 * Declares single string getters, not _Code and _Name pairs, for three policy types and four
 * relationships, grouped by a POLICYTYPE_ or RELATIONSHIP_ prefix.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    public interface IWithdrawal
    {
        string pPOLICYTYPE_NONEString { get; }
        string pPOLICYTYPE_Partial_withdrawalString { get; }
        string pPOLICYTYPE_Entire_WithdrawalString { get; }
        string pRELATIONSHIP_ETCString { get; }
        string pRELATIONSHIP_FamilyString { get; }
        string pRELATIONSHIP_LegalRepresentiveString { get; }
        string pRELATIONSHIP_MyselfString { get; }
    }
}
