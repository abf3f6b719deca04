/*
 * Declares a read-only contract for a list of infectious diseases, each exposed as a pair of
 * string getters, one ending in _Code and one ending in _Name. The interface holds 65 such pairs,
 * 130 members in all, sorted alphabetically by the disease part of each name. Nothing here fixes
 * the values: an implementing type supplies both strings of every pair, and code holding this
 * interface can only read them.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// No member has a default body, so adding a disease forces every implementing type to add both
    /// getters before it compiles, and renaming or removing one breaks every caller that reads it.
    /// Keep each _Code and _Name member together and in alphabetical position so the pairing stays
    /// visible.
    /// </summary>
    public interface IInfectiousDisease
    {
        /// <summary>
        /// A pair is linked only by its shared prefix: no member maps a code to its name or back,
        /// so a caller that needs the name for a code must pick the matching _Name getter itself.
        /// </summary>
        string pACUTE_VIRAL_HEPATITIS_B_Code { get; }
        string pACUTE_VIRAL_HEPATITIS_B_Name { get; }
        string pAIDS_Code { get; }
        string pAIDS_Name { get; }
        string pANIMAL_INFLUENZA_INFECTION_IN_HUMANS_Code { get; }
        string pANIMAL_INFLUENZA_INFECTION_IN_HUMANS_Name { get; }
        string pANTHRAX_Code { get; }
        string pANTHRAX_Name { get; }
        string pBABESIOSIS_Code { get; }
        string pBABESIOSIS_Name { get; }
        string pBOTULISM_Code { get; }
        string pBOTULISM_Name { get; }
        string pBRUCELLOSIS_Code { get; }
        string pBRUCELLOSIS_Name { get; }
        string pCHIKUNGUNYA_FEVER_Code { get; }
        string pCHIKUNGUNYA_FEVER_Name { get; }
        string pCHOLERA_Code { get; }
        string pCHOLERA_Name { get; }
        /// <summary>
        /// Syphilis is split into CONGENITAL, PRIMARY and SECONDARY pairs, which the alphabetical
        /// order scatters across the list.
        /// </summary>
        string pCONGENITAL_SYPHILIS_Code { get; }
        string pCONGENITAL_SYPHILIS_Name { get; }
        string pCRYPTOSPORIDIOSIS_Code { get; }
        string pCRYPTOSPORIDIOSIS_Name { get; }
        string pDENGUE_FEVER_Code { get; }
        string pDENGUE_FEVER_Name { get; }
        string pDIPHTHERIA_Code { get; }
        string pDIPHTHERIA_Name { get; }
        string pEMERGING_INFECTIOUS_DISEASE_SYNDROME_Code { get; }
        string pEMERGING_INFECTIOUS_DISEASE_SYNDROME_Name { get; }
        string pENTEROHEMORRHAGIC_ESCHERICHIA_COLI_Code { get; }
        string pENTEROHEMORRHAGIC_ESCHERICHIA_COLI_Name { get; }
        /// <summary>
        /// EPIDEMIC_TYPHUS, MURINE_TYPHUS and SCRUB_TYPHUS are distinct pairs, as are TYPHOID_FEVER
        /// and PARATYPHOID_FEVER, and they sit apart because sorting goes by the first word.
        /// </summary>
        string pEPIDEMIC_TYPHUS_Code { get; }
        string pEPIDEMIC_TYPHUS_Name { get; }
        string pHAEMOPHILUS_INFLUENZA_TYPE_B_Code { get; }
        string pHAEMOPHILUS_INFLUENZA_TYPE_B_Name { get; }
        string pHANSENS_DISEASE_Code { get; }
        string pHANSENS_DISEASE_Name { get; }
        /// <summary>
        /// Hepatitis B appears as four separate pairs: this one, ACUTE_VIRAL_HEPATITIS_B,
        /// PERINATAL_VIRAL_HEPATITIS_B and VIRAL_HEPATITIS_B. Reading one does not cover the
        /// others.
        /// </summary>
        string pHBSAG_POSITIVE_MATERNITY_VIRAL_HEPATITIS_B_Code { get; }
        string pHBSAG_POSITIVE_MATERNITY_VIRAL_HEPATITIS_B_Name { get; }
        /// <summary>
        /// HEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME and VIRAL_HEMORRHAGIC_FEVER are separate pairs
        /// despite the shared word.
        /// </summary>
        string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Code { get; }
        string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Name { get; }
        string pJAPANESE_ENCEPHALITIS_Code { get; }
        string pJAPANESE_ENCEPHALITIS_Name { get; }
        string pLEGIONELLOSIS_Code { get; }
        string pLEGIONELLOSIS_Name { get; }
        string pLEISHMANIASIS_Code { get; }
        string pLEISHMANIASIS_Name { get; }
        string pLEPTOSPIROSIS_Code { get; }
        string pLEPTOSPIROSIS_Name { get; }
        string pLYME_BORRELIOSIS_Code { get; }
        string pLYME_BORRELIOSIS_Name { get; }
        string pMALARIA_Code { get; }
        string pMALARIA_Name { get; }
        string pMEASLES_Code { get; }
        string pMEASLES_Name { get; }
        string pMELIOIDOSIS_Code { get; }
        string pMELIOIDOSIS_Name { get; }
        string pMENINGOCOCCAL_MENINGITIS_Code { get; }
        string pMENINGOCOCCAL_MENINGITIS_Name { get; }
        string pMERS_Code { get; }
        string pMERS_Name { get; }
        string pMUMPS_Code { get; }
        string pMUMPS_Name { get; }
        string pMURINE_TYPHUS_Code { get; }
        string pMURINE_TYPHUS_Name { get; }
        /// <summary>
        /// NOVEL_INFLUENZA, ANIMAL_INFLUENZA_INFECTION_IN_HUMANS and HAEMOPHILUS_INFLUENZA_TYPE_B
        /// are three independent pairs.
        /// </summary>
        string pNOVEL_INFLUENZA_Code { get; }
        string pNOVEL_INFLUENZA_Name { get; }
        string pPARATYPHOID_FEVER_Code { get; }
        string pPARATYPHOID_FEVER_Name { get; }
        string pPERINATAL_VIRAL_HEPATITIS_B_Code { get; }
        string pPERINATAL_VIRAL_HEPATITIS_B_Name { get; }
        string pPERTUSSIS_Code { get; }
        string pPERTUSSIS_Name { get; }
        string pPLAGUE_Code { get; }
        string pPLAGUE_Name { get; }
        string pPOLIOMYELITIS_Code { get; }
        string pPOLIOMYELITIS_Name { get; }
        string pPRIMARY_SYPHILIS_Code { get; }
        string pPRIMARY_SYPHILIS_Name { get; }
        string pQ_FEVER_Code { get; }
        string pQ_FEVER_Name { get; }
        string pRABIES_Code { get; }
        string pRABIES_Name { get; }
        string pRUBELLA_Code { get; }
        string pRUBELLA_Name { get; }
        string pSARS_Code { get; }
        string pSARS_Name { get; }
        string pSCARLET_FEVER_Code { get; }
        string pSCARLET_FEVER_Name { get; }
        string pSCHISTOSOMIASIS_Code { get; }
        string pSCHISTOSOMIASIS_Name { get; }
        string pSCRUB_TYPHUS_Code { get; }
        string pSCRUB_TYPHUS_Name { get; }
        string pSECONDARY_SYPHILIS_Code { get; }
        string pSECONDARY_SYPHILIS_Name { get; }
        string pSFTS_Code { get; }
        string pSFTS_Name { get; }
        string pSHIGELLOSIS_Code { get; }
        string pSHIGELLOSIS_Name { get; }
        string pSMALL_POX_Code { get; }
        string pSMALL_POX_Name { get; }
        string pSTREPTOCOCCUS_PNEUMONIAE_Code { get; }
        string pSTREPTOCOCCUS_PNEUMONIAE_Name { get; }
        string pTETANUS_Code { get; }
        string pTETANUS_Name { get; }
        string pTICK_BORNE_ENCEPHALITIS_Code { get; }
        string pTICK_BORNE_ENCEPHALITIS_Name { get; }
        string pTUBERCULOSIS_Code { get; }
        string pTUBERCULOSIS_Name { get; }
        string pTULAREMIA_Code { get; }
        string pTULAREMIA_Name { get; }
        string pTYPHOID_FEVER_Code { get; }
        string pTYPHOID_FEVER_Name { get; }
        string pVARICELLA_Code { get; }
        string pVARICELLA_Name { get; }
        string pVCJD_Code { get; }
        string pVCJD_Name { get; }
        string pVIBRIO_VULNIFICUS_SEPSIS_Code { get; }
        string pVIBRIO_VULNIFICUS_SEPSIS_Name { get; }
        string pVIRAL_HEMORRHAGIC_FEVER_Code { get; }
        string pVIRAL_HEMORRHAGIC_FEVER_Name { get; }
        string pVIRAL_HEPATITIS_A_Code { get; }
        string pVIRAL_HEPATITIS_A_Name { get; }
        string pVIRAL_HEPATITIS_B_Code { get; }
        string pVIRAL_HEPATITIS_B_Name { get; }
        string pWEST_NILE_FEVER_Code { get; }
        string pWEST_NILE_FEVER_Name { get; }
        string pYELLOW_FEVER_Code { get; }
        string pYELLOW_FEVER_Name { get; }
        /// <summary>
        /// This is last only by alphabetical order, so a new disease goes in at its sorted position
        /// rather than after this pair.
        /// </summary>
        string pZIKA_VIRUS_INFECTION_Code { get; }
        string pZIKA_VIRUS_INFECTION_Name { get; }
    }
}
