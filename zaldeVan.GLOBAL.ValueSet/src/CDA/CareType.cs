/*
 * Holds the three care types as constant Code/Name pairs in nested classes. Each constant is
 * repeated through an instance property so COM clients, which cannot read const fields, get the
 * same strings. Code is a short uppercase value and Name a lowercase English label. They are
 * separate constants, so changing one does not change the other.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// 진료유형
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CareType : ICareType
    {
        /// <summary>
        /// Because these are const fields, .NET callers compiled against this assembly keep a copy
        /// of the value inlined into their own code, so a changed Code reaches them only after they
        /// are rebuilt. COM callers reading this property see the new value at once.
        /// </summary>
        public string pAMBULATORY_Code
        {
            get
            {
                return AMBULATORY.Code;
            }
        }

        public string pAMBULATORY_Name
        {
            get
            {
                return AMBULATORY.Name;
            }
        }

        public string pEMERGENCY_Code
        {
            get
            {
                return EMERGENCY.Code;
            }
        }

        public string pEMERGENCY_Name
        {
            get
            {
                return EMERGENCY.Name;
            }
        }

        public string pINPATIENT_Code
        {
            get
            {
                return INPATIENT.Code;
            }
        }

        public string pINPATIENT_Name
        {
            get
            {
                return INPATIENT.Name;
            }
        }

        /// <summary>
        /// Regulation actCode
        /// </summary>
        public class AMBULATORY
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "AMB";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "ambulatory";
        }

        /// <summary>
        /// Regulation actCode
        /// </summary>
        public class EMERGENCY
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "EMER";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "emergency";
        }

        /// <summary>
        /// Regulation actCode
        /// </summary>
        public class INPATIENT
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "IMP";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "inpatient";
        }
    }
}
