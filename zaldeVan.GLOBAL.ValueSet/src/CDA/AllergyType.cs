/*
 * Exposes three allergy-type codes to both .NET and COM callers. Each code is a constant Code/Name
 * pair held in a nested class. .NET code can read the constants directly, as in
 * AllergyType.DRUG.Code. COM clients cannot see const fields, so each pair is repeated by an
 * instance property that returns it. The class keeps no state, so every instance gives the same
 * values.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// 알레르기 타입
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AllergyType : IAllergyType
    {
        /// <summary>
        /// Returns the constant from DRUG. Because ClassInterfaceType.None exposes only interface
        /// members to COM, a value added to this class reaches COM callers only once its property
        /// is also declared on IAllergyType.
        /// </summary>
        public string pDRUG_Code
        {
            get
            {
                return DRUG.Code;
            }
        }

        public string pDRUG_Name
        {
            get
            {
                return DRUG.Name;
            }
        }

        public string pBLOOD_Code
        {
            get
            {
                return BLOOD.Code;
            }
        }

        public string pBLOOD_Name
        {
            get
            {
                return BLOOD.Name;
            }
        }

        public string pENVIRONMENT_Code
        {
            get
            {
                return ENVIRONMENT.Code;
            }
        }

        public string pENVIRONMENT_Name
        {
            get
            {
                return ENVIRONMENT.Name;
            }
        }

        /// <summary>
        /// KOSTOM > 약물
        /// </summary>
        public class DRUG
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "H00501805";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "약물";
        }

        /// <summary>
        /// KOSTOM > 혈액
        /// </summary>
        public class BLOOD
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "H00190770";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "혈액";
        }

        /// <summary>
        /// KOSTOM > 환경
        /// </summary>
        public class ENVIRONMENT
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "H00552058";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "환경";
        }
    }
}
