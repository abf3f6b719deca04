/*
 * Holds a fixed table of 65 infectious-disease entries, each pairing a code (the letter H plus
 * eight digits) with a Korean display name. Every entry exists twice. The first copy is a nested
 * class with Code and Name constants for .NET callers. The second is a pair of get-only instance
 * properties, named with a p prefix and a _Code or _Name suffix, that return the same values at
 * run time. Nothing is computed or stored per instance. Each getter returns its own copy of the
 * literal, so the two copies agree only while both are edited together.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, COM generates no class interface, so COM clients see only the
    /// members of the implemented IInfectiousDisease interface. The nested classes' const fields
    /// cannot be read through an interface, so the p-prefixed instance properties give those
    /// clients the same values.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class InfectiousDisease : IInfectiousDisease
    {
        /// <summary>
        /// Each nested class only holds two compile-time constants, read as
        /// InfectiousDisease.ACUTE_VIRAL_HEPATITIS_B.Code and so on. C# copies a const value into
        /// every assembly that reads it when that assembly is compiled. After a Code or Name here
        /// changes, callers in other assemblies keep the old value until they are rebuilt, while
        /// the matching p-property returns the new value at once.
        /// </summary>
        public class ACUTE_VIRAL_HEPATITIS_B
        {
            /// <summary>
            /// Code is kept as a string, so the leading zeros in codes such as H00215361 survive.
            /// Because of the letter prefix no code parses as a number, so compare codes as whole
            /// strings.
            /// </summary>
            public const string Code = "H03097319";
            /// <summary>
            /// Name is display text only. No member in this class looks an entry up by its Name, so
            /// nothing ties a Name to its Code except that both sit in the same nested class.
            /// </summary>
            public const string Name = "급성 B형간염";
        }
        /// <summary>
        /// The Name here has the Latin abbreviation in parentheses inside the Korean text, so an
        /// exact string match against it must include the parentheses.
        /// </summary>
        public class AIDS
        {
            public const string Code = "H03097473";
            public const string Name = "후천성면역결핍증(AIDS)";
        }
        /// <summary>
        /// Entries run in alphabetical order of class name, from ACUTE_VIRAL_HEPATITIS_B to
        /// ZIKA_VIRUS_INFECTION, and the property pairs below follow the same order. Putting a new
        /// entry in its sorted place in both halves keeps the halves lined up, so each class can be
        /// checked against its pair.
        /// </summary>
        public class ANIMAL_INFLUENZA_INFECTION_IN_HUMANS
        {
            public const string Code = "H03097515";
            public const string Name = "동물인플루엔자인체감염증";
        }
        public class ANTHRAX
        {
            public const string Code = "H03097404";
            public const string Name = "탄저";
        }
        public class BABESIOSIS
        {
            public const string Code = "H03097601";
            public const string Name = "바베시아증";
        }
        public class BOTULISM
        {
            public const string Code = "H03097499";
            public const string Name = "보툴리눔독소증";
        }
        /// <summary>
        /// Codes are not in numeric order. BRUCELLOSIS, with H00215361, follows BOTULISM, with
        /// H03097499, because the entries are sorted by class name and not by code, so a search
        /// over codes cannot rely on their order.
        /// </summary>
        public class BRUCELLOSIS
        {
            public const string Code = "H00215361";
            public const string Name = "브루셀라증";
        }
        public class CHIKUNGUNYA_FEVER
        {
            public const string Code = "H03097584";
            public const string Name = "치쿤구니야열";
        }
        public class CHOLERA
        {
            public const string Code = "H00295821";
            public const string Name = "콜레라";
        }
        /// <summary>
        /// Syphilis has three separate entries, each with its own code: CONGENITAL_SYPHILIS here,
        /// PRIMARY_SYPHILIS and SECONDARY_SYPHILIS. None of them covers syphilis in general, so a
        /// caller has to pick the specific one.
        /// </summary>
        public class CONGENITAL_SYPHILIS
        {
            public const string Code = "H03097458";
            public const string Name = "선천성매독";
        }
        public class CRYPTOSPORIDIOSIS
        {
            public const string Code = "H03097613";
            public const string Name = "크립토스포리디움증";
        }
        public class DENGUE_FEVER
        {
            public const string Code = "H00445313";
            public const string Name = "뎅기열";
        }
        public class DIPHTHERIA
        {
            public const string Code = "H00472471";
            public const string Name = "디프테리아";
        }
        public class EMERGING_INFECTIOUS_DISEASE_SYNDROME
        {
            public const string Code = "H03097556";
            public const string Name = "신종감염병증후군";
        }
        public class ENTEROHEMORRHAGIC_ESCHERICHIA_COLI
        {
            public const string Code = "H03097277";
            public const string Name = "장출혈성대장균감염증";
        }
        /// <summary>
        /// EPIDEMIC_TYPHUS, MURINE_TYPHUS and SCRUB_TYPHUS, along with the similarly named
        /// TYPHOID_FEVER and PARATYPHOID_FEVER, all carry distinct codes. Matching on part of a
        /// class name or Name would mix them up.
        /// </summary>
        public class EPIDEMIC_TYPHUS
        {
            public const string Code = "H00554831";
            public const string Name = "발진티푸스";
        }
        /// <summary>
        /// Three class names contain INFLUENZA: this one, ANIMAL_INFLUENZA_INFECTION_IN_HUMANS and
        /// NOVEL_INFLUENZA. Each has its own code and Name, so they are separate values.
        /// </summary>
        public class HAEMOPHILUS_INFLUENZA_TYPE_B
        {
            public const string Code = "H03097223";
            public const string Name = "b형헤모필루스인플루엔자";
        }
        public class HANSENS_DISEASE
        {
            public const string Code = "H00730025";
            public const string Name = "한센병";
        }
        /// <summary>
        /// Hepatitis B appears as four distinct entries: ACUTE_VIRAL_HEPATITIS_B (H03097319), this
        /// maternity one (H03097321), PERINATAL_VIRAL_HEPATITIS_B (H03097334) and VIRAL_HEPATITIS_B
        /// (H03097306). Picking the wrong class yields a valid but different code, and nothing here
        /// flags the mistake.
        /// </summary>
        public class HBSAG_POSITIVE_MATERNITY_VIRAL_HEPATITIS_B
        {
            public const string Code = "H03097321";
            public const string Name = "산모 B형간염";
        }
        /// <summary>
        /// HEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME (H03097249) and VIRAL_HEMORRHAGIC_FEVER
        /// (H03097486) share words in their class names but are unrelated entries with different
        /// codes.
        /// </summary>
        public class HEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME
        {
            public const string Code = "H03097249";
            public const string Name = "신증후군출혈열";
        }
        public class JAPANESE_ENCEPHALITIS
        {
            public const string Code = "H00900412";
            public const string Name = "일본뇌염";
        }
        public class LEGIONELLOSIS
        {
            public const string Code = "H03097375";
            public const string Name = "레지오넬라증";
        }
        public class LEISHMANIASIS
        {
            public const string Code = "H03097597";
            public const string Name = "리슈마니아증";
        }
        public class LEPTOSPIROSIS
        {
            public const string Code = "H00943569";
            public const string Name = "렙토스피라증";
        }
        public class LYME_BORRELIOSIS
        {
            public const string Code = "H03097569";
            public const string Name = "라임병";
        }
        public class MALARIA
        {
            public const string Code = "H00991963";
            public const string Name = "말라리아";
        }
        public class MEASLES
        {
            public const string Code = "H01022607";
            public const string Name = "홍역 ";
        }
        public class MELIOIDOSIS
        {
            public const string Code = "H03097571";
            public const string Name = "유비저";
        }
        public class MENINGOCOCCAL_MENINGITIS
        {
            public const string Code = "H03097362";
            public const string Name = "수막구균성수막염";
        }
        public class MERS
        {
            public const string Code = "H02905483";
            public const string Name = "중동호흡기증후군";
        }
        public class MUMPS
        {
            public const string Code = "H01087766";
            public const string Name = "유행성이하선염";
        }
        public class MURINE_TYPHUS
        {
            public const string Code = "H01088996";
            public const string Name = "발진열";
        }
        public class NOVEL_INFLUENZA
        {
            public const string Code = "H03097528";
            public const string Name = "신종인플루엔자";
        }
        public class PARATYPHOID_FEVER
        {
            public const string Code = "H01278843";
            public const string Name = "파라티푸스";
        }
        public class PERINATAL_VIRAL_HEPATITIS_B
        {
            public const string Code = "H03097334";
            public const string Name = "주산기 B형간염";
        }
        public class PERTUSSIS
        {
            public const string Code = "H01322615";
            public const string Name = "백일해 ";
        }
        public class PLAGUE
        {
            public const string Code = "H01343191";
            public const string Name = "페스트";
        }
        public class POLIOMYELITIS
        {
            public const string Code = "H03097211";
            public const string Name = "폴리오";
        }
        public class PRIMARY_SYPHILIS
        {
            public const string Code = "H03097432";
            public const string Name = "1기매독";
        }
        public class Q_FEVER
        {
            public const string Code = "H01432681";
            public const string Name = "큐열";
        }
        public class RABIES
        {
            public const string Code = "H03097417";
            public const string Name = "공수병";
        }
        public class RUBELLA
        {
            public const string Code = "H01521153";
            public const string Name = "풍진";
        }
        public class SARS
        {
            public const string Code = "H03097502";
            public const string Name = "중증급성호흡기증후군";
        }
        public class SCARLET_FEVER
        {
            public const string Code = "H01535857";
            public const string Name = "성홍열";
        }
        public class SCHISTOSOMIASIS
        {
            public const string Code = "H01537176";
            public const string Name = "주혈흡충증";
        }
        public class SCRUB_TYPHUS
        {
            public const string Code = "H03097391";
            public const string Name = "쯔쯔가무시증";
        }
        public class SECONDARY_SYPHILIS
        {
            public const string Code = "H03097445";
            public const string Name = "2기매독";
        }
        /// <summary>
        /// Like AIDS, MERS, SARS and VCJD, this class is named by an abbreviation. The Korean text
        /// in Name is the form this class supplies for display.
        /// </summary>
        public class SFTS
        {
            public const string Code = "H02349787";
            public const string Name = "중증열성혈소판감소증후군";
        }
        public class SHIGELLOSIS
        {
            public const string Code = "H03097264";
            public const string Name = "세균성이질";
        }
        public class SMALL_POX
        {
            public const string Code = "H01582407";
            public const string Name = "두창";
        }
        public class STREPTOCOCCUS_PNEUMONIAE
        {
            public const string Code = "H03097236";
            public const string Name = "폐렴구균";
        }
        public class TETANUS
        {
            public const string Code = "H01686188";
            public const string Name = "파상풍";
        }
        public class TICK_BORNE_ENCEPHALITIS
        {
            public const string Code = "H01705188";
            public const string Name = "진드기매개뇌염";
        }
        public class TUBERCULOSIS
        {
            public const string Code = "H01750893";
            public const string Name = "결핵";
        }
        public class TULAREMIA
        {
            public const string Code = "H03097531";
            public const string Name = "야토병";
        }
        public class TYPHOID_FEVER
        {
            public const string Code = "H01760077";
            public const string Name = "장티푸스";
        }
        public class VARICELLA
        {
            public const string Code = "H01793162";
            public const string Name = "수두";
        }
        /// <summary>
        /// One entry covers two conditions: the Name spells out both, joined in a single string,
        /// and there is only one Code for them.
        /// </summary>
        public class VCJD
        {
            public const string Code = "H03097461";
            public const string Name = "크로이츠펠트-야콥병(CJD) 및 변종 크로이츠펠트-야콥병(vCJD)";
        }
        public class VIBRIO_VULNIFICUS_SEPSIS
        {
            public const string Code = "H03097388";
            public const string Name = "비브리오패혈증";
        }
        public class VIRAL_HEMORRHAGIC_FEVER
        {
            public const string Code = "H03097486";
            public const string Name = "바이러스성출혈열";
        }
        public class VIRAL_HEPATITIS_A
        {
            public const string Code = "H03097280";
            public const string Name = "A형간염 ";
        }
        public class VIRAL_HEPATITIS_B
        {
            public const string Code = "H03097306";
            public const string Name = "B형간염";
        }
        public class WEST_NILE_FEVER
        {
            public const string Code = "H03097543";
            public const string Name = "웨스트나일열";
        }
        public class YELLOW_FEVER
        {
            public const string Code = "H01848017";
            public const string Name = "황열";
        }
        /// <summary>
        /// ZIKA_VIRUS_INFECTION is the last nested class. Each of the 65 classes has a matching
        /// _Code and _Name property below, so a new entry needs both the class and the two getters.
        /// </summary>
        public class ZIKA_VIRUS_INFECTION
        {
            public const string Code = "H03097626";
            /// <summary>
            /// This Name keeps a space between its two words, so an exact comparison with text that
            /// lacks the space fails.
            /// </summary>
            public const string Name = "지카바이러스 감염증";
        }

        /// <summary>
        /// The properties from here on type each literal out again instead of reading the nested
        /// constants. For example, pACUTE_VIRAL_HEPATITIS_B_Code returns H03097319 written as its
        /// own literal, not taken from ACUTE_VIRAL_HEPATITIS_B.Code, so changing only one copy
        /// leaves the two values different.
        /// </summary>
        public string pACUTE_VIRAL_HEPATITIS_B_Code
        {
            get
            {
                // Returning a string literal allocates nothing, because the runtime interns
                // literals and every call hands back the same string instance.
                return "H03097319";
            }
        }
        /// <summary>
        /// Properties come in _Code and _Name pairs, 130 in all for the 65 entries. Each is
        /// get-only, so a COM client can read a value but has no way to change it.
        /// </summary>
        public string pACUTE_VIRAL_HEPATITIS_B_Name
        {
            get
            {
                return "급성 B형간염";
            }
        }
        /// <summary>
        /// These are instance properties, so an InfectiousDisease object must exist first. The
        /// class has no fields, so every instance returns identical values, and one instance can
        /// serve a whole program.
        /// </summary>
        public string pAIDS_Code
        {
            get
            {
                return "H03097473";
            }
        }
        public string pAIDS_Name
        {
            get
            {
                return "후천성면역결핍증(AIDS)";
            }
        }
        public string pANIMAL_INFLUENZA_INFECTION_IN_HUMANS_Code
        {
            get
            {
                return "H03097515";
            }
        }
        public string pANIMAL_INFLUENZA_INFECTION_IN_HUMANS_Name
        {
            get
            {
                return "동물인플루엔자인체감염증";
            }
        }
        public string pANTHRAX_Code
        {
            get
            {
                return "H03097404";
            }
        }
        public string pANTHRAX_Name
        {
            get
            {
                return "탄저";
            }
        }
        public string pBABESIOSIS_Code
        {
            get
            {
                return "H03097601";
            }
        }
        public string pBABESIOSIS_Name
        {
            get
            {
                return "바베시아증";
            }
        }
        public string pBOTULISM_Code
        {
            get
            {
                return "H03097499";
            }
        }
        public string pBOTULISM_Name
        {
            get
            {
                return "보툴리눔독소증";
            }
        }
        public string pBRUCELLOSIS_Code
        {
            get
            {
                return "H00215361";
            }
        }
        public string pBRUCELLOSIS_Name
        {
            get
            {
                return "브루셀라증";
            }
        }
        public string pCHIKUNGUNYA_FEVER_Code
        {
            get
            {
                return "H03097584";
            }
        }
        public string pCHIKUNGUNYA_FEVER_Name
        {
            get
            {
                return "치쿤구니야열";
            }
        }
        /// <summary>
        /// Worked check for one entry: CHOLERA.Code and pCHOLERA_Code both give H00295821, and
        /// CHOLERA.Name and pCHOLERA_Name both give 콜레라. The same match must hold for every pair in
        /// the file.
        /// </summary>
        public string pCHOLERA_Code
        {
            get
            {
                return "H00295821";
            }
        }
        public string pCHOLERA_Name
        {
            get
            {
                return "콜레라";
            }
        }
        public string pCONGENITAL_SYPHILIS_Code
        {
            get
            {
                return "H03097458";
            }
        }
        public string pCONGENITAL_SYPHILIS_Name
        {
            get
            {
                return "선천성매독";
            }
        }
        public string pCRYPTOSPORIDIOSIS_Code
        {
            get
            {
                return "H03097613";
            }
        }
        public string pCRYPTOSPORIDIOSIS_Name
        {
            get
            {
                return "크립토스포리디움증";
            }
        }
        public string pDENGUE_FEVER_Code
        {
            get
            {
                return "H00445313";
            }
        }
        public string pDENGUE_FEVER_Name
        {
            get
            {
                return "뎅기열";
            }
        }
        public string pDIPHTHERIA_Code
        {
            get
            {
                return "H00472471";
            }
        }
        public string pDIPHTHERIA_Name
        {
            get
            {
                return "디프테리아";
            }
        }
        public string pEMERGING_INFECTIOUS_DISEASE_SYNDROME_Code
        {
            get
            {
                return "H03097556";
            }
        }
        public string pEMERGING_INFECTIOUS_DISEASE_SYNDROME_Name
        {
            get
            {
                return "신종감염병증후군";
            }
        }
        public string pENTEROHEMORRHAGIC_ESCHERICHIA_COLI_Code
        {
            get
            {
                return "H03097277";
            }
        }
        public string pENTEROHEMORRHAGIC_ESCHERICHIA_COLI_Name
        {
            get
            {
                return "장출혈성대장균감염증";
            }
        }
        public string pEPIDEMIC_TYPHUS_Code
        {
            get
            {
                return "H00554831";
            }
        }
        public string pEPIDEMIC_TYPHUS_Name
        {
            get
            {
                return "발진티푸스";
            }
        }
        public string pHAEMOPHILUS_INFLUENZA_TYPE_B_Code
        {
            get
            {
                return "H03097223";
            }
        }
        public string pHAEMOPHILUS_INFLUENZA_TYPE_B_Name
        {
            get
            {
                return "b형헤모필루스인플루엔자";
            }
        }
        public string pHANSENS_DISEASE_Code
        {
            get
            {
                return "H00730025";
            }
        }
        public string pHANSENS_DISEASE_Name
        {
            get
            {
                return "한센병";
            }
        }
        /// <summary>
        /// Each getter name is the nested class name with a p prefix, so this property belongs to
        /// HBSAG_POSITIVE_MATERNITY_VIRAL_HEPATITIS_B. Renaming a class without renaming its two
        /// getters breaks that link for anyone who finds values by name.
        /// </summary>
        public string pHBSAG_POSITIVE_MATERNITY_VIRAL_HEPATITIS_B_Code
        {
            get
            {
                return "H03097321";
            }
        }
        public string pHBSAG_POSITIVE_MATERNITY_VIRAL_HEPATITIS_B_Name
        {
            get
            {
                return "산모 B형간염";
            }
        }
        public string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Code
        {
            get
            {
                return "H03097249";
            }
        }
        public string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Name
        {
            get
            {
                return "신증후군출혈열";
            }
        }
        public string pJAPANESE_ENCEPHALITIS_Code
        {
            get
            {
                return "H00900412";
            }
        }
        public string pJAPANESE_ENCEPHALITIS_Name
        {
            get
            {
                return "일본뇌염";
            }
        }
        public string pLEGIONELLOSIS_Code
        {
            get
            {
                return "H03097375";
            }
        }
        public string pLEGIONELLOSIS_Name
        {
            get
            {
                return "레지오넬라증";
            }
        }
        public string pLEISHMANIASIS_Code
        {
            get
            {
                return "H03097597";
            }
        }
        public string pLEISHMANIASIS_Name
        {
            get
            {
                return "리슈마니아증";
            }
        }
        public string pLEPTOSPIROSIS_Code
        {
            get
            {
                return "H00943569";
            }
        }
        public string pLEPTOSPIROSIS_Name
        {
            get
            {
                return "렙토스피라증";
            }
        }
        public string pLYME_BORRELIOSIS_Code
        {
            get
            {
                return "H03097569";
            }
        }
        public string pLYME_BORRELIOSIS_Name
        {
            get
            {
                return "라임병";
            }
        }
        public string pMALARIA_Code
        {
            get
            {
                return "H00991963";
            }
        }
        public string pMALARIA_Name
        {
            get
            {
                return "말라리아";
            }
        }
        public string pMEASLES_Code
        {
            get
            {
                return "H01022607";
            }
        }
        public string pMEASLES_Name
        {
            get
            {
                return "홍역 ";
            }
        }
        public string pMELIOIDOSIS_Code
        {
            get
            {
                return "H03097571";
            }
        }
        public string pMELIOIDOSIS_Name
        {
            get
            {
                return "유비저";
            }
        }
        public string pMENINGOCOCCAL_MENINGITIS_Code
        {
            get
            {
                return "H03097362";
            }
        }
        public string pMENINGOCOCCAL_MENINGITIS_Name
        {
            get
            {
                return "수막구균성수막염";
            }
        }
        public string pMERS_Code
        {
            get
            {
                return "H02905483";
            }
        }
        public string pMERS_Name
        {
            get
            {
                return "중동호흡기증후군";
            }
        }
        public string pMUMPS_Code
        {
            get
            {
                return "H01087766";
            }
        }
        public string pMUMPS_Name
        {
            get
            {
                return "유행성이하선염";
            }
        }
        public string pMURINE_TYPHUS_Code
        {
            get
            {
                return "H01088996";
            }
        }
        public string pMURINE_TYPHUS_Name
        {
            get
            {
                return "발진열";
            }
        }
        public string pNOVEL_INFLUENZA_Code
        {
            get
            {
                return "H03097528";
            }
        }
        public string pNOVEL_INFLUENZA_Name
        {
            get
            {
                return "신종인플루엔자";
            }
        }
        public string pPARATYPHOID_FEVER_Code
        {
            get
            {
                return "H01278843";
            }
        }
        public string pPARATYPHOID_FEVER_Name
        {
            get
            {
                return "파라티푸스";
            }
        }
        public string pPERINATAL_VIRAL_HEPATITIS_B_Code
        {
            get
            {
                return "H03097334";
            }
        }
        public string pPERINATAL_VIRAL_HEPATITIS_B_Name
        {
            get
            {
                return "주산기 B형간염";
            }
        }
        public string pPERTUSSIS_Code
        {
            get
            {
                return "H01322615";
            }
        }
        public string pPERTUSSIS_Name
        {
            get
            {
                return "백일해 ";
            }
        }
        public string pPLAGUE_Code
        {
            get
            {
                return "H01343191";
            }
        }
        public string pPLAGUE_Name
        {
            get
            {
                return "페스트";
            }
        }
        public string pPOLIOMYELITIS_Code
        {
            get
            {
                return "H03097211";
            }
        }
        public string pPOLIOMYELITIS_Name
        {
            get
            {
                return "폴리오";
            }
        }
        /// <summary>
        /// pPRIMARY_SYPHILIS_Code (H03097432), pSECONDARY_SYPHILIS_Code (H03097445) and
        /// pCONGENITAL_SYPHILIS_Code (H03097458) return three different codes, one for each stage
        /// entry above.
        /// </summary>
        public string pPRIMARY_SYPHILIS_Code
        {
            get
            {
                return "H03097432";
            }
        }
        public string pPRIMARY_SYPHILIS_Name
        {
            get
            {
                return "1기매독";
            }
        }
        public string pQ_FEVER_Code
        {
            get
            {
                return "H01432681";
            }
        }
        public string pQ_FEVER_Name
        {
            get
            {
                return "큐열";
            }
        }
        public string pRABIES_Code
        {
            get
            {
                return "H03097417";
            }
        }
        public string pRABIES_Name
        {
            get
            {
                return "공수병";
            }
        }
        public string pRUBELLA_Code
        {
            get
            {
                return "H01521153";
            }
        }
        public string pRUBELLA_Name
        {
            get
            {
                return "풍진";
            }
        }
        public string pSARS_Code
        {
            get
            {
                return "H03097502";
            }
        }
        public string pSARS_Name
        {
            get
            {
                return "중증급성호흡기증후군";
            }
        }
        public string pSCARLET_FEVER_Code
        {
            get
            {
                return "H01535857";
            }
        }
        public string pSCARLET_FEVER_Name
        {
            get
            {
                return "성홍열";
            }
        }
        public string pSCHISTOSOMIASIS_Code
        {
            get
            {
                return "H01537176";
            }
        }
        public string pSCHISTOSOMIASIS_Name
        {
            get
            {
                return "주혈흡충증";
            }
        }
        public string pSCRUB_TYPHUS_Code
        {
            get
            {
                return "H03097391";
            }
        }
        public string pSCRUB_TYPHUS_Name
        {
            get
            {
                return "쯔쯔가무시증";
            }
        }
        public string pSECONDARY_SYPHILIS_Code
        {
            get
            {
                return "H03097445";
            }
        }
        public string pSECONDARY_SYPHILIS_Name
        {
            get
            {
                return "2기매독";
            }
        }
        /// <summary>
        /// Worked example: pSFTS_Code returns H02349787, the same text as SFTS.Code.
        /// </summary>
        public string pSFTS_Code
        {
            get
            {
                return "H02349787";
            }
        }
        public string pSFTS_Name
        {
            get
            {
                return "중증열성혈소판감소증후군";
            }
        }
        public string pSHIGELLOSIS_Code
        {
            get
            {
                return "H03097264";
            }
        }
        public string pSHIGELLOSIS_Name
        {
            get
            {
                return "세균성이질";
            }
        }
        public string pSMALL_POX_Code
        {
            get
            {
                return "H01582407";
            }
        }
        public string pSMALL_POX_Name
        {
            get
            {
                return "두창";
            }
        }
        public string pSTREPTOCOCCUS_PNEUMONIAE_Code
        {
            get
            {
                return "H03097236";
            }
        }
        public string pSTREPTOCOCCUS_PNEUMONIAE_Name
        {
            get
            {
                return "폐렴구균";
            }
        }
        public string pTETANUS_Code
        {
            get
            {
                return "H01686188";
            }
        }
        public string pTETANUS_Name
        {
            get
            {
                return "파상풍";
            }
        }
        public string pTICK_BORNE_ENCEPHALITIS_Code
        {
            get
            {
                return "H01705188";
            }
        }
        public string pTICK_BORNE_ENCEPHALITIS_Name
        {
            get
            {
                return "진드기매개뇌염";
            }
        }
        public string pTUBERCULOSIS_Code
        {
            get
            {
                return "H01750893";
            }
        }
        public string pTUBERCULOSIS_Name
        {
            get
            {
                return "결핵";
            }
        }
        public string pTULAREMIA_Code
        {
            get
            {
                return "H03097531";
            }
        }
        public string pTULAREMIA_Name
        {
            get
            {
                return "야토병";
            }
        }
        public string pTYPHOID_FEVER_Code
        {
            get
            {
                return "H01760077";
            }
        }
        public string pTYPHOID_FEVER_Name
        {
            get
            {
                return "장티푸스";
            }
        }
        public string pVARICELLA_Code
        {
            get
            {
                return "H01793162";
            }
        }
        public string pVARICELLA_Name
        {
            get
            {
                return "수두";
            }
        }
        /// <summary>
        /// Returns the single code shared by both conditions named in pVCJD_Name, so this value
        /// alone cannot tell those two apart.
        /// </summary>
        public string pVCJD_Code
        {
            get
            {
                return "H03097461";
            }
        }
        public string pVCJD_Name
        {
            get
            {
                return "크로이츠펠트-야콥병(CJD) 및 변종 크로이츠펠트-야콥병(vCJD)";
            }
        }
        public string pVIBRIO_VULNIFICUS_SEPSIS_Code
        {
            get
            {
                return "H03097388";
            }
        }
        public string pVIBRIO_VULNIFICUS_SEPSIS_Name
        {
            get
            {
                return "비브리오패혈증";
            }
        }
        public string pVIRAL_HEMORRHAGIC_FEVER_Code
        {
            get
            {
                return "H03097486";
            }
        }
        public string pVIRAL_HEMORRHAGIC_FEVER_Name
        {
            get
            {
                return "바이러스성출혈열";
            }
        }
        public string pVIRAL_HEPATITIS_A_Code
        {
            get
            {
                return "H03097280";
            }
        }
        public string pVIRAL_HEPATITIS_A_Name
        {
            get
            {
                return "A형간염 ";
            }
        }
        /// <summary>
        /// This general hepatitis B code, H03097306, differs from the acute, maternity and
        /// perinatal codes returned by the other three hepatitis B getters.
        /// </summary>
        public string pVIRAL_HEPATITIS_B_Code
        {
            get
            {
                return "H03097306";
            }
        }
        public string pVIRAL_HEPATITIS_B_Name
        {
            get
            {
                return "B형간염";
            }
        }
        public string pWEST_NILE_FEVER_Code
        {
            get
            {
                return "H03097543";
            }
        }
        public string pWEST_NILE_FEVER_Name
        {
            get
            {
                return "웨스트나일열";
            }
        }
        public string pYELLOW_FEVER_Code
        {
            get
            {
                return "H01848017";
            }
        }
        public string pYELLOW_FEVER_Name
        {
            get
            {
                return "황열";
            }
        }
        /// <summary>
        /// Last pair: pZIKA_VIRUS_INFECTION_Code returns H03097626, matching
        /// ZIKA_VIRUS_INFECTION.Code above.
        /// </summary>
        public string pZIKA_VIRUS_INFECTION_Code
        {
            get
            {
                return "H03097626";
            }
        }
        public string pZIKA_VIRUS_INFECTION_Name
        {
            get
            {
                return "지카바이러스 감염증";
            }
        }
    }
}
