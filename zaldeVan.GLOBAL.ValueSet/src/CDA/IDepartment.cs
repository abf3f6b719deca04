/*
 * Read-only contract for clinical department values, with one code getter and one name getter per
 * department, 45 departments in all. Entries run alphabetically by identifier, so medical and
 * dental specialties are interleaved rather than grouped. Any class implementing it must supply
 * both getters for every department, so adding a department means adding the pair here and in each
 * implementation.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IDepartment
	{
		/// <summary>
		/// Each department appears as a _Code getter followed by a _Name getter with the same
		/// prefix; keep the two together when adding entries.
		/// </summary>
		string pALLERGY_AND_CLINICAL_IMMUNOLOGY_Code{ get; }
		string pALLERGY_AND_CLINICAL_IMMUNOLOGY_Name{ get; }
		string pANESTHESIOLOGY_Code{ get; }
		string pANESTHESIOLOGY_Name{ get; }
		string pCARDIOLOGY_Code{ get; }
		string pCARDIOLOGY_Name{ get; }
		string pCARDIOTHORACIC_SURGERY_Code{ get; }
		string pCARDIOTHORACIC_SURGERY_Name{ get; }
		/// <summary>
		/// Dental specialties start here but are scattered by the alphabetical order, through the
		/// ORAL_, ORTHODONTICS, PEDODONTICS, PERIODONTOLOGY and PREVENTIVE_DENTISTRY entries.
		/// </summary>
		string pCONSERVATIVE_DENTISTRY_Code{ get; }
		string pCONSERVATIVE_DENTISTRY_Name{ get; }
		string pDENTAL_PROSTHETICS_Code{ get; }
		string pDENTAL_PROSTHETICS_Name{ get; }
		string pDERMATOLOGY_Code{ get; }
		string pDERMATOLOGY_Name{ get; }
		/// <summary>
		/// This is a department entry, distinct from the EMERGENCY care setting in the care-type
		/// value set.
		/// </summary>
		string pEMERGENCY_MEDICINE_Code{ get; }
		string pEMERGENCY_MEDICINE_Name{ get; }
		string pENDOCRINOLOGY_Code{ get; }
		string pENDOCRINOLOGY_Name{ get; }
		string pFAMILY_MEDICINE_Code{ get; }
		string pFAMILY_MEDICINE_Name{ get; }
		string pGASTROENTEROLOGY_Code{ get; }
		string pGASTROENTEROLOGY_Name{ get; }
		string pGENERAL_SURGERY_Code{ get; }
		string pGENERAL_SURGERY_Name{ get; }
		string pHEMATO_ONCOLOGY_Code{ get; }
		string pHEMATO_ONCOLOGY_Name{ get; }
		string pINDUSTRIAL_SCIENCE_Code{ get; }
		string pINDUSTRIAL_SCIENCE_Name{ get; }
		/// <summary>
		/// Department of that name; the infectious-disease value set in the aggregate interface is
		/// a separate list.
		/// </summary>
		string pINFECTIOUS_DISEASE_Code{ get; }
		string pINFECTIOUS_DISEASE_Name{ get; }
		string pINTERNAL_MEDICINE_Code{ get; }
		string pINTERNAL_MEDICINE_Name{ get; }
		/// <summary>
		/// Department entry, separate from the lab-type strings that also name pathology and
		/// radiology.
		/// </summary>
		string pLABORATORY_MEDICINE_Code{ get; }
		string pLABORATORY_MEDICINE_Name{ get; }
		string pNEPHROLOGY_Code{ get; }
		string pNEPHROLOGY_Name{ get; }
		string pNEUROLOGY_Code{ get; }
		string pNEUROLOGY_Name{ get; }
		string pNEUROSURGERY_Code{ get; }
		string pNEUROSURGERY_Name{ get; }
		string pNUCLEAR_MEDICINE_Code{ get; }
		string pNUCLEAR_MEDICINE_Name{ get; }
		string pOBSTETRICS_AND_GYNECOLOGY_Code{ get; }
		string pOBSTETRICS_AND_GYNECOLOGY_Name{ get; }
		string pOPHTHALMOLOGY_Code{ get; }
		string pOPHTHALMOLOGY_Name{ get; }
		/// <summary>
		/// ORAL_MAXILLOFACIAL_RADIOLOGY is its own department, separate from RADIOLOGY further
		/// down.
		/// </summary>
		string pORAL_MAXILLOFACIAL_RADIOLOGY_Code{ get; }
		string pORAL_MAXILLOFACIAL_RADIOLOGY_Name{ get; }
		string pORAL_MAXILLOFACIAL_SURGERY_Code{ get; }
		string pORAL_MAXILLOFACIAL_SURGERY_Name{ get; }
		string pORAL_MEDICINE_Code{ get; }
		string pORAL_MEDICINE_Name{ get; }
		string pORAL_PATHOLOGY_Code{ get; }
		string pORAL_PATHOLOGY_Name{ get; }
		string pORTHODONTICS_Code{ get; }
		string pORTHODONTICS_Name{ get; }
		string pORTHOPEDICS_Code{ get; }
		string pORTHOPEDICS_Name{ get; }
		string pOTORHINOLARYNGOLOGY_Code{ get; }
		string pOTORHINOLARYNGOLOGY_Name{ get; }
		string pPATHOLOGY_Code{ get; }
		string pPATHOLOGY_Name{ get; }
		string pPEDIATRICS_Code{ get; }
		string pPEDIATRICS_Name{ get; }
		string pPEDODONTICS_Code{ get; }
		string pPEDODONTICS_Name{ get; }
		string pPERIODONTOLOGY_Code{ get; }
		string pPERIODONTOLOGY_Name{ get; }
		string pPHTHISIOLOGY_Code{ get; }
		string pPHTHISIOLOGY_Name{ get; }
		string pPLASTIC_SURGERY_Code{ get; }
		string pPLASTIC_SURGERY_Name{ get; }
		string pPREVENTIVE_DENTISTRY_Code{ get; }
		string pPREVENTIVE_DENTISTRY_Name{ get; }
		string pPREVENTIVE_MEDICINE_Code{ get; }
		string pPREVENTIVE_MEDICINE_Name{ get; }
		string pPSYCHIATRY_Code{ get; }
		string pPSYCHIATRY_Name{ get; }
		string pPULMONOLOGY_Code{ get; }
		string pPULMONOLOGY_Name{ get; }
		string pRADIATION_ONCOLOGY_Code{ get; }
		string pRADIATION_ONCOLOGY_Name{ get; }
		string pRADIOLOGY_Code{ get; }
		string pRADIOLOGY_Name{ get; }
		string pREHABILITATION_MEDICINE_Code{ get; }
		string pREHABILITATION_MEDICINE_Name{ get; }
		string pRHEUMATOLOGY_Code{ get; }
		string pRHEUMATOLOGY_Name{ get; }
		/// <summary>
		/// Last entry in the alphabetical run.
		/// </summary>
		string pUROLOGY_Code{ get; }
		string pUROLOGY_Name{ get; }
	}
}
