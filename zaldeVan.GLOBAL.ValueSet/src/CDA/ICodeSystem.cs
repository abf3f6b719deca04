/*
 * Code and name pairs identifying the coding systems that coded values come from, such as ICD-10,
 * LOINC and SNOMED CT.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface ICodeSystem
	{
		string pATC_Code{ get; }
		string pATC_Name{ get; }
		string pDCM_Code{ get; }
		string pDCM_Name{ get; }
		string pEDI_Code{ get; }
		string pEDI_Name{ get; }
		string pICD_10_Code{ get; }
		string pICD_10_Name{ get; }
		string pICD_9_CM_Code{ get; }
		string pICD_9_CM_Name{ get; }
		string pKCD_Code{ get; }
		string pKCD_Name{ get; }
		string pKD_Code{ get; }
		string pKD_Name{ get; }
		string pKOSTOM_Code{ get; }
		string pKOSTOM_Name{ get; }
		string pLOINC_Code{ get; }
		string pLOINC_Name{ get; }
		string pSNOMED_CT_Code{ get; }
		string pSNOMED_CT_Name{ get; }
        /// <summary>
        /// The KTAS pair comes last, outside the alphabetical run above it.
        /// </summary>
        string pKTAS_Code { get; }
        string pKTAS_Name { get; }
	}
}
