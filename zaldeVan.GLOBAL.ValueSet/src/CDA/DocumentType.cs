/*
 * Gives each document kind of this value set an OID and a Korean display name. Each kind is a
 * nested class with Code and Name constants, and one getter reads each constant. All OIDs share
 * the prefix 1.2.410.100110.40.2. Clinical documents sit under .1 and are numbered 1 to 7, and the
 * consent and withdrawal forms sit under .2.1. The getters return fixed literals, keep no state
 * and reach COM callers only through IDocumentType.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See CDA Implementation Guide] comment
    #region [See 기능 요구사항 3.8 문서 유형(DocumentType) 코드] comment
    #region [See 통합 서식 지침서 22.Document Type 코드체계] comment
    /// <summary>
    /// 문서 유형(DocumentType) 코드
    /// </summary>
    #endregion
    #endregion
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DocumentType : IDocumentType
    {
        #region [See CDA Implementation Guide] comment

        #region [See 기능 요구사항 3.8 문서 유형(DocumentType) 코드] comment

        #region [See 통합 서식 지침서 22.Document Type 코드체계] comment
        /// <summary>
        /// Fourth clinical document under the .1 branch.
        /// </summary>
        public class CARE_RECORD_SUMMARY
        {
            /// <summary>
            /// Dotted OID kept as one string. Every arc must stay as written, and dropping or
            /// reordering one gives a different identifier.
            /// </summary>
            public const string Code = "1.2.410.100110.40.2.1.4";
            public const string Name = "진료기록 요약지";
        }


        /// <summary>
        /// CARE_RECORD_SUMMARY;
        /// 1.2.410.100110.40.2.1.4;
        /// 진료기록 요약지
        /// </summary>
        public string pCARE_RECORD_SUMMARY_Code
        {
            get
            {
                return CARE_RECORD_SUMMARY.Code;
            }
        }


        /// <summary>
        /// CARE_RECORD_SUMMARY;
        /// 1.2.410.100110.40.2.1.4;
        /// 진료기록 요약지
        /// </summary>
        public string pCARE_RECORD_SUMMARY_Name
        {
            get
            {
                return CARE_RECORD_SUMMARY.Name;
            }
        }


        /// <summary>
        /// Consent form under the .2.1 branch. It differs from WITHDRAWAL_DOCUMENT only in the last
        /// arc, 1 against 2.
        /// </summary>
        public class CONSENT_DOCUMENT
        {
            public const string Code = "1.2.410.100110.40.2.2.1.1";
            /// <summary>
            /// The marks between the nouns are one special dot character, not an ASCII period or
            /// comma, so an exact text match on this Name needs that same character.
            /// </summary>
            public const string Name = "진료정보교류에 관한 개인정보 수집‧이용‧제공 동의서";
        }


        /// <summary>
        /// CONSENT_DOCUMENT;
        /// 1.2.410.100110.40.2.2.1.1;
        /// 진료정보교류에 관한 개인정보 수집‧이용‧제공 동의서
        /// </summary>
        public string pCONSENT_DOCUMENT_Code
        {
            get
            {
                return CONSENT_DOCUMENT.Code;
            }
        }


        /// <summary>
        /// CONSENT_DOCUMENT;
        /// 1.2.410.100110.40.2.2.1.1;
        /// 진료정보교류에 관한 개인정보 수집‧이용‧제공 동의서
        /// </summary>
        public string pCONSENT_DOCUMENT_Name
        {
            get
            {
                return CONSENT_DOCUMENT.Name;
            }
        }


        /// <summary>
        /// Third clinical document under the .1 branch.
        /// </summary>
        public class CONSULTATION_NOTE
        {
            public const string Code = "1.2.410.100110.40.2.1.3";
            public const string Name = "진료회신서";
        }


        /// <summary>
        /// CONSULTATION_NOTE;
        /// 1.2.410.100110.40.2.1.3;
        /// 진료회신서
        /// </summary>
        public string pCONSULTATION_NOTE_Code
        {
            get
            {
                return CONSULTATION_NOTE.Code;
            }
        }


        /// <summary>
        /// CONSULTATION_NOTE;
        /// 1.2.410.100110.40.2.1.3;
        /// 진료회신서
        /// </summary>
        public string pCONSULTATION_NOTE_Name
        {
            get
            {
                return CONSULTATION_NOTE.Name;
            }
        }


        /// <summary>
        /// Fifth clinical document under the .1 branch.
        /// </summary>
        public class DIAGNOSTIC_IMAGING_REPORT
        {
            public const string Code = "1.2.410.100110.40.2.1.5";
            public const string Name = "영상의학판독소견서";
        }


        /// <summary>
        /// DIAGNOSTIC_IMAGING_REPORT;
        /// 1.2.410.100110.40.2.1.5;
        /// 영상의학판독소견서
        /// </summary>
        public string pDIAGNOSTIC_IMAGING_REPORT_Code
        {
            get
            {
                return DIAGNOSTIC_IMAGING_REPORT.Code;
            }
        }


        /// <summary>
        /// DIAGNOSTIC_IMAGING_REPORT;
        /// 1.2.410.100110.40.2.1.5;
        /// 영상의학판독소견서
        /// </summary>
        public string pDIAGNOSTIC_IMAGING_REPORT_Name
        {
            get
            {
                return DIAGNOSTIC_IMAGING_REPORT.Name;
            }
        }


        /// <summary>
        /// First clinical document under the .1 branch. Its OID ends .1.1.
        /// </summary>
        public class REFERRAL_NOTE
        {
            public const string Code = "1.2.410.100110.40.2.1.1";
            public const string Name = "진료의뢰서";
        }


        /// <summary>
        /// REFERRAL_NOTE;
        /// 1.2.410.100110.40.2.1.1;
        /// 진료의뢰서
        /// </summary>
        public string pREFERRAL_NOTE_Code
        {
            get
            {
                // Returns the referral OID. Because of the shared prefix, it differs from the
                // transfer summary OID only in its final arc.
                return REFERRAL_NOTE.Code;
            }
        }


        /// <summary>
        /// REFERRAL_NOTE;
        /// 1.2.410.100110.40.2.1.1;
        /// 진료의뢰서
        /// </summary>
        public string pREFERRAL_NOTE_Name
        {
            get
            {
                return REFERRAL_NOTE.Name;
            }
        }


        /// <summary>
        /// Second clinical document under the .1 branch.
        /// </summary>
        public class TRANSFER_SUMMARY
        {
            public const string Code = "1.2.410.100110.40.2.1.2";
            public const string Name = "진료회송서";
        }


        /// <summary>
        /// TRANSFER_SUMMARY;
        /// 1.2.410.100110.40.2.1.2;
        /// 진료회송서
        /// </summary>
        public string pTRANSFER_SUMMARY_Code
        {
            get
            {
                return TRANSFER_SUMMARY.Code;
            }
        }


        /// <summary>
        /// TRANSFER_SUMMARY;
        /// 1.2.410.100110.40.2.1.2;
        /// 진료회송서
        /// </summary>
        public string pTRANSFER_SUMMARY_Name
        {
            get
            {
                return TRANSFER_SUMMARY.Name;
            }
        }


        /// <summary>
        /// Withdrawal form. Its OID ends .2.2.1.2, so here, unlike in DocumentCode, it differs from
        /// the consent form.
        /// </summary>
        public class WITHDRAWAL_DOCUMENT
        {
            public const string Code = "1.2.410.100110.40.2.2.1.2";
            /// <summary>
            /// Like the consent name, this Name contains the special dot character, which must
            /// match exactly in text comparisons.
            /// </summary>
            public const string Name = "진료정보교류에 관한 개인정보 제공 부분‧전체 철회서";
        }


        /// <summary>
        /// WITHDRAWAL_DOCUMENT;
        /// 1.2.410.100110.40.2.2.1.2;
        /// 진료정보교류에 관한 개인정보 제공 부분‧전체 철회서
        /// </summary>
        public string pWITHDRAWAL_DOCUMENT_Code
        {
            get
            {
                // This OID is what separates withdrawal from consent, since both share one LOINC
                // code in DocumentCode.
                return WITHDRAWAL_DOCUMENT.Code;
            }
        }


        /// <summary>
        /// WITHDRAWAL_DOCUMENT;
        /// 1.2.410.100110.40.2.2.1.2;
        /// 진료정보교류에 관한 개인정보 제공 부분‧전체 철회서
        /// </summary>
        public string pWITHDRAWAL_DOCUMENT_Name
        {
            get
            {
                return WITHDRAWAL_DOCUMENT.Name;
            }
        }


        /// <summary>
        /// Sixth clinical document under the .1 branch.
        /// </summary>
        public class EMERGENCY_TRANSFER_NOTE
        {
            public const string Code = "1.2.410.100110.40.2.1.6";
            public const string Name = "응급환자전원소견서";
        }


        /// <summary>
        /// EMERGENCY_TRANSFER_NOTE;
        /// 1.2.410.100110.40.2.1.6;
        /// 응급환자전원소견서
        /// </summary>
        public string pEMERGENCY_TRANSFER_NOTE_Code
        {
            get
            {
                return EMERGENCY_TRANSFER_NOTE.Code;
            }
        }


        /// <summary>
        /// EMERGENCY_TRANSFER_NOTE;
        /// 1.2.410.100110.40.2.1.6;
        /// 응급환자전원소견서
        /// </summary>
        public string pEMERGENCY_TRANSFER_NOTE_Name
        {
            get
            {
                return EMERGENCY_TRANSFER_NOTE.Name;
            }
        }


        /// <summary>
        /// Seventh and highest-numbered clinical document under the .1 branch.
        /// </summary>
        public class EMERGENCY_CONSULT_NOTE
        {
            public const string Code = "1.2.410.100110.40.2.1.7";
            public const string Name = "응급환자진료의뢰서";
        }


        /// <summary>
        /// EMERGENCY_CONSULT_NOTE;
        /// 1.2.410.100110.40.2.1.7;
        /// 응급환자진료의뢰서
        /// </summary>
        public string pEMERGENCY_CONSULT_NOTE_Code
        {
            get
            {
                // Returns the OID ending .1.7. No other entry in this class shares it.
                return EMERGENCY_CONSULT_NOTE.Code;
            }
        }


        /// <summary>
        /// EMERGENCY_CONSULT_NOTE;
        /// 1.2.410.100110.40.2.1.7;
        /// 응급환자진료의뢰서
        /// </summary>
        public string pEMERGENCY_CONSULT_NOTE_Name
        {
            get
            {
                return EMERGENCY_CONSULT_NOTE.Name;
            }
        }


        #endregion

        #endregion

        #endregion
    }
}
