/*
 * Code and name pairs for three confidentiality levels: normal, restricted and very restricted.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IConfidentiality
	{
		string pNORMAL_Code{ get; }
		string pNORMAL_Name{ get; }
		string pRESTRICTED_Code{ get; }
		string pRESTRICTED_Name{ get; }
		string pVERY_RESTRICTED_Code{ get; }
		string pVERY_RESTRICTED_Name{ get; }
	}
}
