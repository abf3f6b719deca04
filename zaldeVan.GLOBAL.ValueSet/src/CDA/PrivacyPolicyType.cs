/*
 * Defines a consent-policy identifier and four consent states under it, each a dotted identifier
 * with a Korean name. POLICYIDENTIFIER holds the parent identifier, and each state adds one more
 * component to it, from .2 for entire consent through .5 for partial withdrawal. The p-properties
 * repeat the literals rather than reading the constants.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class PrivacyPolicyType : IPrivacyPolicyType
    {
        public class POLICYIDENTIFIER
        {
            /// <summary>
            /// The parent code is not a consent state itself. Each of the four states below starts
            /// with this exact string followed by a dot.
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.2.2";
            public const string Name = "동의정책 체계";
        }
        public class ENTIRE_CONSENT
        {
            /// <summary>
            /// Worked example: 1.2.410.100110.40.2.2.2 with .2 added gives this code. No entry here
            /// ends in .1.
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.2.2.2";
            public const string Name = "동의(전체)";
        }
        public class PARTIAL_CONSENT
        {
            public const string Code = "1.2.410.100110.40.2.2.2.3";
            public const string Name = "동의(부분)";
        }
        public class ENTIRE_WITHDRAWAL
        {
            public const string Code = "1.2.410.100110.40.2.2.2.4";
            public const string Name = "동의철회(전체)";
        }
        public class PARTIAL_WITHDRAWAL
        {
            public const string Code = "1.2.410.100110.40.2.2.2.5";
            public const string Name = "동의철회(부분)";
        }

        public string pPOLICYIDENTIFIER_Code
        {
            get
            {
                // Same literal as POLICYIDENTIFIER.Code, typed out again. Changing the shared
                // prefix means editing all ten code literals in this file, five constants and five
                // getters.
                return "1.2.410.100110.40.2.2.2";
            }
        }
        public string pPOLICYIDENTIFIER_Name
        {
            get
            {
                return "동의정책 체계";
            }
        }
        public string pENTIRE_CONSENT_Code
        {
            get
            {
                return "1.2.410.100110.40.2.2.2.2";
            }
        }
        public string pENTIRE_CONSENT_Name
        {
            get
            {
                return "동의(전체)";
            }
        }
        public string pPARTIAL_CONSENT_Code
        {
            get
            {
                return "1.2.410.100110.40.2.2.2.3";
            }
        }
        public string pPARTIAL_CONSENT_Name
        {
            get
            {
                return "동의(부분)";
            }
        }
        public string pENTIRE_WITHDRAWAL_Code
        {
            get
            {
                return "1.2.410.100110.40.2.2.2.4";
            }
        }
        public string pENTIRE_WITHDRAWAL_Name
        {
            get
            {
                return "동의철회(전체)";
            }
        }
        public string pPARTIAL_WITHDRAWAL_Code
        {
            get
            {
                return "1.2.410.100110.40.2.2.2.5";
            }
        }
        public string pPARTIAL_WITHDRAWAL_Name
        {
            get
            {
                return "동의철회(부분)";
            }
        }
    }
}
