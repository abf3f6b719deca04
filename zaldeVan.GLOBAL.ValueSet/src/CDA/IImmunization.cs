/*
 * Declares the COM-visible contract for the immunization entries. Each of twenty-one entries gets
 * a Code getter paired with a Name getter, all read-only strings, ordered alphabetically by entry.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Clients bound to this GUID rely on the declared member order. Adding members at the end
	/// keeps existing slots in place, while inserting or reordering members shifts them.
	/// </summary>
	[Guid("31657074-CBCC-4C93-8799-0ED389D44BE1"), ComVisible(true)]
	public interface IImmunization
	{
		/// <summary>
		/// Each entry needs both getters here as well as in Immunization. A member left off this
		/// interface stays unreachable from COM, because the class exposes no interface of its own.
		/// </summary>
		string pDIPHTHERIA_Code{ get; }
		string pDIPHTHERIA_Name{ get; }
		string pHAEMOPHILUSINFLUENZA_TYPE_B_Code{ get; }
		string pHAEMOPHILUSINFLUENZA_TYPE_B_Name{ get; }
		string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Code{ get; }
		string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Name{ get; }
		string pHEPATITIS_A_Code{ get; }
		string pHEPATITIS_A_Name{ get; }
		string pHEPATITIS_B_Code{ get; }
		string pHEPATITIS_B_Name{ get; }
		string pHERPES_ZOSTER_Code{ get; }
		string pHERPES_ZOSTER_Name{ get; }
		string pHUMAN_PAPILLOMA_VIRUS_Code{ get; }
		string pHUMAN_PAPILLOMA_VIRUS_Name{ get; }
		string pINFLUENZA_Code{ get; }
		string pINFLUENZA_Name{ get; }
		string pJAPANESE_ENCEPHALITIS_Code{ get; }
		string pJAPANESE_ENCEPHALITIS_Name{ get; }
		string pMEASLES_Code{ get; }
		string pMEASLES_Name{ get; }
		string pMUMPS_Code{ get; }
		string pMUMPS_Name{ get; }
		string pNEISSERIA_MENINGITIDIS_Code{ get; }
		string pNEISSERIA_MENINGITIDIS_Name{ get; }
		string pPERTUSSIS_Code{ get; }
		string pPERTUSSIS_Name{ get; }
		string pPOLIOMYELITIS_Code{ get; }
		string pPOLIOMYELITIS_Name{ get; }
		string pROTAVIRUS_Code{ get; }
		string pROTAVIRUS_Name{ get; }
		string pRUBELLA_Code{ get; }
		string pRUBELLA_Name{ get; }
		string pSTREPTOCOCCUS_PNEUMONIAE_Code{ get; }
		string pSTREPTOCOCCUS_PNEUMONIAE_Name{ get; }
		string pTETANUS_Code{ get; }
		string pTETANUS_Name{ get; }
		string pTUBERCULOSIS_Code{ get; }
		string pTUBERCULOSIS_Name{ get; }
		string pTYPHOID_FEVER_Code{ get; }
		string pTYPHOID_FEVER_Name{ get; }
		string pVARICELLA_Code{ get; }
		string pVARICELLA_Name{ get; }
	}
}
