using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See 1.1.1.29 개인정보 제공 정책 표시 문구] comment
    /// <summary>
    /// 개인정보 제공 정책(policyType)
    /// </summary>
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Consent : IConsent
    {
        #region [See 1.1.1.29 개인정보 제공 정책 표시 문구] comment
        /// <summary>
        /// The nested class holds the consent policy values as compile-time constants for .NET
        /// callers. The matching properties below expose the same values to COM clients, which
        /// cannot read constants.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class POLICYTYPE
        {
            /// <summary>
            /// Constants are copied into calling assemblies when they compile. Changing a value
            /// here reaches those callers only after they are rebuilt, while COM clients going
            /// through the properties see it at once.
            /// </summary>
            public const string Entire_ConsentString = "ENTIRE_CONSENT";
            public const string Partial_ConsentString = "PARTIAL_CONSENT";
            public const string NONEString = "NONE";
        }

        /// <summary>
        /// ENTIRE_CONSENT;
        /// 전체동의
        /// </summary>
        public string pPOLICYTYPE_Entire_ConsentString
        {
            // The getter returns the constant, so the COM view and the .NET view always agree.
            get
            {
                return POLICYTYPE.Entire_ConsentString;
            }
        }


        /// <summary>
        /// PARTIAL_CONSENT;
        /// 부분동의
        /// </summary>
        public string pPOLICYTYPE_Partial_ConsentString
        {
            get
            {
                return POLICYTYPE.Partial_ConsentString;
            }
        }


        /// <summary>
        /// NONE;
        /// 없음
        /// </summary>
        public string pPOLICYTYPE_NONEString
        {
            get
            {
                return POLICYTYPE.NONEString;
            }
        }


        #endregion


        #region [See 2016-09-05_진료정보교류와 관련 개인정보 수집이용제공 동의서 실무지침 v2.0.pdf 4쪽]
        /// <summary>
        /// PIC 작성 대상자와 환자/보호자 관계
        /// </summary>
        public class RELATIONSHIP
        {
            /// <summary>
            /// These relationship values are plain words, not numeric codes. Any comparison against
            /// them must match the exact spelling and case.
            /// </summary>
            public const string MyselfString = "Myself";
            public const string FamilyString = "Family";
            /// <summary>
            /// The spelling of this value is exact and is matched as is.
            /// </summary>
            public const string LegalRepresentiveString = "LegalRepresentive";
            public const string ETCString = "ETC";
        }


        /// <summary>
        /// PIC 작성 대상자와 환자/보호자 관계: Myself; Self-VRC; 본인
        /// </summary>
        public string pRELATIONSHIP_MyselfString
        {
            // Each getter returns its constant unchanged and keeps no state, so any instance gives
            // the same answers.
            get
            {
                return RELATIONSHIP.MyselfString;
            }
        }


        /// <summary>
        /// PIC 작성 대상자와 환자/보호자 관계: Family;   Parent-VRC;    보호자; Authorized Individual by Custom 
        /// </summary>
        public string pRELATIONSHIP_FamilyString
        {
            get
            {
                return RELATIONSHIP.FamilyString;
            }
        }


        /// <summary>
        /// PIC 작성 대상자와 환자/보호자 관계: LegalRepresentive; Legal EntityVRC;   법정대리인; Guardian of an Incompetent
        /// </summary>
        public string pRELATIONSHIP_LegalRepresentiveString
        {
            get
            {
                return RELATIONSHIP.LegalRepresentiveString;
            }
        }


        /// <summary>
        /// PIC 작성 대상자와 환자/보호자 관계: ETC 창구사업자 직역별 10여종
        /// </summary>
        public string pRELATIONSHIP_ETCString
        {
            get
            {
                return RELATIONSHIP.ETCString;
            }
        }


        #endregion
    }
}
