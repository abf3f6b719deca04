/*
 * Serves as one COM-reachable entry point to the CDA value-set classes. Each property builds and
 * returns a fresh instance of one of them, so a COM client holding only a CDAValueSet can reach
 * the alcohol, care-type, code-system and other constants through their instance properties. The
 * value-set classes in this document keep no state, so the new object made on each read carries
 * the same values every time. Nothing is cached or shared between calls.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// CDA의 코드시스템 별 코드셋, 섹션 별 이벤트 코드셋, AssignedRole 코드
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CDAValueSet : ICDAValueSet
    {
        /// <summary>
        /// A new object is created on every read, so two reads never return the same reference.
        /// Compare the returned Code and Name strings, not the objects.
        /// </summary>
        public AlcoholConsumption pAlcoholConsumption
        {
            get
            {
                return new AlcoholConsumption();
            }
        }

        public AllergyType pAllergyType
        {
            get
            {
                return new AllergyType();
            }
        }

        public CareType pCareType
        {
            get
            {
                return new CareType();
            }
        }

        /// <summary>
        /// Returns the CodeSystem set, whose Code values are dotted OID strings rather than short
        /// concept codes like those in the other sets.
        /// </summary>
        public CodeSystem pCodeSystem
        {
            get
            {
                return new CodeSystem();
            }
        }

        public Confidentiality pConfidentiality
        {
            get
            {
                return new Confidentiality();
            }
        }

        public Consent pConsent
        {
            get
            {
                return new Consent();
            }
        }

        public Department pDepartment
        {
            get
            {
                return new Department();
            }
        }

        public DocumentCode pDocumentCode
        {
            get
            {
                return new DocumentCode();
            }
        }

        public DocumentType pDocumentType
        {
            get
            {
                return new DocumentType();
            }
        }

        public DrinkingFrequency pDrinkingFrequency
        {
            get
            {
                return new DrinkingFrequency();
            }
        }

        public Gender pGender
        {
            get
            {
                return new Gender();
            }
        }

        public Guardian pGuardian
        {
            get
            {
                return new Guardian();
            }
        }

        public Immunization pImmunization
        {
            get
            {
                return new Immunization();
            }
        }

        public InfectiousDisease pInfectiousDisease
        {
            get
            {
                return new InfectiousDisease();
            }
        }

        public LabType pLabType
        {
            get
            {
                return new LabType();
            }
        }

        public Overdrinking pOverdrinking
        {
            get
            {
                return new Overdrinking();
            }
        }

        public PrivacyPolicyType pPrivacyPolicyType
        {
            get
            {
                return new PrivacyPolicyType();
            }
        }

        public SmokingStatus pSmokingStatus
        {
            get
            {
                return new SmokingStatus();
            }
        }

        public Withdrawal pWithdrawal
        {
            get
            {
                return new Withdrawal();
            }
        }

        /// <summary>
        /// Adding a new value-set class here also needs a matching member on ICDAValueSet, since
        /// only interface members reach COM callers.
        /// </summary>
        public Signatures pSignatures
        {
            get
            {
                return new Signatures();
            }
        }


        public EmergencyMedicalWorker pEmergencyMedicalWorker
        {
            get
            {
                return new EmergencyMedicalWorker();
            }
        }

        public MentalStatus pMentalStatus
        {
            get
            {
                return new MentalStatus();
            }
        }

        /// <summary>
        /// KTAS here resolves to the namespace-level value-set type. It is not CodeSystem.KTAS,
        /// which is a nested class holding only a system OID.
        /// </summary>
        public KTAS pKTAS
        {
            get
            {
                return new KTAS();
            }
        }


    }
}
