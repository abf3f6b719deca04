using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    /// <summary>
    /// 음주
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AlcoholConsumption : IAlcoholConsumption
    {
        /// <summary>
        /// COM-facing accessors expose the nested constants as instance properties, one Code/Name
        /// pair per category.
        /// </summary>
        public string pONE_OR_TWO_Code
        {
            get
            {
                return ONE_OR_TWO.Code;
            }
        }

        public string pONE_OR_TWO_Name
        {
            get
            {
                return ONE_OR_TWO.Name;
            }
        }

        public string pTHREE_OR_FOUR_Code
        {
            get
            {
                return THREE_OR_FOUR.Code;
            }
        }

        public string pTHREE_OR_FOUR_Name
        {
            get
            {
                return THREE_OR_FOUR.Name;
            }
        }

        public string pFIVE_OR_SIX_Code
        {
            get
            {
                return FIVE_OR_SIX.Code;
            }
        }

        public string pFIVE_OR_SIX_Name
        {
            get
            {
                return FIVE_OR_SIX.Name;
            }
        }

        public string pSEVEN_TO_NINE_Code
        {
            get
            {
                return SEVEN_TO_NINE.Code;
            }
        }

        public string pSEVEN_TO_NINE_Name
        {
            get
            {
                return SEVEN_TO_NINE.Name;
            }
        }

        public string pTEN_OR_MORE_Code
        {
            get
            {
                return TEN_OR_MORE.Code;
            }
        }

        public string pTEN_OR_MORE_Name
        {
            get
            {
                return TEN_OR_MORE.Name;
            }
        }

        /// <summary>
        /// Loinc > 1 or 2 drinks per occasion
        /// </summary>
        public class ONE_OR_TWO
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "LA15694-5";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "1 or 2";
        }

        /// <summary>
        /// Loinc > 3 or 4 drinks per occasion
        /// </summary>
        public class THREE_OR_FOUR
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "LA15695-2";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "3 or 4";
        }

        /// <summary>
        /// Loinc > 5 or 6 drinks per occasion
        /// </summary>
        public class FIVE_OR_SIX
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "LA18930-0";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "5 or 6";
        }

        /// <summary>
        /// Loinc > 7 to 9 drinks per occasion
        /// </summary>
        public class SEVEN_TO_NINE
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "LA18931-8";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "7 to 9";
        }

        /// <summary>
        /// Loinc > 10 or more drinks per occasion
        /// </summary>
        public class TEN_OR_MORE
        {
            /// <summary>
            /// 코드
            /// </summary>
            public const string Code = "LA18932-6";

            /// <summary>
            /// 이름
            /// </summary>
            public const string Name = "10 or more";
        }
    }
}
