/*
 * Defines three confidentiality levels as single-letter codes N, R and V with English names, kept
 * in nested constant classes. They are repeated through instance properties for COM callers that
 * cannot read const fields. The names rank them from NORMAL through RESTRICTED to VERY_RESTRICTED,
 * but nothing here encodes that order. Sorting the letters alphabetically gives N, R, V, the same
 * sequence.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// 보안수준
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Confidentiality : IConfidentiality
    {
        public string pNORMAL_Code
        {
            get
            {
                return NORMAL.Code;
            }
        }

        public string pNORMAL_Name
        {
            get
            {
                return NORMAL.Name;
            }
        }

        /// <summary>
        /// The Code is one uppercase letter, and ordinary string equality is case-sensitive, so a
        /// lowercase r would not match RESTRICTED.Code.
        /// </summary>
        public string pRESTRICTED_Code
        {
            get
            {
                return RESTRICTED.Code;
            }
        }

        public string pRESTRICTED_Name
        {
            get
            {
                return RESTRICTED.Name;
            }
        }

        public string pVERY_RESTRICTED_Code
        {
            get
            {
                return VERY_RESTRICTED.Code;
            }
        }

        /// <summary>
        /// The Name contains a space where the class name VERY_RESTRICTED has an underscore.
        /// </summary>
        public string pVERY_RESTRICTED_Name
        {
            get
            {
                return VERY_RESTRICTED.Name;
            }
        }

        /// <summary>
        /// HL7 RoleCode > N
        /// </summary>
        public class NORMAL
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "N";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "Normal";
        }

        /// <summary>
        /// HL7 RoleCode > R
        /// </summary>
        public class RESTRICTED
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "R";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "Restricted";
        }

        /// <summary>
        /// HL7 RoleCode > V
        /// </summary>
        public class VERY_RESTRICTED
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "V";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "Very restricted";
        }
    }
}
