/*
 * Read-only code and name pairs for three allergy kinds: blood, drug and environment.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IAllergyType
	{
		string pBLOOD_Code{ get; }
		string pBLOOD_Name{ get; }
		string pDRUG_Code{ get; }
		string pDRUG_Name{ get; }
		string pENVIRONMENT_Code{ get; }
		string pENVIRONMENT_Name{ get; }
	}
}
