/*
 * Holds twenty-one immunization entries, each a nested class that pairs a code string with a
 * Korean display name. Every pair is republished through instance properties that implement
 * IImmunization. C# code can read the constants directly, for example as
 * Immunization.MEASLES.Code, while COM clients, which see no class interface, read the same values
 * through the properties. Nothing is computed or stored per instance: every getter returns a
 * constant unchanged, so results depend neither on call order nor on which instance is used.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	/// <summary>
	/// With ClassInterfaceType.None, adding an entry takes three changes: a nested class, two
	/// properties here and two matching members on IImmunization.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class Immunization : zaldeVan.GLOBAL.ValueSet.CDA.IImmunization
	{
		#region "Inner Class 시작 "

		/// <summary>
		/// Each nested class groups a Code with its Name, so callers refer to the pair by one entry
		/// name. The nested classes hold nothing besides these two constants.
		/// </summary>
		public class DIPHTHERIA
		{
			/// <summary>
			/// Some names carry a trailing space, and others do not. The properties
			/// return them exactly as stored, so any code that compares or concatenates these
			/// values sees the space.
			/// </summary>
			public const string Code = "H00472471";
			/// <summary>
			/// Checked entry by entry, every Name in this region ends with a single space. An exact
			/// comparison against text without that space fails unless one side is trimmed first;
			/// for example, "홍역 " differs from "홍역".
			/// </summary>
			public const string Name = "디프테리아 ";
		}

		public class HAEMOPHILUSINFLUENZA_TYPE_B
		{
			/// <summary>
			/// Codes are returned exactly as stored and are treated here as opaque strings. No two
			/// entries share a code, so a lookup from code to entry finds at most one match.
			/// </summary>
			public const string Code = "H03097223";
			public const string Name = "B형 헤모필루스 인플루엔자 ";
		}

		public class HEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME
		{
			public const string Code = "H03097249";
			public const string Name = "신증후군출혈열 ";
		}

		/// <summary>
		/// The HEPATITIS_A and HEPATITIS_B names differ only in their leading Latin letter, A형간염
		/// versus B형간염, so any matching must keep that letter.
		/// </summary>
		public class HEPATITIS_A
		{
			public const string Code = "H00748988";
			public const string Name = "A형간염 ";
		}

		public class HEPATITIS_B
		{
			public const string Code = "H00750835";
			public const string Name = "B형간염 ";
		}

		public class HERPES_ZOSTER
		{
			public const string Code = "H00757655";
			public const string Name = "대상포진 ";
		}

		public class HUMAN_PAPILLOMA_VIRUS
		{
			public const string Code = "H00778855";
			public const string Name = "사람유두종바이러스 ";
		}

		public class INFLUENZA
		{
			public const string Code = "H00833213";
			/// <summary>
			/// This name also appears inside the HAEMOPHILUSINFLUENZA_TYPE_B name, so a substring
			/// match on 인플루엔자 returns both entries.
			/// </summary>
			public const string Name = "인플루엔자 ";
		}

		public class JAPANESE_ENCEPHALITIS
		{
			public const string Code = "H00900412";
			public const string Name = "일본뇌염 ";
		}

		public class MEASLES
		{
			public const string Code = "H01022607";
			public const string Name = "홍역 ";
		}

		public class MUMPS
		{
			public const string Code = "H01087766";
			public const string Name = "유행성이하선염 ";
		}

		public class NEISSERIA_MENINGITIDIS
		{
			public const string Code = "H03097251";
			public const string Name = "수막구균 ";
		}

		public class PERTUSSIS
		{
			public const string Code = "H01322615";
			public const string Name = "백일해 ";
		}

		public class POLIOMYELITIS
		{
			public const string Code = "H03097211";
			public const string Name = "폴리오 ";
		}

		public class ROTAVIRUS
		{
			public const string Code = "H01520088";
			public const string Name = "로타바이러스 ";
		}

		public class RUBELLA
		{
			public const string Code = "H01521153";
			public const string Name = "풍진 ";
		}

		public class STREPTOCOCCUS_PNEUMONIAE
		{
			public const string Code = "H03097236";
			public const string Name = "폐렴구균 ";
		}

		public class TETANUS
		{
			public const string Code = "H01686188";
			public const string Name = "파상풍 ";
		}

		public class TUBERCULOSIS
		{
			public const string Code = "H01750893";
			public const string Name = "결핵 ";
		}

		public class TYPHOID_FEVER
		{
			public const string Code = "H01760077";
			public const string Name = "장티푸스 ";
		}

		public class VARICELLA
		{
			public const string Code = "H01793162";
			public const string Name = "수두 ";
		}

		#endregion

		#region "Properties"
		/// <summary>
		/// Each property returns its nested class's constant with no caching. Because the constants
		/// are string literals, every call yields the same interned instance. Property names take
		/// the form p, then the nested class name, then _Code or _Name, and must match the
		/// IImmunization declarations exactly.
		/// </summary>
		public string pDIPHTHERIA_Code
		{ get { return Immunization.DIPHTHERIA.Code; } }

		public string pDIPHTHERIA_Name
		{ get { return Immunization.DIPHTHERIA.Name; } }

		public string pHAEMOPHILUSINFLUENZA_TYPE_B_Code
		{ get { return Immunization.HAEMOPHILUSINFLUENZA_TYPE_B.Code; } }

		public string pHAEMOPHILUSINFLUENZA_TYPE_B_Name
		{ get { return Immunization.HAEMOPHILUSINFLUENZA_TYPE_B.Name; } }

		public string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Code
		{ get { return Immunization.HEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME.Code; } }

		public string pHEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME_Name
		{ get { return Immunization.HEMORRHAGIC_FEVER_WITH_RENAL_SYNDROME.Name; } }

		public string pHEPATITIS_A_Code
		{ get { return Immunization.HEPATITIS_A.Code; } }

		public string pHEPATITIS_A_Name
		{ get { return Immunization.HEPATITIS_A.Name; } }

		public string pHEPATITIS_B_Code
		{ get { return Immunization.HEPATITIS_B.Code; } }

		public string pHEPATITIS_B_Name
		{ get { return Immunization.HEPATITIS_B.Name; } }

		public string pHERPES_ZOSTER_Code
		{ get { return Immunization.HERPES_ZOSTER.Code; } }

		public string pHERPES_ZOSTER_Name
		{ get { return Immunization.HERPES_ZOSTER.Name; } }

		public string pHUMAN_PAPILLOMA_VIRUS_Code
		{ get { return Immunization.HUMAN_PAPILLOMA_VIRUS.Code; } }

		public string pHUMAN_PAPILLOMA_VIRUS_Name
		{ get { return Immunization.HUMAN_PAPILLOMA_VIRUS.Name; } }

		public string pINFLUENZA_Code
		{ get { return Immunization.INFLUENZA.Code; } }

		public string pINFLUENZA_Name
		{ get { return Immunization.INFLUENZA.Name; } }

		public string pJAPANESE_ENCEPHALITIS_Code
		{ get { return Immunization.JAPANESE_ENCEPHALITIS.Code; } }

		public string pJAPANESE_ENCEPHALITIS_Name
		{ get { return Immunization.JAPANESE_ENCEPHALITIS.Name; } }

		public string pMEASLES_Code
		{ get { return Immunization.MEASLES.Code; } }

		public string pMEASLES_Name
		{ get { return Immunization.MEASLES.Name; } }

		public string pMUMPS_Code
		{ get { return Immunization.MUMPS.Code; } }

		public string pMUMPS_Name
		{ get { return Immunization.MUMPS.Name; } }

		public string pNEISSERIA_MENINGITIDIS_Code
		{ get { return Immunization.NEISSERIA_MENINGITIDIS.Code; } }

		public string pNEISSERIA_MENINGITIDIS_Name
		{ get { return Immunization.NEISSERIA_MENINGITIDIS.Name; } }

		public string pPERTUSSIS_Code
		{ get { return Immunization.PERTUSSIS.Code; } }

		public string pPERTUSSIS_Name
		{ get { return Immunization.PERTUSSIS.Name; } }

		public string pPOLIOMYELITIS_Code
		{ get { return Immunization.POLIOMYELITIS.Code; } }

		public string pPOLIOMYELITIS_Name
		{ get { return Immunization.POLIOMYELITIS.Name; } }

		public string pROTAVIRUS_Code
		{ get { return Immunization.ROTAVIRUS.Code; } }

		public string pROTAVIRUS_Name
		{ get { return Immunization.ROTAVIRUS.Name; } }

		public string pRUBELLA_Code
		{ get { return Immunization.RUBELLA.Code; } }

		public string pRUBELLA_Name
		{ get { return Immunization.RUBELLA.Name; } }

		public string pSTREPTOCOCCUS_PNEUMONIAE_Code
		{ get { return Immunization.STREPTOCOCCUS_PNEUMONIAE.Code; } }

		public string pSTREPTOCOCCUS_PNEUMONIAE_Name
		{ get { return Immunization.STREPTOCOCCUS_PNEUMONIAE.Name; } }

		public string pTETANUS_Code
		{ get { return Immunization.TETANUS.Code; } }

		public string pTETANUS_Name
		{ get { return Immunization.TETANUS.Name; } }

		public string pTUBERCULOSIS_Code
		{ get { return Immunization.TUBERCULOSIS.Code; } }

		public string pTUBERCULOSIS_Name
		{ get { return Immunization.TUBERCULOSIS.Name; } }

		public string pTYPHOID_FEVER_Code
		{ get { return Immunization.TYPHOID_FEVER.Code; } }

		public string pTYPHOID_FEVER_Name
		{ get { return Immunization.TYPHOID_FEVER.Name; } }

		public string pVARICELLA_Code
		{ get { return Immunization.VARICELLA.Code; } }

		/// <summary>
		/// Each of the forty-two IImmunization members needs a matching public property in this
		/// class, or the class fails to compile as an implementation.
		/// </summary>
		public string pVARICELLA_Name
		{ get { return Immunization.VARICELLA.Name; } }
		#endregion
	}
}
