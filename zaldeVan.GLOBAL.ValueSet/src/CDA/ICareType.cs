/*
 * Code and name pairs for three care settings: ambulatory, emergency and inpatient.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface ICareType
	{
		string pAMBULATORY_Code{ get; }
		string pAMBULATORY_Name{ get; }
		string pEMERGENCY_Code{ get; }
		string pEMERGENCY_Name{ get; }
		string pINPATIENT_Code{ get; }
		string pINPATIENT_Name{ get; }
	}
}
