/*
 * Lists five answer choices for how often drinking happens, from NEVER to DAILY_OR_ALMOST_DAILY,
 * each a code with an English name. As in InfectiousDisease, each p-property repeats its nested
 * class's literal instead of reading the constant, so both copies must be changed together.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class Overdrinking : IOverdrinking
    {
        public class NEVER
        {
            /// <summary>
            /// Each code is the letters LA, then digits, a hyphen and one final digit. Keep a code
            /// as one whole string, hyphen included, when storing or comparing it.
            /// </summary>
            public const string Code = "LA6270-8";
            public const string Name = "Never";
        }
        public class LESS_THEN_MONTHLY
        {
            public const string Code = "LA18933-4";
            public const string Name = "Less than monthly";
        }
        public class MONTHLY
        {
            public const string Code = "LA18876-5";
            public const string Name = "Monthly";
        }
        public class WEEKLY
        {
            public const string Code = "LA18891-4";
            public const string Name = "Weekly";
        }
        public class DAILY_OR_ALMOST_DAILY
        {
            public const string Code = "LA18934-2";
            public const string Name = "Daily or almost daily";
        }

        /// <summary>
        /// These getters serve COM clients, which under ClassInterfaceType.None reach the class
        /// only through its interface and cannot read the nested const fields.
        /// </summary>
        public string pNEVER_Code
        {
            get
            {
                return "LA6270-8";
            }
        }
        public string pNEVER_Name
        {
            get
            {
                return "Never";
            }
        }
        /// <summary>
        /// Example of the pairing: pLESS_THEN_MONTHLY_Code returns LA18933-4, the same text as
        /// LESS_THEN_MONTHLY.Code.
        /// </summary>
        public string pLESS_THEN_MONTHLY_Code
        {
            get
            {
                return "LA18933-4";
            }
        }
        public string pLESS_THEN_MONTHLY_Name
        {
            get
            {
                return "Less than monthly";
            }
        }
        public string pMONTHLY_Code
        {
            get
            {
                return "LA18876-5";
            }
        }
        public string pMONTHLY_Name
        {
            get
            {
                return "Monthly";
            }
        }
        public string pWEEKLY_Code
        {
            get
            {
                return "LA18891-4";
            }
        }
        public string pWEEKLY_Name
        {
            get
            {
                return "Weekly";
            }
        }
        public string pDAILY_OR_ALMOST_DAILY_Code
        {
            get
            {
                return "LA18934-2";
            }
        }
        public string pDAILY_OR_ALMOST_DAILY_Name
        {
            get
            {
                return "Daily or almost daily";
            }
        }
    }
}
