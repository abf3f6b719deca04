/*
 * Gives each document kind of this value set a LOINC document code and an English display name.
 * Each kind is a nested class with Code and Name constants, and one getter reads each constant.
 * The getters only return literals, so order of calls does not matter and no state is kept. COM
 * clients reach the getters only through IDocumentCode. Every nested class name here also appears
 * in DocumentType, which pairs the same kind with an OID instead.
 */
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See http://loinc.org] comment
    #region [See Getting started - Document ontology] comment
    /// <summary>
    /// Document type codes
    /// </summary>
    #endregion
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DocumentCode : IDocumentCode
    {
        #region [See http://loinc.org] comment

        #region [See Document ontology] comment
        /// <summary>
        /// LOINC codes have the form digits, hyphen, check digit. Keep the string whole, because
        /// the part after the hyphen belongs to the code.
        /// </summary>
        public class CARE_RECORD_SUMMARY
        {
            /// <summary>
            /// Sent as text with its hyphen. This is the value for the care record summary kind,
            /// whose DocumentType OID ends in .1.4.
            /// </summary>
            public const string Code = "34133-9";
            public const string Name = "Summarization of episode note";
        }


        /// <summary>
        /// 34133-9
        /// Care Record Summary
        /// Summarization of episode note
        /// </summary>
        public string pCARE_RECORD_SUMMARY_Code
        {
            get
            {
                return CARE_RECORD_SUMMARY.Code;
            }
        }


        /// <summary>
        /// 34133-9
        /// Care Record Summary
        /// Summarization of episode note
        /// </summary>
        public string pCARE_RECORD_SUMMARY_Name
        {
            get
            {
                return CARE_RECORD_SUMMARY.Name;
            }
        }


        /// <summary>
        /// Has the same Code and Name as WITHDRAWAL_DOCUMENT further down. In DocumentType the two
        /// kinds get different OIDs, ending .2.1.1 and .2.1.2.
        /// </summary>
        public class CONSENT_DOCUMENT
        {
            public const string Code = "57016-8";
            public const string Name = "Privacy Policy Acknowledgement Document";
        }


        /// <summary>
        /// 57016-8
        /// 개인정보 동의서
        /// Privacy Policy Acknowledgement Document
        /// </summary>
        public string pCONSENT_DOCUMENT_Code
        {
            get
            {
                // Returns 57016-8, the same string pWITHDRAWAL_DOCUMENT_Code returns.
                return CONSENT_DOCUMENT.Code;
            }
        }


        /// <summary>
        /// 57016-8
        /// 개인정보 동의서
        /// Privacy Policy Acknowledgement Document
        /// </summary>
        public string pCONSENT_DOCUMENT_Name
        {
            get
            {
                return CONSENT_DOCUMENT.Name;
            }
        }


        /// <summary>
        /// Consult note. Its DocumentType counterpart is the OID ending .1.3.
        /// </summary>
        public class CONSULTATION_NOTE
        {
            public const string Code = "11488-4";
            public const string Name = "Consult note";
        }


        /// <summary>
        /// 11488-4
        /// 진료회신서
        /// Consult note
        /// 11488-4
        /// </summary>
        public string pCONSULTATION_NOTE_Code
        {
            get
            {
                return CONSULTATION_NOTE.Code;
            }
        }


        /// <summary>
        /// 11488-4
        /// 진료회신서
        /// Consult note
        /// 11488-4
        /// </summary>
        public string pCONSULTATION_NOTE_Name
        {
            get
            {
                return CONSULTATION_NOTE.Name;
            }
        }


        /// <summary>
        /// Imaging report. Its DocumentType counterpart ends .1.5.
        /// </summary>
        public class DIAGNOSTIC_IMAGING_REPORT
        {
            public const string Code = "18748-4";
            public const string Name = "Diagnostic imaging report";
        }


        /// <summary>
        /// 18748-4
        /// 영상의학판독소견서
        /// Diagnostic imaging report
        /// 18748-4
        /// </summary>
        public string pDIAGNOSTIC_IMAGING_REPORT_Code
        {
            get
            {
                return DIAGNOSTIC_IMAGING_REPORT.Code;
            }
        }


        /// <summary>
        /// 18748-4
        /// 영상의학판독소견서
        /// Diagnostic imaging report
        /// 18748-4
        /// </summary>
        public string pDIAGNOSTIC_IMAGING_REPORT_Name
        {
            get
            {
                return DIAGNOSTIC_IMAGING_REPORT.Name;
            }
        }

        /// <summary>
        /// Emergency transfer note. Its DocumentType counterpart ends .1.6.
        /// </summary>
        public class EMERGENCY_TRANSFER_NOTE
        {
            public const string Code = "78341-5";
            public const string Name = "Emergency department Transfer summary note";
        }


        /// <summary>
        /// 78341-5
        /// Emergency department Transfer summary note : 응급환자전원소견서
        /// </summary>
        public string pEMERGENCY_TRANSFER_NOTE_Code
        {
            get
            {
                return EMERGENCY_TRANSFER_NOTE.Code;
            }
        }


        /// <summary>
        /// 78341-5
        /// Emergency department Transfer summary note : 응급환자전원소견서
        /// </summary>
        public string pEMERGENCY_TRANSFER_NOTE_Name
        {
            get
            {
                return EMERGENCY_TRANSFER_NOTE.Name;
            }
        }


        /// <summary>
        /// Referral note. Its DocumentType counterpart ends .1.1.
        /// </summary>
        public class REFERRAL_NOTE
        {
            public const string Code = "57133-1";
            public const string Name = "Referral note";
        }


        /// <summary>
        /// 57133-1
        /// 진료의뢰서
        /// Referral note
        /// 57133-1
        /// </summary>
        public string pREFERRAL_NOTE_Code
        {
            get
            {
                return REFERRAL_NOTE.Code;
            }
        }


        /// <summary>
        /// 57133-1
        /// 진료의뢰서
        /// Referral note
        /// 57133-1
        /// </summary>
        public string pREFERRAL_NOTE_Name
        {
            get
            {
                return REFERRAL_NOTE.Name;
            }
        }


        /// <summary>
        /// Transfer summary. Its DocumentType counterpart ends .1.2.
        /// </summary>
        public class TRANSFER_SUMMARY
        {
            public const string Code = "18761-7";
            public const string Name = "Provider-unspecified Transfer summary";
        }


        /// <summary>
        /// 18761-7
        /// 진료회송서
        /// Provider-unspecified Transfer summary
        /// 18761-7
        /// </summary>
        public string pTRANSFER_SUMMARY_Code
        {
            get
            {
                return TRANSFER_SUMMARY.Code;
            }
        }


        /// <summary>
        /// 18761-7
        /// 진료회송서
        /// Provider-unspecified Transfer summary
        /// 18761-7
        /// </summary>
        public string pTRANSFER_SUMMARY_Name
        {
            get
            {
                return TRANSFER_SUMMARY.Name;
            }
        }


        /// <summary>
        /// A reverse lookup from 57016-8 matches both this class and CONSENT_DOCUMENT. Mapping a
        /// received code back to a kind needs other data, such as the DocumentType OID, to choose
        /// one.
        /// </summary>
        public class WITHDRAWAL_DOCUMENT
        {
            public const string Code = "57016-8";
            public const string Name = "Privacy Policy Acknowledgement Document";
        }


        /// <summary>
        /// 57016-8
        /// 개인정보 철회동의서
        /// Privacy Policy Acknowledgement Document
        /// </summary>
        public string pWITHDRAWAL_DOCUMENT_Code
        {
            get
            {
                // Both getters of this pair return exactly the values of the consent pair, so the
                // result of this getter cannot show which of the two kinds was meant.
                return WITHDRAWAL_DOCUMENT.Code;
            }
        }


        /// <summary>
        /// 57016-8
        /// 개인정보 철회동의서
        /// Privacy Policy Acknowledgement Document
        /// </summary>
        public string pWITHDRAWAL_DOCUMENT_Name
        {
            get
            {
                return WITHDRAWAL_DOCUMENT.Name;
            }
        }


        /// <summary>
        /// Emergency consult note. Its DocumentType counterpart ends .1.7.
        /// </summary>
        public class EMERGENCY_CONSULT_NOTE
        {
            public const string Code = "51846-4";
            public const string Name = "Emergency department Consult note";
        }


        /// <summary>
        /// 51846-4
        /// Emergency department Consult note : 응급환자진료의뢰서
        /// </summary>
        public string pEMERGENCY_CONSULT_NOTE_Code
        {
            get
            {
                return EMERGENCY_CONSULT_NOTE.Code;
            }
        }


        /// <summary>
        /// 51846-4
        /// Emergency department Consult note : 응급환자진료의뢰서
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
    }
}
