/*
 * Single entry point that hands out one instance of each value-set class through read-only
 * properties, so a caller holding this interface can reach every code list. The properties return
 * the concrete classes rather than their interfaces.
 */
using System.Web;


namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface ICDAValueSet
	{
		AlcoholConsumption pAlcoholConsumption{ get; }
		AllergyType pAllergyType{ get; }
		CareType pCareType{ get; }
		CodeSystem pCodeSystem{ get; }
		Confidentiality pConfidentiality{ get; }
		Consent pConsent{ get; }
		Department pDepartment{ get; }
		DocumentCode pDocumentCode{ get; }
		DocumentType pDocumentType{ get; }
		DrinkingFrequency pDrinkingFrequency{ get; }
		Gender pGender{ get; }
		Guardian pGuardian{ get; }
		Immunization pImmunization{ get; }
		InfectiousDisease pInfectiousDisease{ get; }
		LabType pLabType{ get; }
		Overdrinking pOverdrinking{ get; }
		PrivacyPolicyType pPrivacyPolicyType{ get; }
		SmokingStatus pSmokingStatus{ get; }
		Withdrawal pWithdrawal{ get; }
		Signatures pSignatures{ get; }
		EmergencyMedicalWorker pEmergencyMedicalWorker{ get; }
		MentalStatus pMentalStatus{ get; }

        /// <summary>
        /// Adding a property here obliges every implementing class to supply it.
        /// </summary>
        KTAS pKTAS { get; }
	}
}
