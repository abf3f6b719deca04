/*
 * Consent options as single strings rather than code and name pairs: three policy types and four
 * relationships of the consenting person.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IConsent
	{
		string pPOLICYTYPE_Entire_ConsentString{ get; }
		string pPOLICYTYPE_NONEString{ get; }
		string pPOLICYTYPE_Partial_ConsentString{ get; }
		string pRELATIONSHIP_ETCString{ get; }
		string pRELATIONSHIP_FamilyString{ get; }
		string pRELATIONSHIP_LegalRepresentiveString{ get; }
		string pRELATIONSHIP_MyselfString{ get; }
	}
}
