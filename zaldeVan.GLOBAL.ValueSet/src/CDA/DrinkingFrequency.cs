/*
 * Gives the five drinking-frequency answers a LOINC answer code and an English label, one nested
 * class per answer with Code and Name constants and one getter per constant. Down the file the
 * answers run from least to most frequent: never, monthly or less, 2–4 times a month, 2–3 times a
 * week, and 4 or more times a week. The getters return fixed literals, hold no state and reach COM
 * callers only through IDrinkingFrequency.
 */
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See http://loinc.org] comment
    #region [See Alcohol Use Screening Results, Interpretations and Outcomes] comment
    #region [See Alcohol - Frequency of occurrence of drinking status] comment
    /// <summary>
    /// Drinking frequency
    /// </summary>
    #endregion
    #endregion
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DrinkingFrequency : IDrinkingFrequency
    {
        #region [See http://loinc.org] comment

        #region [See Alcohol Use Screening Results, Interpretations and Outcomes] comment

        #region [See Alcohol - Frequency of occurrence of drinking status] comment
        /// <summary>
        /// Lowest frequency in the list.
        /// </summary>
        public class NEVER
        {
            /// <summary>
            /// LOINC answer code in LA form. Its number sits outside the consecutive LA18926 to
            /// LA18929 run the other answers use.
            /// </summary>
            public const string Code = "LA6270-8";
            public const string Name = "Never";
        }


        /// <summary>
        /// LA6270-8 ;
        /// Never
        /// </summary>
        public string pNEVER_Code
        {
            get
            {
                return NEVER.Code;
            }
        }


        /// <summary>
        /// LA6270-8 ;
        /// Never
        /// </summary>
        public string pNEVER_Name
        {
            get
            {
                return NEVER.Name;
            }
        }


        /// <summary>
        /// Second answer in ascending frequency.
        /// </summary>
        public class MONTHLY_OR_LESS
        {
            public const string Code = "LA18926-8";
            /// <summary>
            /// This Name ends with a space that is part of the value. An exact comparison with the
            /// text without that space will not match.
            /// </summary>
            public const string Name = "Monthly or less ";
        }


        /// <summary>
        /// LA18926-8;
        /// Monthly or less 
        /// </summary>
        public string pMONTHLY_OR_LESS_Code
        {
            get
            {
                return MONTHLY_OR_LESS.Code;
            }
        }


        /// <summary>
        /// LA18926-8;
        /// Monthly or less 
        /// </summary>
        public string pMONTHLY_OR_LESS_Name
        {
            get
            {
                return MONTHLY_OR_LESS.Name;
            }
        }


        /// <summary>
        /// Third answer. Its upper bound of 4 a month sits just below the weekly bands that follow.
        /// </summary>
        public class TWO_FOUR_TIMES_A_MONTH
        {
            public const string Code = "LA18927-6";
            /// <summary>
            /// This Name also ends with a space, and the getter returns it unchanged.
            /// </summary>
            public const string Name = "2-4 times a month ";
        }


        /// <summary>
        /// LA18927-6;
        /// 2-4 times a month 
        /// </summary>
        public string pTWO_FOUR_TIMES_A_MONTH_Code
        {
            get
            {
                return TWO_FOUR_TIMES_A_MONTH.Code;
            }
        }


        /// <summary>
        /// LA18927-6;
        /// 2-4 times a month 
        /// </summary>
        public string pTWO_FOUR_TIMES_A_MONTH_Name
        {
            get
            {
                return TWO_FOUR_TIMES_A_MONTH.Name;
            }
        }


        /// <summary>
        /// Fourth answer, the first weekly band.
        /// </summary>
        public class TWO_THREE_TIMES_A_WEEK
        {
            /// <summary>
            /// Its base number, 18928, is one above the previous answer's, 18927. The check digit
            /// after the hyphen differs, so the full string must be copied as written.
            /// </summary>
            public const string Code = "LA18928-4";
            public const string Name = "2-3 times a week";
        }


        /// <summary>
        /// LA18928-4;
        /// 2-3 times a week
        /// </summary>
        public string pTWO_THREE_TIMES_A_WEEK_Code
        {
            get
            {
                return TWO_THREE_TIMES_A_WEEK.Code;
            }
        }


        /// <summary>
        /// LA18928-4;
        /// 2-3 times a week
        /// </summary>
        public string pTWO_THREE_TIMES_A_WEEK_Name
        {
            get
            {
                return TWO_THREE_TIMES_A_WEEK.Name;
            }
        }


        /// <summary>
        /// Highest frequency in the list, with no upper bound.
        /// </summary>
        public class FOUR_OR_MORE_TIMES_A_WEEK
        {
            public const string Code = "LA18929-2";
            public const string Name = "4 or more times a week";
        }


        /// <summary>
        /// LA18929-2;
        /// 4 or more times a week
        /// </summary>
        public string pFOUR_OR_MORE_TIMES_A_WEEK_Code
        {
            get
            {
                // Returns LA18929-2, the last of the four consecutive answer codes.
                return FOUR_OR_MORE_TIMES_A_WEEK.Code;
            }
        }


        /// <summary>
        /// LA18929-2;
        /// 4 or more times a week
        /// </summary>
        public string pFOUR_OR_MORE_TIMES_A_WEEK_Name
        {
            get
            {
                return FOUR_OR_MORE_TIMES_A_WEEK.Name;
            }
        }


        #endregion

        #endregion

        #endregion
    }
}
