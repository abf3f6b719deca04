/*
 * Lists the coding systems as nested classes, each with a dotted OID string as its Code and a
 * display name as its Name. Every pair is repeated through an instance property for COM callers.
 * The first five systems share the 2.16.840.1.113883.6 arc and DCM uses a different root. The last
 * five share one prefix and differ only in the final arc, running from 1 for KOSTOM to 5 for KTAS.
 * Most Name values match the class identifier apart from punctuation, but the KOSTOM Name is a
 * Korean label.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// CDA의 코드 시스템
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodeSystem : ICodeSystem
    {
        /// <summary>
        /// Returns the dotted OID string, not a concept code like those in AlcoholConsumption. Both
        /// are plain strings, so nothing stops one being passed where the other is expected.
        /// </summary>
        public string pLOINC_Code
        {
            get
            {
                return LOINC.Code;
            }
        }

        public string pLOINC_Name
        {
            get
            {
                return LOINC.Name;
            }
        }

        /// <summary>
        /// The Name uses a hyphen (SNOMED-CT) while the class and property use an underscore, since
        /// C# identifiers cannot contain hyphens. ICD_9_CM and ICD_10 follow the same pattern.
        /// </summary>
        public string pSNOMED_CT_Code
        {
            get
            {
                return SNOMED_CT.Code;
            }
        }

        public string pSNOMED_CT_Name
        {
            get
            {
                return SNOMED_CT.Name;
            }
        }

        public string pICD_9_CM_Code
        {
            get
            {
                return ICD_9_CM.Code;
            }
        }

        public string pICD_9_CM_Name
        {
            get
            {
                return ICD_9_CM.Name;
            }
        }

        /// <summary>
        /// ICD-10 and ICD-9-CM are separate systems whose OIDs end in .3 and .104, so picking the
        /// wrong getter pair silently yields a different OID string.
        /// </summary>
        public string pICD_10_Code
        {
            get
            {
                return ICD_10.Code;
            }
        }

        public string pICD_10_Name
        {
            get
            {
                return ICD_10.Name;
            }
        }

        public string pATC_Code
        {
            get
            {
                return ATC.Code;
            }
        }

        public string pATC_Name
        {
            get
            {
                return ATC.Name;
            }
        }

        /// <summary>
        /// DCM is the only system here whose OID starts with 1.2.840.10008 rather than the
        /// 2.16.840.1.113883.6 arc shared by the first five.
        /// </summary>
        public string pDCM_Code
        {
            get
            {
                return DCM.Code;
            }
        }

        public string pDCM_Name
        {
            get
            {
                return DCM.Name;
            }
        }

        /// <summary>
        /// KOSTOM, KCD, EDI, KD and KTAS share the prefix 1.2.410.100110.40.2.3 and take final arcs
        /// 1 to 5 in declaration order. Each getter pair below returns one of them unchanged.
        /// </summary>
        public string pKOSTOM_Code
        {
            get
            {
                return KOSTOM.Code;
            }
        }

        /// <summary>
        /// Returns a Korean label, unlike the other Name values, which match their class names.
        /// Callers comparing names should not assume Name equals the class identifier.
        /// </summary>
        public string pKOSTOM_Name
        {
            get
            {
                return KOSTOM.Name;
            }
        }

        public string pKCD_Code
        {
            get
            {
                return KCD.Code;
            }
        }

        public string pKCD_Name
        {
            get
            {
                return KCD.Name;
            }
        }

        public string pEDI_Code
        {
            get
            {
                return EDI.Code;
            }
        }

        public string pEDI_Name
        {
            get
            {
                return EDI.Name;
            }
        }

        public string pKD_Code
        {
            get
            {
                return KD.Code;
            }
        }

        public string pKD_Name
        {
            get
            {
                return KD.Name;
            }
        }

        /// <summary>
        /// This nested KTAS holds only the system OID. It is distinct from the KTAS value-set class
        /// returned by CDAValueSet.pKTAS.
        /// </summary>
        public string pKTAS_Code
        {
            get
            {
                return KTAS.Code;
            }
        }

        public string pKTAS_Name
        {
            get
            {
                return KTAS.Name;
            }
        }

        /// <summary>
        /// Regulation oid
        /// </summary>
        public class LOINC
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "2.16.840.1.113883.6.1";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "LOINC";
        }

        /// <summary>
        /// Regulation oid
        /// </summary>
        public class SNOMED_CT
        {

            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "2.16.840.1.113883.6.96";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "SNOMED-CT";
        }

        /// <summary>
        /// Regulation oid
        /// </summary>
        public class ICD_9_CM
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "2.16.840.1.113883.6.104";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "ICD-9-CM";
        }

        /// <summary>
        /// Regulation oid
        /// </summary>
        public class ICD_10
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "2.16.840.1.113883.6.3";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "ICD-10";
        }

        /// <summary>
        /// Regulation oid
        /// </summary>
        public class ATC
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "2.16.840.1.113883.6.73";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "ATC";
        }

        /// <summary>
        /// Regulation oid
        /// </summary>
        public class DCM
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "1.2.840.10008.2.16.4";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "DCM";
        }

        /// <summary>
        /// KOSTOM
        /// </summary>
        public class KOSTOM
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.3.1";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "보건의료용어표준";
        }

        /// <summary>
        /// KCD
        /// </summary>
        public class KCD
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.3.2";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "KCD";
        }

        /// <summary>
        /// EDI
        /// </summary>
        public class EDI
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.3.3";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "EDI";
        }

        /// <summary>
        /// KD
        /// </summary>
        public class KD
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.3.4";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "KD";
        }

        /// <summary>
        /// KTAS
        /// </summary>
        public class KTAS
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.3.5";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "KTAS";
        }
    }
}
