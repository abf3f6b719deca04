/*
 * Gives each referral department in this value set a four-digit code string and a display name.
 * Each department is a nested class holding the pair as Code and Name constants, and two instance
 * getters return those constants. COM callers cannot read const fields, so they reach the values
 * only through the getters. Because of ClassInterfaceType.None, COM sees only members of
 * interfaces the class implements, so a getter reaches COM clients only if IDepartment declares
 * it. The class keeps no state, no call order matters, and every getter returns the same literal
 * on every call.
 */
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See CDA Implementation Guide] comment
    #region [See 기능 요구사항 3.10 의뢰 진료과(Department) 코드] comment
    /// <summary>
    /// 의뢰 진료과(Department) 코드
    /// </summary>
    #endregion
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Department : IDepartment
    {
        #region [See CDA Implementation Guide] comment

        #region [See 기능 요구사항 3.10 의뢰 진료과(Department) 코드] comment
        /// <summary>
        /// First of the ten codes with the 01 prefix, 0100 through 0109. In this class the last two
        /// digits number the internal medicine subdivisions, and 00 marks the combined department.
        /// </summary>
        public class INTERNAL_MEDICINE
        {
            /// <summary>
            /// The code is a string so that its leading zero survives. Parsed as an integer, 0100
            /// would become 100 and would no longer match the four-character form every other code
            /// here uses.
            /// </summary>
            public const string Code = "0100";
            /// <summary>
            /// The parentheses are part of the Name value, so an exact text match against this name
            /// must include them.
            /// </summary>
            public const string Name = "내과(통합)";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  INTERNAL_MEDICINE
        /// 내과(통합)
        /// 0100
        /// </summary>
        public string pINTERNAL_MEDICINE_Code
        {
            get
            {
                // Reads the nested constant compiled into this assembly. A caller using the
                // property sees whatever this file holds, even if that caller has not been rebuilt
                // since the literal changed.
                return INTERNAL_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  INTERNAL_MEDICINE
        /// 내과(통합)
        /// 0100
        /// </summary>
        public string pINTERNAL_MEDICINE_Name
        {
            get
            {
                return INTERNAL_MEDICINE.Name;
            }
        }


        /// <summary>
        /// Subdivision 01 of the 01 group. Codes 0101 to 0109 fall between the combined code 0100
        /// and neurology at 0200.
        /// </summary>
        public class GASTROENTEROLOGY
        {
            public const string Code = "0101";
            public const string Name = "소화기내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  GASTROENTEROLOGY
        /// 소화기내과
        /// 0101
        /// </summary>
        public string pGASTROENTEROLOGY_Code
        {
            get
            {
                // Returns 0101. Every code in this class has four characters, so comparing codes
                // as strings keeps their numeric order: 0101 sorts after 0100 and before 0200.
                return GASTROENTEROLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  GASTROENTEROLOGY
        /// 소화기내과
        /// 0101
        /// </summary>
        public string pGASTROENTEROLOGY_Name
        {
            get
            {
                return GASTROENTEROLOGY.Name;
            }
        }


        /// <summary>
        /// 0102 follows 0101. Inside the 01 group each subdivision steps by one, whereas the
        /// top-level departments further down step by 100.
        /// </summary>
        public class CARDIOLOGY
        {
            public const string Code = "0102";
            public const string Name = "순환기내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  CARDIOLOGY
        /// 순환기내과
        /// 0102
        /// </summary>
        public string pCARDIOLOGY_Code
        {
            get
            {
                // Like every getter in this class, it has no side effects, so calling it any
                // number of times or in any order gives the same result.
                return CARDIOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  CARDIOLOGY
        /// 순환기내과
        /// 0102
        /// </summary>
        public string pCARDIOLOGY_Name
        {
            get
            {
                return CARDIOLOGY.Name;
            }
        }


        /// <summary>
        /// Code and Name are paired only by living in the same nested class. pPULMONOLOGY_Code and
        /// pPULMONOLOGY_Name each read one half, so moving either constant must keep both getters
        /// pointing at one class.
        /// </summary>
        public class PULMONOLOGY
        {
            /// <summary>
            /// Group 01, subdivision 03.
            /// </summary>
            public const string Code = "0103";
            public const string Name = "호흡기내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PULMONOLOGY
        /// 호흡기내과
        /// 0103
        /// </summary>
        public string pPULMONOLOGY_Code
        {
            get
            {
                return PULMONOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PULMONOLOGY
        /// 호흡기내과
        /// 0103
        /// </summary>
        public string pPULMONOLOGY_Name
        {
            get
            {
                return PULMONOLOGY.Name;
            }
        }


        /// <summary>
        /// One nested class pairs code 0104 with a single name.
        /// </summary>
        public class ENDOCRINOLOGY
        {
            public const string Code = "0104";
            /// <summary>
            /// The slash is literal text inside one Name value. It does not split the entry into
            /// two departments, and only the one code 0104 is paired with it.
            /// </summary>
            public const string Name = "내분비/대사 내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ENDOCRINOLOGY
        /// 내분비/대사 내과
        /// 0104
        /// </summary>
        public string pENDOCRINOLOGY_Code
        {
            get
            {
                return ENDOCRINOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ENDOCRINOLOGY
        /// 내분비/대사 내과
        /// 0104
        /// </summary>
        public string pENDOCRINOLOGY_Name
        {
            get
            {
                return ENDOCRINOLOGY.Name;
            }
        }


        public class NEPHROLOGY
        {
            /// <summary>
            /// A const is copied into each caller at compile time. A .NET caller that reads
            /// NEPHROLOGY.Code directly keeps the old value after this literal changes, until that
            /// caller is rebuilt.
            /// </summary>
            public const string Code = "0105";
            public const string Name = "신장내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  NEPHROLOGY
        /// 신장내과
        /// 0105
        /// </summary>
        public string pNEPHROLOGY_Code
        {
            get
            {
                // The property reads the literal at run time, so a caller built against an older
                // copy of the constant still gets the current value through this path.
                return NEPHROLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  NEPHROLOGY
        /// 신장내과
        /// 0105
        /// </summary>
        public string pNEPHROLOGY_Name
        {
            get
            {
                return NEPHROLOGY.Name;
            }
        }


        /// <summary>
        /// Const members are static, so HEMATO_ONCOLOGY.Code and HEMATO_ONCOLOGY.Name can be read
        /// without creating any instance. Only the p-prefixed getters need a Department object.
        /// </summary>
        public class HEMATO_ONCOLOGY
        {
            /// <summary>
            /// Group 01, subdivision 06.
            /// </summary>
            public const string Code = "0106";
            public const string Name = "혈액종양내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  HEMATO_ONCOLOGY
        /// 혈액종양내과
        /// 0106
        /// </summary>
        public string pHEMATO_ONCOLOGY_Code
        {
            get
            {
                return HEMATO_ONCOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  HEMATO_ONCOLOGY
        /// 혈액종양내과
        /// 0106
        /// </summary>
        public string pHEMATO_ONCOLOGY_Name
        {
            get
            {
                return HEMATO_ONCOLOGY.Name;
            }
        }


        /// <summary>
        /// Code 0107 and its name are both non-empty literals. No getter in this class can return
        /// null or an empty string.
        /// </summary>
        public class INFECTIOUS_DISEASE
        {
            public const string Code = "0107";
            public const string Name = "감염내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  INFECTIOUS_DISEASE
        /// 감염내과
        /// 0107
        /// </summary>
        public string pINFECTIOUS_DISEASE_Code
        {
            get
            {
                // Returns the same literal on every call. Nothing in this class is assigned after
                // compilation.
                return INFECTIOUS_DISEASE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  INFECTIOUS_DISEASE
        /// 감염내과
        /// 0107
        /// </summary>
        public string pINFECTIOUS_DISEASE_Name
        {
            get
            {
                return INFECTIOUS_DISEASE.Name;
            }
        }


        /// <summary>
        /// Group 01, subdivision 08. The English class name is only a C# identifier; the value sent
        /// is the Code string and the label is the Name string.
        /// </summary>
        public class ALLERGY_AND_CLINICAL_IMMUNOLOGY
        {
            public const string Code = "0108";
            public const string Name = "알레르기내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ALLERGY_AND_CLINICAL_IMMUNOLOGY
        /// 알레르기내과
        /// 0108
        /// </summary>
        public string pALLERGY_AND_CLINICAL_IMMUNOLOGY_Code
        {
            get
            {
                return ALLERGY_AND_CLINICAL_IMMUNOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ALLERGY_AND_CLINICAL_IMMUNOLOGY
        /// 알레르기내과
        /// 0108
        /// </summary>
        public string pALLERGY_AND_CLINICAL_IMMUNOLOGY_Name
        {
            get
            {
                return ALLERGY_AND_CLINICAL_IMMUNOLOGY.Name;
            }
        }


        /// <summary>
        /// 0109 is the last code with the 01 prefix in this class. The next entry, 0200, begins a
        /// new top-level department.
        /// </summary>
        public class RHEUMATOLOGY
        {
            public const string Code = "0109";
            public const string Name = "류마티스내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  RHEUMATOLOGY
        /// 류마티스내과
        /// 0109
        /// </summary>
        public string pRHEUMATOLOGY_Code
        {
            get
            {
                // A lookup from code to name over this class finds exactly one match for 0109,
                // because no two nested classes share a code.
                return RHEUMATOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  RHEUMATOLOGY
        /// 류마티스내과
        /// 0109
        /// </summary>
        public string pRHEUMATOLOGY_Name
        {
            get
            {
                return RHEUMATOLOGY.Name;
            }
        }


        /// <summary>
        /// 0200 begins the top-level departments outside the 01 group. From here each department
        /// takes the next multiple of 100: 0200, 0300, 0400 and so on up to 2600.
        /// </summary>
        public class NEUROLOGY
        {
            public const string Code = "0200";
            public const string Name = "신경과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  NEUROLOGY
        /// 신경과
        /// 0200
        /// </summary>
        public string pNEUROLOGY_Code
        {
            get
            {
                return NEUROLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  NEUROLOGY
        /// 신경과
        /// 0200
        /// </summary>
        public string pNEUROLOGY_Name
        {
            get
            {
                return NEUROLOGY.Name;
            }
        }


        /// <summary>
        /// 0300 is 3 × 100. Outside the 01 group every code in this class ends in 00.
        /// </summary>
        public class PSYCHIATRY
        {
            public const string Code = "0300";
            public const string Name = "정신과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PSYCHIATRY
        /// 정신과
        /// 0300
        /// </summary>
        public string pPSYCHIATRY_Code
        {
            get
            {
                // Returns 0300 through the instance path that COM callers use. .NET callers can
                // read PSYCHIATRY.Code directly.
                return PSYCHIATRY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PSYCHIATRY
        /// 정신과
        /// 0300
        /// </summary>
        public string pPSYCHIATRY_Name
        {
            get
            {
                return PSYCHIATRY.Name;
            }
        }


        /// <summary>
        /// 0400 follows 0300 in the step of 100.
        /// </summary>
        public class GENERAL_SURGERY
        {
            public const string Code = "0400";
            public const string Name = "외과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  GENERAL_SURGERY
        /// 외과
        /// 0400
        /// </summary>
        public string pGENERAL_SURGERY_Code
        {
            get
            {
                // Reading the nested constant keeps one source for the value. The getter and any
                // direct use of GENERAL_SURGERY.Code cannot disagree within one build.
                return GENERAL_SURGERY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  GENERAL_SURGERY
        /// 외과
        /// 0400
        /// </summary>
        public string pGENERAL_SURGERY_Name
        {
            get
            {
                return GENERAL_SURGERY.Name;
            }
        }


        /// <summary>
        /// 0500. The dental orthodontics entry at 5200 has a different class name and code, so the
        /// two never collide.
        /// </summary>
        public class ORTHOPEDICS
        {
            public const string Code = "0500";
            public const string Name = "정형외과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ORTHOPEDICS
        /// 정형외과
        /// 0500
        /// </summary>
        public string pORTHOPEDICS_Code
        {
            get
            {
                return ORTHOPEDICS.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ORTHOPEDICS
        /// 정형외과
        /// 0500
        /// </summary>
        public string pORTHOPEDICS_Name
        {
            get
            {
                return ORTHOPEDICS.Name;
            }
        }


        /// <summary>
        /// 0600. Its Name differs from that of NEUROLOGY at 0200, so each code still maps to its
        /// own label.
        /// </summary>
        public class NEUROSURGERY
        {
            public const string Code = "0600";
            public const string Name = "신경외과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  NEUROSURGERY
        /// 신경외과
        /// 0600
        /// </summary>
        public string pNEUROSURGERY_Code
        {
            get
            {
                return NEUROSURGERY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  NEUROSURGERY
        /// 신경외과
        /// 0600
        /// </summary>
        public string pNEUROSURGERY_Name
        {
            get
            {
                return NEUROSURGERY.Name;
            }
        }


        /// <summary>
        /// 0700 in the step of 100.
        /// </summary>
        public class CARDIOTHORACIC_SURGERY
        {
            public const string Code = "0700";
            public const string Name = "흉부외과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  CARDIOTHORACIC_SURGERY
        /// 흉부외과
        /// 0700
        /// </summary>
        public string pCARDIOTHORACIC_SURGERY_Code
        {
            get
            {
                return CARDIOTHORACIC_SURGERY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  CARDIOTHORACIC_SURGERY
        /// 흉부외과
        /// 0700
        /// </summary>
        public string pCARDIOTHORACIC_SURGERY_Name
        {
            get
            {
                return CARDIOTHORACIC_SURGERY.Name;
            }
        }


        /// <summary>
        /// 0800 in the step of 100.
        /// </summary>
        public class PLASTIC_SURGERY
        {
            public const string Code = "0800";
            public const string Name = "성형외과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PLASTIC_SURGERY
        /// 성형외과
        /// 0800
        /// </summary>
        public string pPLASTIC_SURGERY_Code
        {
            get
            {
                return PLASTIC_SURGERY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PLASTIC_SURGERY
        /// 성형외과
        /// 0800
        /// </summary>
        public string pPLASTIC_SURGERY_Name
        {
            get
            {
                return PLASTIC_SURGERY.Name;
            }
        }


        /// <summary>
        /// 0900 is the last code with a leading zero. From 1000 on the codes start with a non-zero
        /// digit but keep four characters.
        /// </summary>
        public class ANESTHESIOLOGY
        {
            /// <summary>
            /// If this code were stored as a number, 0900 would lose its leading zero and become
            /// 900.
            /// </summary>
            public const string Code = "0900";
            public const string Name = "마취통증의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ANESTHESIOLOGY
        /// 마취통증의학과
        /// 0900
        /// </summary>
        public string pANESTHESIOLOGY_Code
        {
            get
            {
                return ANESTHESIOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ANESTHESIOLOGY
        /// 마취통증의학과
        /// 0900
        /// </summary>
        public string pANESTHESIOLOGY_Name
        {
            get
            {
                return ANESTHESIOLOGY.Name;
            }
        }


        /// <summary>
        /// 1000 is 10 × 100 and the first code here with no leading zero. Its string length stays
        /// four, like 0100.
        /// </summary>
        public class OBSTETRICS_AND_GYNECOLOGY
        {
            public const string Code = "1000";
            public const string Name = "산부인과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  OBSTETRICS_AND_GYNECOLOGY
        /// 산부인과
        /// 1000
        /// </summary>
        public string pOBSTETRICS_AND_GYNECOLOGY_Code
        {
            get
            {
                return OBSTETRICS_AND_GYNECOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  OBSTETRICS_AND_GYNECOLOGY
        /// 산부인과
        /// 1000
        /// </summary>
        public string pOBSTETRICS_AND_GYNECOLOGY_Name
        {
            get
            {
                return OBSTETRICS_AND_GYNECOLOGY.Name;
            }
        }


        /// <summary>
        /// 1100 in the step of 100.
        /// </summary>
        public class PEDIATRICS
        {
            public const string Code = "1100";
            public const string Name = "소아청소년과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PEDIATRICS
        /// 소아청소년과
        /// 1100
        /// </summary>
        public string pPEDIATRICS_Code
        {
            get
            {
                // Returns 1100. A caller comparing a received code with this value must compare
                // the whole four-character string, not a prefix, since 11 also begins no other
                // code here.
                return PEDIATRICS.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PEDIATRICS
        /// 소아청소년과
        /// 1100
        /// </summary>
        public string pPEDIATRICS_Name
        {
            get
            {
                return PEDIATRICS.Name;
            }
        }


        /// <summary>
        /// 1200 in the step of 100.
        /// </summary>
        public class OPHTHALMOLOGY
        {
            public const string Code = "1200";
            public const string Name = "안과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  OPHTHALMOLOGY
        /// 안과
        /// 1200
        /// </summary>
        public string pOPHTHALMOLOGY_Code
        {
            get
            {
                return OPHTHALMOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  OPHTHALMOLOGY
        /// 안과
        /// 1200
        /// </summary>
        public string pOPHTHALMOLOGY_Name
        {
            get
            {
                return OPHTHALMOLOGY.Name;
            }
        }


        /// <summary>
        /// 1300 in the step of 100.
        /// </summary>
        public class OTORHINOLARYNGOLOGY
        {
            public const string Code = "1300";
            public const string Name = "이비인후과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  OTORHINOLARYNGOLOGY
        /// 이비인후과
        /// 1300
        /// </summary>
        public string pOTORHINOLARYNGOLOGY_Code
        {
            get
            {
                return OTORHINOLARYNGOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  OTORHINOLARYNGOLOGY
        /// 이비인후과
        /// 1300
        /// </summary>
        public string pOTORHINOLARYNGOLOGY_Name
        {
            get
            {
                return OTORHINOLARYNGOLOGY.Name;
            }
        }


        /// <summary>
        /// 1400 in the step of 100.
        /// </summary>
        public class DERMATOLOGY
        {
            public const string Code = "1400";
            public const string Name = "피부과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  DERMATOLOGY
        /// 피부과
        /// 1400
        /// </summary>
        public string pDERMATOLOGY_Code
        {
            get
            {
                return DERMATOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  DERMATOLOGY
        /// 피부과
        /// 1400
        /// </summary>
        public string pDERMATOLOGY_Name
        {
            get
            {
                return DERMATOLOGY.Name;
            }
        }


        /// <summary>
        /// 1500 in the step of 100.
        /// </summary>
        public class UROLOGY
        {
            public const string Code = "1500";
            public const string Name = "비뇨기과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  UROLOGY
        /// 비뇨기과
        /// 1500
        /// </summary>
        public string pUROLOGY_Code
        {
            get
            {
                return UROLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  UROLOGY
        /// 비뇨기과
        /// 1500
        /// </summary>
        public string pUROLOGY_Name
        {
            get
            {
                return UROLOGY.Name;
            }
        }


        /// <summary>
        /// 1600. The dental radiology entry at 5700 is a separate class with its own code and name.
        /// </summary>
        public class RADIOLOGY
        {
            public const string Code = "1600";
            public const string Name = "영상의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  RADIOLOGY
        /// 영상의학과
        /// 1600
        /// </summary>
        public string pRADIOLOGY_Code
        {
            get
            {
                return RADIOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  RADIOLOGY
        /// 영상의학과
        /// 1600
        /// </summary>
        public string pRADIOLOGY_Name
        {
            get
            {
                return RADIOLOGY.Name;
            }
        }


        /// <summary>
        /// 1700 in the step of 100.
        /// </summary>
        public class RADIATION_ONCOLOGY
        {
            public const string Code = "1700";
            public const string Name = "방사선종양학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  RADIATION_ONCOLOGY
        /// 방사선종양학과
        /// 1700
        /// </summary>
        public string pRADIATION_ONCOLOGY_Code
        {
            get
            {
                return RADIATION_ONCOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  RADIATION_ONCOLOGY
        /// 방사선종양학과
        /// 1700
        /// </summary>
        public string pRADIATION_ONCOLOGY_Name
        {
            get
            {
                return RADIATION_ONCOLOGY.Name;
            }
        }


        /// <summary>
        /// 1800. Oral pathology at 5800 is a separate entry.
        /// </summary>
        public class PATHOLOGY
        {
            public const string Code = "1800";
            public const string Name = "병리과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PATHOLOGY
        /// 병리과
        /// 1800
        /// </summary>
        public string pPATHOLOGY_Code
        {
            get
            {
                return PATHOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PATHOLOGY
        /// 병리과
        /// 1800
        /// </summary>
        public string pPATHOLOGY_Name
        {
            get
            {
                return PATHOLOGY.Name;
            }
        }


        /// <summary>
        /// 1900 in the step of 100.
        /// </summary>
        public class LABORATORY_MEDICINE
        {
            public const string Code = "1900";
            public const string Name = "진단검사의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  LABORATORY_MEDICINE
        /// 진단검사의학과
        /// 1900
        /// </summary>
        public string pLABORATORY_MEDICINE_Code
        {
            get
            {
                return LABORATORY_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  LABORATORY_MEDICINE
        /// 진단검사의학과
        /// 1900
        /// </summary>
        public string pLABORATORY_MEDICINE_Name
        {
            get
            {
                return LABORATORY_MEDICINE.Name;
            }
        }


        /// <summary>
        /// 2000 in the step of 100.
        /// </summary>
        public class PHTHISIOLOGY
        {
            public const string Code = "2000";
            public const string Name = "결핵과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PHTHISIOLOGY
        /// 결핵과
        /// 2000
        /// </summary>
        public string pPHTHISIOLOGY_Code
        {
            get
            {
                return PHTHISIOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PHTHISIOLOGY
        /// 결핵과
        /// 2000
        /// </summary>
        public string pPHTHISIOLOGY_Name
        {
            get
            {
                return PHTHISIOLOGY.Name;
            }
        }


        /// <summary>
        /// 2100 in the step of 100.
        /// </summary>
        public class REHABILITATION_MEDICINE
        {
            public const string Code = "2100";
            public const string Name = "재활의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  REHABILITATION_MEDICINE
        /// 재활의학과
        /// 2100
        /// </summary>
        public string pREHABILITATION_MEDICINE_Code
        {
            get
            {
                return REHABILITATION_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  REHABILITATION_MEDICINE
        /// 재활의학과
        /// 2100
        /// </summary>
        public string pREHABILITATION_MEDICINE_Name
        {
            get
            {
                return REHABILITATION_MEDICINE.Name;
            }
        }


        /// <summary>
        /// 2200 in the step of 100.
        /// </summary>
        public class NUCLEAR_MEDICINE
        {
            public const string Code = "2200";
            public const string Name = "핵의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  NUCLEAR_MEDICINE
        /// 핵의학과
        /// 2200
        /// </summary>
        public string pNUCLEAR_MEDICINE_Code
        {
            get
            {
                return NUCLEAR_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  NUCLEAR_MEDICINE
        /// 핵의학과
        /// 2200
        /// </summary>
        public string pNUCLEAR_MEDICINE_Name
        {
            get
            {
                return NUCLEAR_MEDICINE.Name;
            }
        }


        /// <summary>
        /// 2300 in the step of 100.
        /// </summary>
        public class FAMILY_MEDICINE
        {
            public const string Code = "2300";
            public const string Name = "가정의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  FAMILY_MEDICINE
        /// 가정의학과
        /// 2300
        /// </summary>
        public string pFAMILY_MEDICINE_Code
        {
            get
            {
                return FAMILY_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  FAMILY_MEDICINE
        /// 가정의학과
        /// 2300
        /// </summary>
        public string pFAMILY_MEDICINE_Name
        {
            get
            {
                return FAMILY_MEDICINE.Name;
            }
        }


        /// <summary>
        /// 2400 in the step of 100.
        /// </summary>
        public class EMERGENCY_MEDICINE
        {
            public const string Code = "2400";
            public const string Name = "응급의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  EMERGENCY_MEDICINE
        /// 응급의학과
        /// 2400
        /// </summary>
        public string pEMERGENCY_MEDICINE_Code
        {
            get
            {
                return EMERGENCY_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  EMERGENCY_MEDICINE
        /// 응급의학과
        /// 2400
        /// </summary>
        public string pEMERGENCY_MEDICINE_Name
        {
            get
            {
                return EMERGENCY_MEDICINE.Name;
            }
        }


        /// <summary>
        /// 2500. The value sent is the Code string; the class identifier is never part of the
        /// output.
        /// </summary>
        public class INDUSTRIAL_SCIENCE
        {
            public const string Code = "2500";
            public const string Name = "산업의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  INDUSTRIAL_SCIENCE
        /// 산업의학과
        /// 2500
        /// </summary>
        public string pINDUSTRIAL_SCIENCE_Code
        {
            get
            {
                return INDUSTRIAL_SCIENCE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  INDUSTRIAL_SCIENCE
        /// 산업의학과
        /// 2500
        /// </summary>
        public string pINDUSTRIAL_SCIENCE_Name
        {
            get
            {
                return INDUSTRIAL_SCIENCE.Name;
            }
        }


        /// <summary>
        /// 2600 is the last of the top-level medical codes. The next entry jumps to 5000.
        /// </summary>
        public class PREVENTIVE_MEDICINE
        {
            public const string Code = "2600";
            public const string Name = "예방의학과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PREVENTIVE_MEDICINE
        /// 예방의학과
        /// 2600
        /// </summary>
        public string pPREVENTIVE_MEDICINE_Code
        {
            get
            {
                // No entry in this class uses a code from 2700 through 4900, so a lookup for a
                // code in that range finds nothing here.
                return PREVENTIVE_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PREVENTIVE_MEDICINE
        /// 예방의학과
        /// 2600
        /// </summary>
        public string pPREVENTIVE_MEDICINE_Name
        {
            get
            {
                return PREVENTIVE_MEDICINE.Name;
            }
        }


        /// <summary>
        /// First of the ten dental codes, 5000 to 5900, stepping by 100 like the top-level medical
        /// departments.
        /// </summary>
        public class ORAL_MAXILLOFACIAL_SURGERY
        {
            public const string Code = "5000";
            public const string Name = "구강악안면외과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_MAXILLOFACIAL_SURGERY
        /// 구강악안면외과
        /// 5000
        /// </summary>
        public string pORAL_MAXILLOFACIAL_SURGERY_Code
        {
            get
            {
                return ORAL_MAXILLOFACIAL_SURGERY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_MAXILLOFACIAL_SURGERY
        /// 구강악안면외과
        /// 5000
        /// </summary>
        public string pORAL_MAXILLOFACIAL_SURGERY_Name
        {
            get
            {
                return ORAL_MAXILLOFACIAL_SURGERY.Name;
            }
        }


        /// <summary>
        /// 5100 in the dental step of 100.
        /// </summary>
        public class DENTAL_PROSTHETICS
        {
            public const string Code = "5100";
            public const string Name = "치과보철과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  DENTAL_PROSTHETICS
        /// 치과보철과
        /// 5100
        /// </summary>
        public string pDENTAL_PROSTHETICS_Code
        {
            get
            {
                return DENTAL_PROSTHETICS.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  DENTAL_PROSTHETICS
        /// 치과보철과
        /// 5100
        /// </summary>
        public string pDENTAL_PROSTHETICS_Name
        {
            get
            {
                return DENTAL_PROSTHETICS.Name;
            }
        }


        /// <summary>
        /// 5200. Medical orthopedics is 0500, so the two names and codes stay distinct.
        /// </summary>
        public class ORTHODONTICS
        {
            public const string Code = "5200";
            public const string Name = "치과교정과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ORTHODONTICS
        /// 치과교정과
        /// 5200
        /// </summary>
        public string pORTHODONTICS_Code
        {
            get
            {
                return ORTHODONTICS.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ORTHODONTICS
        /// 치과교정과
        /// 5200
        /// </summary>
        public string pORTHODONTICS_Name
        {
            get
            {
                return ORTHODONTICS.Name;
            }
        }


        /// <summary>
        /// 5300 in the dental step of 100.
        /// </summary>
        public class PEDODONTICS
        {
            public const string Code = "5300";
            public const string Name = "소아치과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PEDODONTICS
        /// 소아치과
        /// 5300
        /// </summary>
        public string pPEDODONTICS_Code
        {
            get
            {
                return PEDODONTICS.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PEDODONTICS
        /// 소아치과
        /// 5300
        /// </summary>
        public string pPEDODONTICS_Name
        {
            get
            {
                return PEDODONTICS.Name;
            }
        }


        /// <summary>
        /// 5400 in the dental step of 100.
        /// </summary>
        public class PERIODONTOLOGY
        {
            public const string Code = "5400";
            public const string Name = "치주과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PERIODONTOLOGY
        /// 치주과
        /// 5400
        /// </summary>
        public string pPERIODONTOLOGY_Code
        {
            get
            {
                return PERIODONTOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PERIODONTOLOGY
        /// 치주과
        /// 5400
        /// </summary>
        public string pPERIODONTOLOGY_Name
        {
            get
            {
                return PERIODONTOLOGY.Name;
            }
        }


        /// <summary>
        /// 5500 in the dental step of 100.
        /// </summary>
        public class CONSERVATIVE_DENTISTRY
        {
            public const string Code = "5500";
            public const string Name = "치과보존과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  CONSERVATIVE_DENTISTRY
        /// 치과보존과
        /// 5500
        /// </summary>
        public string pCONSERVATIVE_DENTISTRY_Code
        {
            get
            {
                return CONSERVATIVE_DENTISTRY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  CONSERVATIVE_DENTISTRY
        /// 치과보존과
        /// 5500
        /// </summary>
        public string pCONSERVATIVE_DENTISTRY_Name
        {
            get
            {
                return CONSERVATIVE_DENTISTRY.Name;
            }
        }


        /// <summary>
        /// 5600 in the dental step of 100.
        /// </summary>
        public class ORAL_MEDICINE
        {
            public const string Code = "5600";
            public const string Name = "구강내과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_MEDICINE
        /// 구강내과
        /// 5600
        /// </summary>
        public string pORAL_MEDICINE_Code
        {
            get
            {
                return ORAL_MEDICINE.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_MEDICINE
        /// 구강내과
        /// 5600
        /// </summary>
        public string pORAL_MEDICINE_Name
        {
            get
            {
                return ORAL_MEDICINE.Name;
            }
        }


        /// <summary>
        /// 5700 in the dental step of 100.
        /// </summary>
        public class ORAL_MAXILLOFACIAL_RADIOLOGY
        {
            public const string Code = "5700";
            public const string Name = "구강악안면방사선과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_MAXILLOFACIAL_RADIOLOGY
        /// 구강악안면방사선과
        /// 5700
        /// </summary>
        public string pORAL_MAXILLOFACIAL_RADIOLOGY_Code
        {
            get
            {
                return ORAL_MAXILLOFACIAL_RADIOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_MAXILLOFACIAL_RADIOLOGY
        /// 구강악안면방사선과
        /// 5700
        /// </summary>
        public string pORAL_MAXILLOFACIAL_RADIOLOGY_Name
        {
            get
            {
                return ORAL_MAXILLOFACIAL_RADIOLOGY.Name;
            }
        }


        /// <summary>
        /// 5800 in the dental step of 100.
        /// </summary>
        public class ORAL_PATHOLOGY
        {
            public const string Code = "5800";
            public const string Name = "구강병리과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_PATHOLOGY
        /// 구강병리과
        /// 5800
        /// </summary>
        public string pORAL_PATHOLOGY_Code
        {
            get
            {
                return ORAL_PATHOLOGY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  ORAL_PATHOLOGY
        /// 구강병리과
        /// 5800
        /// </summary>
        public string pORAL_PATHOLOGY_Name
        {
            get
            {
                return ORAL_PATHOLOGY.Name;
            }
        }


        /// <summary>
        /// 5900 is the last and highest code in this class. Its Name differs from that of
        /// PREVENTIVE_MEDICINE at 2600.
        /// </summary>
        public class PREVENTIVE_DENTISTRY
        {
            public const string Code = "5900";
            public const string Name = "예방치과";
        }

        /// <summary>
        /// 진료과(Department) 코드 :  PREVENTIVE_DENTISTRY
        /// 예방치과
        /// 5900
        /// </summary>
        public string pPREVENTIVE_DENTISTRY_Code
        {
            get
            {
                // Returns 5900. Every four-character code from 0100 to 5900 returned here appears
                // in exactly one nested class.
                return PREVENTIVE_DENTISTRY.Code;
            }
        }


        /// <summary>
        /// 진료과(Department) 코드 :  PREVENTIVE_DENTISTRY
        /// 예방치과
        /// 5900
        /// </summary>
        public string pPREVENTIVE_DENTISTRY_Name
        {
            get
            {
                return PREVENTIVE_DENTISTRY.Name;
            }
        }


        #endregion

        #endregion
    }
}
