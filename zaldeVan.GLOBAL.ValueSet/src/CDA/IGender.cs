/*
 * Code and name pairs for female, male and undifferentiated gender values.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IGender
	{
		string pFEMALE_Code{ get; }
		string pFEMALE_Name{ get; }
		string pMALE_Code{ get; }
		string pMALE_Name{ get; }
		string pUNDIFFERENTIATED_Code{ get; }
		string pUNDIFFERENTIATED_Name{ get; }
	}
}
