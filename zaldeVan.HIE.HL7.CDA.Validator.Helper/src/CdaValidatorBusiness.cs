/*
 * Checks one parsed CDA clinical document against field-level format rules. It collects every
 * violation as an error message rather than stopping at the first one. Validation reads the
 * document type identifier, picks a per-type routine, and that routine calls a fixed sequence of
 * field checks. Every check reads the same shared CDAObject and appends to one shared result
 * through AddErrorMessage, so messages come out in the order the checks run. Some referral and
 * transfer checks also depend on flags in the request model given to the constructor.
 */
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using zaldeVan.GLOBAL.Model.CDA.CUS;

namespace zaldeVan.HIE.HL7.CDA.Validator.Helper
{
    /// <summary>
    /// One instance holds one document, one request model and one growing result. None of them is
    /// reset, so calling Validation a second time on the same instance appends a second set of
    /// messages to the first.
    /// </summary>
    public class CdaValidatorBusiness
    {
        #region################# Detail check value
        /// <summary>
        /// An institution id is accepted at two lengths. An 8-character id must be all digits, a
        /// 13-character id must pass IsInstitutionsFormat, and any other length gets a length
        /// message. The same rule is applied to the custodian id and to every information recipient
        /// id.
        /// </summary>
        private const int INSTITUTION_LENGTH = 8;
        /// <summary>
        /// Second accepted institution id length. Ids of this length are tested with
        /// IsInstitutionsFormat instead of the digits-only rule.
        /// </summary>
        private const int INSTITUTION_LENGTH_2 = 13;
        /// <summary>
        /// Required department code length. It is shared by the author department code, every
        /// information recipient department code and every withdrawal department code.
        /// </summary>
        private const int AUTHOR_DEPARTMENTCODE_LENGTH = 4;
        private const int SSN_LENGTH = 13;
        /// <summary>
        /// A request number must be exactly this many characters and all digits. The two rules are
        /// tested separately, so one bad value can produce two messages.
        /// </summary>
        private const int REQUESTNUMBER_LENGTH = 19;
        private const int ATC_CODE_LENGTH = 7;
        /// <summary>
        /// Medication codes are accepted at this length or at KD_CODE_LENGTH2, and
        /// CheckMedicationCode passes both to SameLength. CheckDischargeMedications writes the
        /// literals 9 and 13 instead, so changing these constants does not change the discharge
        /// rule.
        /// </summary>
        private const int KD_CODE_LENGTH1 = 9;
        private const int KD_CODE_LENGTH2 = 13;
        #endregion

        #region################# Message
        #region################# Laboratory Tests - Test Name
        /// <summary>
        /// Extension values that classify laboratory test entries. Matching is exact and
        /// case-sensitive, because a string switch and string.Equals both compare ordinally. An
        /// extension of "specimen" in lower case matches none of these.
        /// </summary>
        private const string SPECIMEN = "Specimen";
        private const string PATHOLOGY = "Pathology";
        private const string RADIOLOGY = "Radiology";
        private const string FUNCTIONAL = "Functional";
        /// <summary>
        /// Entries with this extension are never reported by the test name check, whether or not
        /// the name is present.
        /// </summary>
        private const string NONE = "None";
        #endregion
        #region################# Document Type
        /// <summary>
        /// Document type identifiers, matched exactly against DocumentInformation.DocumentType in
        /// Validation. A non-empty type not listed here produces the DOCUMENT_TYPE message.
        /// </summary>
        private const string REFERRALNOTE = "1.2.410.100110.40.2.1.1";
        private const string CONSULTNOTE = "1.2.410.100110.40.2.1.2";
        private const string TRANSFERSUMMARY = "1.2.410.100110.40.2.1.3";
        private const string EPISODENOTE = "1.2.410.100110.40.2.1.4";
        private const string IMAGINGREPORT = "1.2.410.100110.40.2.1.5";
        private const string EMERGENCY_TRANSFER_NOTE = "1.2.410.100110.40.2.1.6";
        /// <summary>
        /// Consent and withdrawal identifiers sit one level deeper than the clinical note
        /// identifiers. Withdrawal is further split by the policy type of its withdrawal section.
        /// </summary>
        private const string CONSENT = "1.2.410.100110.40.2.2.1.1";
        private const string WITHDRAWAL = "1.2.410.100110.40.2.2.1.2";
        #endregion
        #endregion

        /// <summary>
        /// cda object
        /// </summary>
        private CDAObject cdaObject;
        /// <summary>
        /// result of result
        /// </summary>
        private ValidatedCDAResultDTO responseModel;
        /// <summary>
        /// cda request model
        /// </summary>
        private CdaValidatorRequestModel requestModel;

        /// <summary>
        /// constructor cdavalidator
        /// </summary>
        /// <param name="cdaObject"></param>
        /// <param name="requestModel"></param>
        public CdaValidatorBusiness(CDAObject cdaObject, CdaValidatorRequestModel requestModel)
        {
            // The document may be null. Validation then returns the empty result without running
            // any check.
            this.cdaObject = cdaObject;
            responseModel = new ValidatedCDAResultDTO();
            // ErrorMessages starts null and is created on the first AddErrorMessage call. A
            // document with no findings therefore comes back with a null list, not an empty one,
            // and callers must treat null as success.
            responseModel.ErrorMessages = null;
            // Only the referral note and consult note routines read the request model. There it
            // must be non-null, because its members are read without a test.
            this.requestModel = requestModel;
        }

        /// <summary>
        /// cda validation
        /// </summary>
        /// <returns></returns>
        public ValidatedCDAResultDTO Validation()
        {
            //cda xml not exist
            if (this.cdaObject == null)
            {
                // With no document there is nothing to check, so the result looks the same as a
                // fully valid document: a null error list.
                return this.responseModel;
            }

            // A missing document information block, or an empty type, runs no checks and returns a
            // null error list. Only an unrecognized non-empty type is reported.
            if (this.cdaObject.DocumentInformation != null
                && !string.IsNullOrEmpty(this.cdaObject.DocumentInformation.DocumentType))
            {
                // The identifier is compared exactly. For example, a value with a trailing space
                // falls through to the default branch and yields DOCUMENT_TYPE.
                switch (this.cdaObject.DocumentInformation.DocumentType)
                {
                    case REFERRALNOTE:
                        // Referral notes run the broadest common set, including the plan of
                        // treatment date. When the insurer condition holds, they also check the
                        // referral transfer information codes.
                        this.CheckReferralnote();
                        break;
                    case CONSULTNOTE:
                        // The consult note identifier runs CheckConsultnotAndTransferSummary. Its
                        // conditional tail checks the transfer codes, not the referral codes.
                        this.CheckConsultnotAndTransferSummary();
                        break;
                    case TRANSFERSUMMARY:
                        // The transfer summary identifier runs Consultnote. It has the same common
                        // checks as the consult routine but no section that depends on the request
                        // model, so the request flags have no effect for this type.
                        this.Consultnote();
                        break;
                    case EPISODENOTE:
                        // Episode notes skip the information recipient checks and the request
                        // number. They add immunization, vital sign and infection dates.
                        this.CheckEpisodeNote();
                        break;
                    case IMAGINGREPORT:
                        // Imaging reports check only the author, custodian, patient, image reading
                        // dates and title.
                        this.CheckImagingReport();
                        break;
                    case CONSENT:
                        // Consent documents use the author check that stays silent when the author
                        // block is absent.
                        this.CheckConsentCDA();
                        break;
                    case WITHDRAWAL:
                        // A withdrawal document without its withdrawal section gets no checks and
                        // no message.
                        if (this.cdaObject.Withdrawal != null)
                        {
                            // A full withdrawal checks the withdrawal date but not department
                            // codes.
                            if (this.cdaObject.Withdrawal.PolicyType == PrivacyPolicyType.AllowNone)
                            {
                                this.CheckWithdrawalCDA();
                            }
                            else if (this.cdaObject.Withdrawal.PolicyType == PrivacyPolicyType.PartialAllow)
                            {
                                // A partial withdrawal also checks each listed department code.
                                // Any other policy value runs no checks and adds no message.
                                this.CheckPatialWithdrawalCDA();
                            }
                        }
                        break;
                    case EMERGENCY_TRANSFER_NOTE:
                        // Emergency transfer notes run the common clinical note checks plus the
                        // emergency-specific section.
                        this.CheckEmergencyTransferNote();
                        break;
                    default:
                        // No input value and no index are passed, so the message has a null
                        // InputValue and a null ArrayIndex.
                        this.AddErrorMessage(CdaValidatorResource.DOCUMENT_TYPE);
                        break;
                }
            }

            // Every call returns the same result object. Its list holds all messages this instance
            // has added so far.
            return this.responseModel;
        }

        /// <summary>
        /// add error message
        /// </summary>
        /// <param name="example"></param>
        /// <param name="inputValue"></param>
        /// <param name="index"></param>
        private void AddErrorMessage(ErrorMessages example, string inputValue = null, int index = -1)
        {
            // The list is created only here, which keeps ErrorMessages null until the first
            // finding.
            if (this.responseModel.ErrorMessages == null)
            {
                this.responseModel.ErrorMessages = new List<ErrorMessages>();
            }

            // The four template fields are copied into a new instance instead of setting
            // InputValue on the template. The templates are class-level members of
            // CdaValidatorResource and are reused by every message of that kind, so writing to
            // them would carry values across messages.
            ErrorMessages em = new ErrorMessages(example.CdaPath, example.CdaObjectPath, example.SampleValue, example.ErrorMessage);
            // InputValue records the offending value. It may be null or empty when the message
            // reports a missing field.
            em.InputValue = inputValue;

            // -1 is the default and means "not a list element". List checks pass 1-based
            // positions, so 0 is never sent. Example: the third medication with a bad code gets
            // ArrayIndex "3".
            if (index == -1)
            {
                em.ArrayIndex = null;
            }
            else
            {
                em.ArrayIndex = index.ToString();
            }

            // Messages are appended in call order, so the order of checks inside each per-type
            // routine decides the order of the result.
            this.responseModel.ErrorMessages.Add(em);
        }

        /// <summary>
        /// author department code check
        /// </summary>
        public void CheckAuthorDepartmentCode()
        {
            // A missing author block is reported once, with AUTHOR_NULL and no input value.
            if (this.cdaObject.Author != null)
            {
                string departmentCode = this.cdaObject.Author.DepartmentCode;

                // A present author must carry a non-empty department code. A null or empty code is
                // reported in the else branch with its value.
                if (CdaValidatorUtility.IsNotNullOrEmpty(departmentCode))
                {
                    //number check
                    if (!CdaValidatorUtility.IsNumber(departmentCode))
                    {
                        // The digit check and the length check are independent. A code such as
                        // "12a" gets both the number message and the length message.
                        this.AddErrorMessage(CdaValidatorResource.AUTHOR_DEPARTMENTCODE_NUMBER, departmentCode);
                    }

                    //length check
                    if (!CdaValidatorUtility.SameLength(departmentCode, CdaValidatorBusiness.AUTHOR_DEPARTMENTCODE_LENGTH))
                    {
                        // The length must equal AUTHOR_DEPARTMENTCODE_LENGTH. "0123" passes both
                        // checks, while "123" fails only the length check.
                        this.AddErrorMessage(CdaValidatorResource.AUTHOR_DEPARTMENTCODE_LENGTH, departmentCode);
                    }
                }
                else
                {
                    // Null and empty codes share this message, and InputValue shows which of the
                    // two it was.
                    this.AddErrorMessage(CdaValidatorResource.AUTHOR_DEPARTMENTCODE_NULL, departmentCode);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.AUTHOR_NULL);
            }
        }

        /// <summary>
        /// consent author check
        /// </summary>
        public void CheckConsentAuthorDepartmentCode()
        {
            // Differs from CheckAuthorDepartmentCode only in that a missing author block adds
            // nothing. Consent and both withdrawal routines use this version.
            if (this.cdaObject.Author != null)
            {
                string departmentCode = this.cdaObject.Author.DepartmentCode;

                if (CdaValidatorUtility.IsNotNullOrEmpty(departmentCode))
                {
                    //number check
                    if (!CdaValidatorUtility.IsNumber(departmentCode))
                    {
                        // The same digit rule as the general author check, reported with the same
                        // resource message.
                        this.AddErrorMessage(CdaValidatorResource.AUTHOR_DEPARTMENTCODE_NUMBER, departmentCode);
                    }

                    //length check
                    if (!CdaValidatorUtility.SameLength(departmentCode, CdaValidatorBusiness.AUTHOR_DEPARTMENTCODE_LENGTH))
                    {
                        this.AddErrorMessage(CdaValidatorResource.AUTHOR_DEPARTMENTCODE_LENGTH, departmentCode);
                    }
                }
                else
                {
                    // A present author with a null or empty code is still reported, even though a
                    // missing author is not.
                    this.AddErrorMessage(CdaValidatorResource.AUTHOR_DEPARTMENTCODE_NULL, departmentCode);
                }
            }
        }
     
        /// <summary>
        /// Withdrawal Department Codes check
        /// </summary>
        public void CheckWithdrawalDepartmentCode()
        {
            // The partial withdrawal list is optional. A missing section, a null array or an empty
            // array all produce no message.
            if (this.cdaObject.Withdrawal != null && this.cdaObject.Withdrawal.WithdrawalDepartmentCodes != null 
                && this.cdaObject.Withdrawal.WithdrawalDepartmentCodes.Length > 0)
            {
                // idx is incremented before use, so the first code is reported as position 1 and
                // the n-th as n.
                int idx = 0;
                foreach (var code in this.cdaObject.Withdrawal.WithdrawalDepartmentCodes)
                {
                    idx += 1;
                    //number check
                    if (!CdaValidatorUtility.IsNumber(code))
                    {
                        // Entries are not tested for emptiness first. Every element, including a
                        // null or empty one, goes straight to IsNumber and SameLength, and is
                        // reported according to what those return.
                        this.AddErrorMessage(CdaValidatorResource.WITHDRAWAL_DEPARTMENT_CODE_NUMBER, code, idx);
                    }
                    //length check
                    if (!CdaValidatorUtility.SameLength(code, CdaValidatorBusiness.AUTHOR_DEPARTMENTCODE_LENGTH))
                    {
                        // Withdrawal department codes follow the same four-character rule as the
                        // author code.
                        this.AddErrorMessage(CdaValidatorResource.WITHDRAWAL_DEPARTMENT_CODE_LENGTH, code, idx);
                    }
                }
            }
        }

        /// <summary>
        /// information recipient department code check
        /// </summary>
        public void CheckInformationRecipientDepartmentCode()
        {
            // A null recipient list is an error. An empty list passes silently, because the loop
            // simply does not run.
            if (this.cdaObject.InformationRecipient != null)
            {
                int idx = 0;
                foreach (var code in this.cdaObject.InformationRecipient)
                {
                    idx += 1;

                    // A null recipient entry is treated like a missing department code. A missing
                    // code is skipped rather than reported, so this check only validates codes
                    // that are present.
                    string departmentCode = code != null ? code.DepartmentCode : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(departmentCode))
                    {
                        //only number check
                        if (!CdaValidatorUtility.IsNumber(departmentCode))
                        {
                            // Digit and length failures are reported separately, each with the
                            // recipient's 1-based position.
                            this.AddErrorMessage(CdaValidatorResource.INFORMATION_RECIPIENTDEPARTMENT_CODE_NUMBER, departmentCode, idx);
                        }
                        //length check
                        if (!CdaValidatorUtility.SameLength(departmentCode, CdaValidatorBusiness.AUTHOR_DEPARTMENTCODE_LENGTH))
                        {
                            // A recipient code can produce both messages with the same index;
                            // InputValue carries the same code in both.
                            this.AddErrorMessage(CdaValidatorResource.INFORMATION_RECIPIENTDEPARTMENT_CODE_LENGTH, departmentCode, idx);
                        }
                    }
                }
            }
            else
            {
                // This is the only message this check adds without a position.
                this.AddErrorMessage(CdaValidatorResource.INFORMATION_RECIPIENTDEPARTMENT_NULL);
            }
        }

        /// <summary>
        /// medication major component code check
        /// </summary>
        public void CheckmedicationMajorComponentCode()
        {
            // Major component codes are optional per medication. A null list or a null or empty
            // code adds nothing.
            if (this.cdaObject.Medications != null)
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    // A null medication entry still advances idx. This keeps positions equal to
                    // list index plus one across all medication checks.
                    string majorComponentCode = med != null ? med.MajorComponentCode : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(majorComponentCode))
                    {
                        //m12
                        if (!CdaValidatorUtility.ATCLength(majorComponentCode))
                        {
                            // ATCLength and CheckATCCode are called independently, so one code can
                            // produce both a length message and a value message.
                            this.AddErrorMessage(CdaValidatorResource.MEDICATION_MAJORCOMPONENTCODE_LENGTH, majorComponentCode, idx);
                        }

                        //m12
                        if (!CdaValidatorUtility.CheckATCCode(majorComponentCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.MEDICATION_MAJORCOMPONENTCODE_VALUE, majorComponentCode, idx);
                        }
                    }
                }
            }
        }

        #region#################################### referral check text
        /// <summary>
        /// medical institution check
        /// </summary>
        private void CheckMedicalinstitution()
        {
            // A missing custodian block is reported with CUSTODIAN_NULL and no input value.
            if (this.cdaObject.Custodian != null)
            {
                string institutionId = this.cdaObject.Custodian.Id;

                if (CdaValidatorUtility.IsNotNullOrEmpty(institutionId))
                {
                    // The length selects the rule. An 8-character id such as "12345678" passes the
                    // digit rule, a 13-character id goes to IsInstitutionsFormat, and a
                    // 7-character id gets only the length message.
                    if (institutionId.Length == CdaValidatorBusiness.INSTITUTION_LENGTH
                        || institutionId.Length == CdaValidatorBusiness.INSTITUTION_LENGTH_2)
                    {
                        // Only the two accepted lengths reach this switch. Exactly one case always
                        // matches, so at most one message is added per id.
                        switch (institutionId.Length)
                        {
                            case CdaValidatorBusiness.INSTITUTION_LENGTH:
                                if (!CdaValidatorUtility.IsNumber(institutionId))
                                {
                                    //m15
                                    this.AddErrorMessage(CdaValidatorResource.MEDICAL_INSTITUTION_NUMBER, institutionId);
                                }
                                break;
                            case CdaValidatorBusiness.INSTITUTION_LENGTH_2:
                                if (!CdaValidatorUtility.IsInstitutionsFormat(institutionId))
                                {
                                    //m15
                                    this.AddErrorMessage(CdaValidatorResource.MEDICAL_INSTITUTION_FORMAT, institutionId);
                                }
                                break;
                        }
                    }
                    else
                    {
                        //m15
                        this.AddErrorMessage(CdaValidatorResource.MEDICAL_INSTITUTION_LENGTH, institutionId);
                    }
                }
                else
                {
                    //m15
                    this.AddErrorMessage(CdaValidatorResource.MEDICAL_INSTITUTION_NULL, institutionId);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.CUSTODIAN_NULL);
            }
        }

        /// <summary>
        /// medical institution check
        /// </summary>
        private void CheckInformationRecipient()
        {
            // Applies the CheckMedicalinstitution rules to every recipient id, with its 1-based
            // position. Unlike the department code check over the same list, a missing id here is
            // an error rather than skipped.
            if (this.cdaObject.InformationRecipient != null)
            {
                int idx = 0;
                foreach (var id in this.cdaObject.InformationRecipient)
                {
                    idx += 1;
                    // A null recipient entry gives a null id and is reported as missing with its
                    // position.
                    string institutionId = id != null ? id.Id : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(institutionId))
                    {
                        //m2
                        if (institutionId.Length == CdaValidatorBusiness.INSTITUTION_LENGTH
                            || institutionId.Length == CdaValidatorBusiness.INSTITUTION_LENGTH_2)
                        {
                            switch (institutionId.Length)
                            {
                                case CdaValidatorBusiness.INSTITUTION_LENGTH:
                                    // The digits-only rule applies to 8-character recipient ids,
                                    // the same as for the custodian.
                                    if (!CdaValidatorUtility.IsNumber(institutionId))
                                    {
                                        //m9
                                        this.AddErrorMessage(CdaValidatorResource.INFORMATIONRECIPIENT_ID_NUMBER, institutionId, idx);
                                    }
                                    break;
                                case CdaValidatorBusiness.INSTITUTION_LENGTH_2:
                                    // 13-character recipient ids go to IsInstitutionsFormat, the
                                    // same as for the custodian.
                                    if (!CdaValidatorUtility.IsInstitutionsFormat(institutionId))
                                    {
                                        //m9
                                        this.AddErrorMessage(CdaValidatorResource.INFORMATIONRECIPIENT_ID_FORMAT, institutionId, idx);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            //m9
                            this.AddErrorMessage(CdaValidatorResource.INFORMATIONRECIPIENT_ID_LENGTH, institutionId, idx);
                        }
                    }
                    else
                    {
                        //m9
                        this.AddErrorMessage(CdaValidatorResource.INFORMATIONRECIPIENT_ID_NULL, institutionId, idx);
                    }
                }
            }
            else
            {
                // The header and institution sections of the same routines both run over this
                // list. A null list therefore yields this message and
                // INFORMATION_RECIPIENTDEPARTMENT_NULL, one from each check.
                this.AddErrorMessage(CdaValidatorResource.INFORMATIONRECIPIENT_NULL);
            }
        }

        /// <summary>
        /// patient id check
        /// </summary>
        private void CheckPatientId()
        {
            // A missing patient block is reported here. CheckPatientDateOfBirth runs later in the
            // same routines and also adds PATIENT_NULL, so a missing patient yields that message
            // twice.
            if (this.cdaObject.Patient != null)
            {
                string patientid = this.cdaObject.Patient.LocalId;

                // Unlike the other checks in this class, the message below is added when the
                // helper returns true. A true result from IsPatientId is what rejects the local
                // id.
                if (CdaValidatorUtility.IsNotNullOrEmpty(patientid))
                {
                    //only ssn check
                    if (CdaValidatorUtility.IsPatientId(patientid))
                    {
                        //m16
                        this.AddErrorMessage(CdaValidatorResource.PATIENT_ID_SSN, patientid);
                    }
                }
                else
                {
                    //m16
                    this.AddErrorMessage(CdaValidatorResource.PATIENT_ID_NULL, patientid);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.PATIENT_NULL);
            }
        }

        /// <summary>
        /// problem name check
        /// </summary>
        private void CheckProblemName()
        {
            // A missing or empty problem list is accepted here. CheckProblemsDateOfBirth, which
            // runs later in the same routines, is the check that reports PROBLEMS_NULL.
            if (this.cdaObject.Problems != null && this.cdaObject.Problems.Any())
            {
                int idx = 0;
                foreach (var prob in this.cdaObject.Problems)
                {
                    idx += 1;
                    // Values are read through null-guarded ternaries, so a null problem entry
                    // flows into the missing-name branch with its position.
                    string problmeName = prob != null ? prob.ProblemName : null;
                    string problemCode = prob != null ? prob.ProblemCode : null;
                    string problmeName_KOR = prob != null ? prob.ProblemName_KOR : null; ;
                    
                    // Either name is enough to count as present. When only one is given, the other
                    // is still sent to SameValue as null or empty, and that helper decides whether
                    // it is reported.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(problmeName) || CdaValidatorUtility.IsNotNullOrEmpty(problmeName_KOR))
                    {
                        //problem name varchar2 (100)to
                        //ProblemCode varchar2(40)
                        if (!CdaValidatorUtility.SameValue(problmeName, problemCode))
                        {
                            // One entry can yield two PROBLEMNAME_PROBLEMCODE_SAME messages with
                            // the same index, one per name. InputValue tells them apart.
                            this.AddErrorMessage(CdaValidatorResource.PROBLEMNAME_PROBLEMCODE_SAME, problmeName, idx);
                        }

                        //ProblemName_KOR
                        //varchar2(100)to
                        //ProblemCode
                        //varchar2(40)
                        if (!CdaValidatorUtility.SameValue(problmeName_KOR, problemCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.PROBLEMNAME_PROBLEMCODE_SAME, problmeName_KOR, idx);
                        }
                    }
                    else
                    {
                        // When both names are missing, one message is added, carrying the English
                        // name's null or empty value.
                        this.AddErrorMessage(CdaValidatorResource.PROBLEMNAME_NULL, problmeName, idx);
                    }
                }
            }
        }

        private void CheckEmergencyProblemName()
        {
            // Emergency variant with the same two comparisons as CheckProblemName. An entry with
            // neither name is silently accepted.
            if (this.cdaObject.Problems != null && this.cdaObject.Problems.Any())
            {
                int idx = 0;
                foreach (var prob in this.cdaObject.Problems)
                {
                    idx += 1;
                    string problmeName = prob != null ? prob.ProblemName : null;
                    string problemCode = prob != null ? prob.ProblemCode : null;
                    string problmeName_KOR = prob != null ? prob.ProblemName_KOR : null; ;

                    if (CdaValidatorUtility.IsNotNullOrEmpty(problmeName) || CdaValidatorUtility.IsNotNullOrEmpty(problmeName_KOR))
                    {
                        //problem name varchar2 (100)to
                        //ProblemCode varchar2(40)
                        if (!CdaValidatorUtility.SameValue(problmeName, problemCode))
                        {
                            // The English name is compared with the code exactly as in the
                            // non-emergency check.
                            this.AddErrorMessage(CdaValidatorResource.PROBLEMNAME_PROBLEMCODE_SAME, problmeName, idx);
                        }

                        //ProblemName_KOR
                        //varchar2(100)to
                        //ProblemCode
                        //varchar2(40)
                        if (!CdaValidatorUtility.SameValue(problmeName_KOR, problemCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.PROBLEMNAME_PROBLEMCODE_SAME, problmeName_KOR, idx);
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// problem name kor check
        /// </summary>
        private void CheckProblemNameKor()
        {
        }

        /// <summary>
        /// medication dose quantity check
        /// </summary>
        private void CheckMedicationDoseQuantity()
        {
            // A dose quantity is required on each medication. A null or empty medication list adds
            // nothing.
            if (this.cdaObject.Medications != null && this.cdaObject.Medications.Any())
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    // A present value is judged only by IsNumber, so what counts as a number is
                    // decided by that helper.
                    string doseQuantity = med != null ? med.DoseQuantity : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(doseQuantity))
                    {
                        //digits
                        if (!CdaValidatorUtility.IsNumber(doseQuantity))
                        {
                            //m10
                            this.AddErrorMessage(CdaValidatorResource.MEDICATION_DOSEQUANTITY_NUMBER, doseQuantity, idx);
                        }
                    }
                    else
                    {
                        // A null medication entry also reaches this branch, reported with its
                        // position and a null input.
                        this.AddErrorMessage(CdaValidatorResource.MEDICATION_DOSEQUANTITY_NULL, doseQuantity, idx);
                    }
                }
            }
        }

        /// <summary>
        /// medicaication dose quantity unit check
        /// </summary>
        private void CheckMedicationDoseQuantityUnit()
        {
            if (this.cdaObject.Medications != null && this.cdaObject.Medications.Any())
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    // The unit is required. When present it goes to ValidateWithoutValue and is
                    // reported if that returns false.
                    string doseQuantityUnit = med != null ? med.DoseQuantityUnit : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(doseQuantityUnit))
                    {
                        //without non alphabet value
                        if (!CdaValidatorUtility.ValidateWithoutValue(doseQuantityUnit))
                        {
                            //m10
                            this.AddErrorMessage(CdaValidatorResource.MEDICATIONDOSEQUANTITYUNIT_WITHOUT_VALUE, doseQuantityUnit, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.MEDICATION_DOSEQUANTITYUNIT_NULL, doseQuantityUnit, idx);
                    }
                }
            }

        }

        /// <summary>
        /// medication name check
        /// </summary>
        private void CheckMedicationName()
        {
            // The medication name is required and is compared with the medication code through
            // SameValue. SameValue receives a null code when the code is missing.
            if (this.cdaObject.Medications != null && this.cdaObject.Medications.Any())
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    string medicationName = med != null ? med.MedicationName : null;
                    // The code is read here only for the comparison. Its own rules are applied in
                    // CheckMedicationCode.
                    string medicationCode = med != null ? med.MedicationCode : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(medicationName))
                    {
                        //m35.2
                        if (!CdaValidatorUtility.SameValue(medicationName, medicationCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.MEDICATIONNAME_MEDICATIONCODE_SAME, medicationName, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.MEDICATION_NAME_NULL, medicationName, idx);
                    }
                }
            }
        }

        /// <summary>
        /// medication code check
        /// </summary>
        private void CheckMedicationCode()
        {
            // The code must be present, all digits according to IsNumber, and one of the two KD
            // lengths. Example: "12345678A" has 9 characters, so it passes the length test but
            // fails the digit test; "1234567890" has 10 digits, so it fails only the length test.
            if (this.cdaObject.Medications != null && this.cdaObject.Medications.Any())
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    string medicationCode = med != null ? med.MedicationCode : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(medicationCode))
                    {
                        //only number check
                        if (!CdaValidatorUtility.IsNumber(medicationCode))
                        {
                            //m35.1
                            this.AddErrorMessage(CdaValidatorResource.MEDICATION_CODE_NUMBER, medicationCode, idx);
                        }

                        //length check - kd9 or kd13
                        if (!CdaValidatorUtility.SameLength(medicationCode, CdaValidatorBusiness.KD_CODE_LENGTH1, CdaValidatorBusiness.KD_CODE_LENGTH2))
                        {
                            //m35.1
                            this.AddErrorMessage(CdaValidatorResource.MEDICATION_CODE_LENGTH, medicationCode, idx);
                        }
                    }
                    else
                    {
                        // A missing code gets one message, and the digit and length rules are not
                        // tried.
                        this.AddErrorMessage(CdaValidatorResource.MEDICATION_CODE_NULL, medicationCode, idx);
                    }
                }
            }
        }

        /// <summary>
        /// laboratorytests entry name check
        /// </summary>
        private void CheckLaboratoryTestsEntryName()
        {
            // Entry name rules apply only to entries whose extension is Specimen. All other
            // entries are skipped.
            if (this.cdaObject.LaboratoryTests != null && this.cdaObject.LaboratoryTests.Any())
            {
                int idx = 0;
                foreach (var test in this.cdaObject.LaboratoryTests)
                {
                    string entryName = test != null ? test.EntryName : null;
                    string entryCode = test != null ? test.EntryCode : null;
                    string extension = test != null ? test.Extension : null;   //extension

                    // idx counts only specimen entries, so positions are counted among specimens,
                    // not in the whole list. Example: for extensions Pathology, Specimen,
                    // Specimen, the third list entry is reported as index 2.
                    if (extension != null && extension.Equals(CdaValidatorBusiness.SPECIMEN))
                    {
                        idx += 1;
                        if (CdaValidatorUtility.IsNotNullOrEmpty(entryName))
                        {
                            // A present entry name is compared with the entry code through
                            // SameValue. A null code is passed as is.
                            if (!CdaValidatorUtility.SameValue(entryName, entryCode))
                            {
                                //m26.1
                                this.AddErrorMessage(CdaValidatorResource.ENTRYNAME_ENTRYCODE_SAME, entryName, idx);
                            }
                        }
                        else
                        {
                            //m26.1
                            this.AddErrorMessage(CdaValidatorResource.ENTRYNAME_NULL, entryName, idx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// laboratorytests test name check
        /// </summary>
        private void CheckLaboratoryTestsTestName()
        {
            // Each extension has its own counter, so a reported position counts only entries of
            // the same kind.
            if (this.cdaObject.LaboratoryTests != null && this.cdaObject.LaboratoryTests.Any())
            {
                int idx_specimen = 0;
                int idx_pathology = 0;
                int idx_radiology = 0;
                int idx_functional = 0;
                foreach (var test1 in this.cdaObject.LaboratoryTests)
                {
                    string testName = test1 != null ? test1.TestName : null;
                    string testCode = test1 != null ? test1.TestCode : null;
                    string entryName = test1 != null ? test1.EntryName : null;
                    string entryCode = test1 != null ? test1.EntryCode : null;
                    string extension = test1 != null ? test1.Extension : null;
                    // With a name present, specimen and None entries are accepted without a
                    // comparison and without advancing any counter. Pathology, radiology and
                    // functional entries compare the test name with the test code through
                    // SameValue.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(testName))
                    {
                        // A null extension or an extension outside the listed constants matches no
                        // case, and the entry is ignored.
                        switch (extension)
                        {
                            case SPECIMEN:
                                break;
                            case NONE:
                                break;
                            case PATHOLOGY:

                                // The pathology counter is advanced in both branches, so it counts
                                // every pathology entry in list order.
                                idx_pathology += 1;
                                //m26.2
                                if (!CdaValidatorUtility.SameValue(testName, testCode))
                                {
                                    this.AddErrorMessage(CdaValidatorResource.PATHOLOGY_TESTNAME_TESTCODE_SAME, testName, idx_pathology);
                                }
                                break;
                            case RADIOLOGY:

                                idx_radiology += 1;
                                //m26.3
                                if (!CdaValidatorUtility.SameValue(testName, testCode))
                                {
                                    this.AddErrorMessage(CdaValidatorResource.RADIOLOGY_TESTNAME_TESTCODE_SAME, testName, idx_radiology);
                                }
                                break;
                            case FUNCTIONAL:

                                idx_functional += 1;
                                //m26.4
                                if (!CdaValidatorUtility.SameValue(testName, testCode))
                                {
                                    this.AddErrorMessage(CdaValidatorResource.FUNCTIONAL_TESTNAME_TESTCODE_SAME, testName, idx_functional);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // A missing test name is an error only for the four named kinds. None
                        // entries and entries with a null or other extension are not reported.
                        switch (extension)
                        {
                            case SPECIMEN:
                                // idx_specimen advances only in this branch, so it counts specimen
                                // entries that lack a name. Example: the second nameless specimen
                                // is reported as 2 even if named specimens came before it.
                                idx_specimen += 1;
                                this.AddErrorMessage(CdaValidatorResource.SPECIMEN_TESTNAME_NULL, testName, idx_specimen);
                                break;
                            case PATHOLOGY:
                                idx_pathology += 1;
                                this.AddErrorMessage(CdaValidatorResource.PATHOLOGY_TESTNAME_NULL, testName, idx_pathology);
                                break;
                            case RADIOLOGY:
                                idx_radiology += 1;
                                this.AddErrorMessage(CdaValidatorResource.RADIOLOGY_TESTNAME_NULL, testName, idx_radiology);
                                break;
                            case FUNCTIONAL:
                                idx_functional += 1;
                                this.AddErrorMessage(CdaValidatorResource.FUNCTIONAL_TESTNAME_NULL, testName, idx_functional);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// allergies allergy check
        /// </summary>
        private void CheckAllergiesAllergy()
        {
            // Allergy text is optional. When present it must pass ValidateWithoutValue.
            if (this.cdaObject.Allergies != null && this.cdaObject.Allergies.Any())
            {
                int idx = 0;
                foreach (var all in this.cdaObject.Allergies)
                {
                    idx += 1;
                    string allergy = all != null ? all.Allergy : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(allergy))
                    {
                        //without non alpha-numeric 
                        if (!CdaValidatorUtility.ValidateWithoutValue(allergy))
                        {
                            //m13
                            this.AddErrorMessage(CdaValidatorResource.ALLERGY_WITHOUTVALUE, allergy, idx);
                        }
                    }
                }
            }
        }

        #region#################### check date value
        /// <summary>
        /// request number check
        /// </summary>
        private void CheckRequestNumber()
        {
            // DocumentInformation is read without a null test. The routines that call this run
            // only after Validation has found DocumentInformation non-null.
            string requestNumber = this.cdaObject.DocumentInformation.RequestNumber;
            // A present request number faces the digit and 19-character rules separately. Example:
            // an 18-digit value fails only the length check.
            if (CdaValidatorUtility.IsNotNullOrEmpty(requestNumber))
            {
                //only number
                if (!CdaValidatorUtility.IsNumber(requestNumber))
                {
                    //m4
                    this.AddErrorMessage(CdaValidatorResource.REQUESTNUMBER_NUMBER, requestNumber);
                }

                //length
                if (!CdaValidatorUtility.SameLength(requestNumber, CdaValidatorBusiness.REQUESTNUMBER_LENGTH))
                {
                    //m4
                    this.AddErrorMessage(CdaValidatorResource.REQUESTNUMBER_LENGTH, requestNumber);
                }
            }
            else
            {
                //m4
                this.AddErrorMessage(CdaValidatorResource.REQUESTNUMBER_NULL, requestNumber);
            }
        }

        /// <summary>
        /// document title check
        /// </summary>
        private void CheckTitle()
        {
            // A missing block or an empty title is accepted. Only a present title that SameTitle
            // rejects is reported.
            if (this.cdaObject.DocumentInformation != null)
            {
                string title = this.cdaObject.DocumentInformation.Title;
                if (CdaValidatorUtility.IsNotNullOrEmpty(title))
                {
                    if (!CdaValidatorUtility.SameTitle(title))
                    {
                        this.AddErrorMessage(CdaValidatorResource.TITLE_NAME, title);
                    }
                }
            }
        }

        /// <summary>
        /// patient top date of birth check
        /// </summary>
        private void CheckPatientDateOfBirth()
        {
            // The date of birth is required. It is checked with true as the second ValidateDate
            // argument, as are consent, withdrawal, problem, procedure, allergy, immunization,
            // vital sign, infection and reading dates. Medication, laboratory, plan, perform and
            // beginning dates pass false.
            if (this.cdaObject.Patient != null)
            {
                string dateOfBirth = this.cdaObject.Patient.DateOfBirth;
                if (CdaValidatorUtility.IsNotNullOrEmpty(dateOfBirth))
                {
                    //m17
                    if (!CdaValidatorUtility.ValidateDate(dateOfBirth, true))
                    {
                        this.AddErrorMessage(CdaValidatorResource.PATIENT_DATE_FORMAT, dateOfBirth);
                    }
                }
                else
                {
                    //m17
                    this.AddErrorMessage(CdaValidatorResource.PATIENT_DATE_NULL, dateOfBirth);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.PATIENT_NULL);
            }
        }

        /// <summary>
        /// consent time check
        /// </summary>
        private void CheckConsentTime()
        {
            // A missing consent section is reported with CONSENT_NULL. A present section with an
            // empty consent time gets its own message.
            if (this.cdaObject.Consent != null)
            {
                string consentTime = this.cdaObject.Consent.ConsentTime;
                if (CdaValidatorUtility.IsNotNullOrEmpty(consentTime))
                {
                    //m9
                    if (!CdaValidatorUtility.ValidateDate(consentTime, true))
                    {
                        this.AddErrorMessage(CdaValidatorResource.CONSENT_DATE_FORMAT, consentTime);
                    }
                }
                else
                {
                    //m9
                    this.AddErrorMessage(CdaValidatorResource.CONSENT_DATE_NULL, consentTime);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.CONSENT_NULL);
            }
        }

        #region#################consent - withdrawal
        /// <summary>
        /// withdrawal date check
        /// </summary>
        private void CheckWithdrawalDate()
        {
            // Both full and partial withdrawal require this date. Validation calls those routines
            // only when Withdrawal is non-null, so WITHDRAWAL_NULL is not reached through them.
            if (this.cdaObject.Withdrawal != null)
            {
                string withdrawalDate = this.cdaObject.Withdrawal.WithdrawalDate;
                if (CdaValidatorUtility.IsNotNullOrEmpty(withdrawalDate))
                {
                    //m11
                    if (!CdaValidatorUtility.ValidateDate(withdrawalDate, true))
                    {
                        this.AddErrorMessage(CdaValidatorResource.WITHDRAWAL_DATE_FORMAT, withdrawalDate);
                    }
                }
                else
                {
                    //m11
                    this.AddErrorMessage(CdaValidatorResource.WITHDRAWAL_DATE_NULL, withdrawalDate);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.WITHDRAWAL_NULL);
            }
        }
        #endregion
        /// <summary>
        /// problems date of birth check
        /// </summary>
        private void CheckProblemsDateOfBirth()
        {
            // The problem list is required here. A null or empty list adds PROBLEMS_NULL, and each
            // present entry needs a valid start date.
            int idx = 0;
            if (this.cdaObject.Problems != null && this.cdaObject.Problems.Any())
            {
                foreach (var prob in this.cdaObject.Problems)
                {
                    idx += 1;
                    string startDate = prob != null ? prob.StartDate : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(startDate))
                    {
                        //m26.4
                        if (!CdaValidatorUtility.ValidateDate(startDate, true))
                        {
                            this.AddErrorMessage(CdaValidatorResource.PROBLEMS_STARTDATE_FORMAT, startDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.PROBLEMS_STARTDATE_NULL, startDate, idx);
                    }
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.PROBLEMS_NULL);
            }
        }

        /// <summary>
        /// Emergency variant with the same per-entry date rules. A missing or empty problem list
        /// adds nothing.
        /// </summary>
        private void CheckEmergencyProblemsDateOfBirth()
        {
            int idx = 0;
            if (this.cdaObject.Problems != null && this.cdaObject.Problems.Any())
            {
                foreach (var prob in this.cdaObject.Problems)
                {
                    idx += 1;
                    string startDate = prob != null ? prob.StartDate : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(startDate))
                    {
                        //m26.4
                        if (!CdaValidatorUtility.ValidateDate(startDate, true))
                        {
                            this.AddErrorMessage(CdaValidatorResource.PROBLEMS_STARTDATE_FORMAT, startDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.PROBLEMS_STARTDATE_NULL, startDate, idx);
                    }
                }
            }
        }

        /// <summary>
        /// medications date of birth check
        /// </summary>
        private void CheckMedicationsDateOfBirth()
        {
            // Each medication needs a start date, checked with false as the second ValidateDate
            // argument.
            if (this.cdaObject.Medications != null && this.cdaObject.Medications.Any())
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    string startDate = med != null ? med.StartDate : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(startDate))
                    {
                        //m26.4
                        if (!CdaValidatorUtility.ValidateDate(startDate, false))
                        {
                            this.AddErrorMessage(CdaValidatorResource.MEDICATIONS_STARTDATE_FORMAT, startDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.MEDICATIONS_STARTDATE_NULL, startDate, idx);
                    }
                }
            }
        }

        /// <summary>
        /// laboratorytests date check
        /// </summary>
        private void CheckLaboratoryTestsDateOfBirth()
        {
            // Each laboratory entry needs a date, checked with false as the second ValidateDate
            // argument.
            if (this.cdaObject.LaboratoryTests != null && this.cdaObject.LaboratoryTests.Any())
            {
                int idx = 0;
                foreach (var test in this.cdaObject.LaboratoryTests)
                {
                    idx += 1;
                    string date = test != null ? test.Date : null;
                    string entryName = test != null ? test.EntryName : null;
                    // Entries whose entry name is exactly "Manual Method" are exempt from the date
                    // rule. They still advance idx, so positions stay aligned with the full list.
                    if (entryName == null || !entryName.Equals("Manual Method"))
                    {
                        if (CdaValidatorUtility.IsNotNullOrEmpty(date))
                        {
                            //m28.1
                            if (!CdaValidatorUtility.ValidateDate(date, false))
                            {
                                this.AddErrorMessage(CdaValidatorResource.LABORATORYTESTS_DATE_FORMAT, date, idx);
                            }
                        }
                        else
                        {
                            this.AddErrorMessage(CdaValidatorResource.LABORATORYTESTS_DATE_NULL, date, idx);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// procedures check date
        /// </summary>
        private void CheckProceduresDateOfBirth()
        {
            // Each procedure needs a date, checked with true as the second ValidateDate argument.
            if (this.cdaObject.Procedures != null && this.cdaObject.Procedures.Any())
            {
                int idx = 0;
                foreach (var proc in this.cdaObject.Procedures)
                {
                    idx += 1;
                    string date = proc != null ? proc.Date : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(date))
                    {
                        //m29.1
                        if (!CdaValidatorUtility.ValidateDate(date, true))
                        {
                            this.AddErrorMessage(CdaValidatorResource.PROCEDURES_DATE_FORMAT, date, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.PROCEDURES_DATE_NULL, date, idx);
                    }
                }
            }
        }

        /// <summary>
        /// alleries check date
        /// </summary>
        private void CheckAllergiesDateOfBirth()
        {
            // Each allergy needs a start date, although the allergy text itself is optional in
            // CheckAllergiesAllergy.
            if (this.cdaObject.Allergies != null && this.cdaObject.Allergies.Any())
            {
                int idx = 0;
                foreach (var all in this.cdaObject.Allergies)
                {
                    idx += 1;
                    string startDate = all != null ? all.StartDate : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(startDate))
                    {
                        //m13
                        if (!CdaValidatorUtility.ValidateDate(startDate, true))
                        {
                            this.AddErrorMessage(CdaValidatorResource.ALLERGIES_STARTDATE_FORMAT, startDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.ALLERGIES_STARTDATE_NULL, startDate, idx);
                    }
                }
            }
        }

        /// <summary>
        /// planoftreatment date check
        /// </summary>
        private void CheckPlanOfTreatmentPlannedDate()
        {
            // The planned date is optional. Only null is skipped, so an empty string is still
            // passed to ValidateDate and reported if it fails there.
            if (this.cdaObject.PlanOfTreatment != null)
            {
                string date = this.cdaObject.PlanOfTreatment.PlannedDate;
                if (date != null)
                {
                    //m12.2
                    if (!CdaValidatorUtility.ValidateDate(date, false))
                    {
                        this.AddErrorMessage(CdaValidatorResource.PLANOFTREATMENT_PLANNEDDATE_FORMAT, date);
                    }
                }
            }
        }

        /// <summary>
        /// immunizations date check
        /// </summary>
        private void CheckImmunizationsDate()
        {
            // Each immunization needs a date. A null or empty list adds nothing.
            if (this.cdaObject.Immunizations != null && this.cdaObject.Immunizations.Any())
            {
                int idx = 0;
                foreach (var imm in this.cdaObject.Immunizations)
                {
                    idx += 1;
                    string date = imm != null ? imm.Date : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(date))
                    {
                        //m13
                        if (!CdaValidatorUtility.ValidateDate(date, true))
                        {
                            this.AddErrorMessage(CdaValidatorResource.IMMUNIZATIONS_DATE_FORMAT, date, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.IMMUNIZATIONS_DATE_NULL, date, idx);
                    }
                }
            }
        }

        /// <summary>
        /// vitalsigns date check
        /// </summary>
        private void CheckVitalSignsDate()
        {
            // Vital sign dates are optional per entry. As with the plan date, only null is
            // skipped, so an empty string still goes to ValidateDate.
            if (this.cdaObject.VitalSigns != null && this.cdaObject.VitalSigns.Any())
            {
                int idx = 0;
                foreach (var vitalsigns in this.cdaObject.VitalSigns)
                {
                    idx += 1;
                    string date = vitalsigns != null ? vitalsigns.Date : null;

                    if (date != null)
                    {
                        //m12.1
                        if (!CdaValidatorUtility.ValidateDate(date, true))
                        {
                            this.AddErrorMessage(CdaValidatorResource.VITALSIGNS_DATE_FORMAT, date, idx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// infection date check
        /// </summary>
        private void CheckInfectionDate()
        {
            // Each of the three dates is optional and checked on its own. One infection entry can
            // yield up to three messages with the same index.
            if (this.cdaObject.Infections != null && this.cdaObject.Infections.Any())
            {
                int idx = 0;
                foreach (var infect in this.cdaObject.Infections)
                {
                    idx += 1;
                    string onsetDate = infect.OnsetDate;
                    string diagnosisDate = infect.DiagnosisDate;
                    string reortedDate = infect.ReportedDate;

                    if (onsetDate != null && !CdaValidatorUtility.ValidateDate(infect.OnsetDate, true))
                    {
                        //m34.3
                        this.AddErrorMessage(CdaValidatorResource.INFECTION_ONSETDATE_FORMAT, onsetDate, idx);
                    }

                    if (diagnosisDate != null && !CdaValidatorUtility.ValidateDate(infect.DiagnosisDate, true))
                    {
                        //m34.3
                        this.AddErrorMessage(CdaValidatorResource.INFECTION_DIAGNOSISDATE_FORMAT, diagnosisDate, idx);
                    }

                    if (reortedDate != null && !CdaValidatorUtility.ValidateDate(infect.ReportedDate, true))
                    {
                        //m34.4
                        this.AddErrorMessage(CdaValidatorResource.INFECTION_REPORTEDDATE_FORMAT, reortedDate, idx);
                    }
                }
            }
        }

        /// <summary>
        /// imageread date check
        /// </summary>
        private void CheckImageReadingDate()
        {
            // Both dates are required and reported independently. A missing section adds
            // IMAGEREADING_NULL once instead of the two date messages.
            if (this.cdaObject.ImageReading != null)
            {
                string performDate = this.cdaObject.ImageReading.PerformDate;
                string readingDate = this.cdaObject.ImageReading.ReadingDate;
                // The perform date uses false as the second ValidateDate argument, while the
                // reading date below uses true.
                if (CdaValidatorUtility.IsNotNullOrEmpty(performDate))
                {
                    //m16
                    if (!CdaValidatorUtility.ValidateDate(performDate, false))
                    {
                        this.AddErrorMessage(CdaValidatorResource.IMAGEREADING_PERFORMDATE_FORMAT, performDate);
                    }
                }
                else
                {
                    //m16
                    this.AddErrorMessage(CdaValidatorResource.IMAGEREADING_PERFORMDATE_NULL, performDate);
                }

                if (CdaValidatorUtility.IsNotNullOrEmpty(readingDate))
                {
                    //m37
                    if (!CdaValidatorUtility.ValidateDate(readingDate, true))
                    {
                        this.AddErrorMessage(CdaValidatorResource.IMAGEREADING_READINGDATE_FORMAT, readingDate);
                    }
                }
                else
                {
                    //m37
                    this.AddErrorMessage(CdaValidatorResource.IMAGEREADING_READINGDATE_NULL, readingDate);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.IMAGEREADING_NULL);
            }
        }

        /// <summary>
        /// referral check
        /// </summary>
        private void CheckReferral()
        {
            // The three code checks run only when the transfer information block exists. Otherwise
            // a single REFERRAL_TRANSFERINFORMATION_NULL message replaces them.
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                //transferInformation check
                this.CheckReferralInformationStatus();
                this.CheckReferralInformationReason();
                this.CheckReferralInformationNon();
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.REFERRAL_TRANSFERINFORMATION_NULL);
            }
        }

        /// <summary>
        /// referral current status check
        /// </summary>
        private void CheckReferralInformationStatus()
        {
            // Each sub-check repeats the null guard, so it can also be called on its own. The
            // status is passed to IsReferralCurrentStatus even when null or empty, so whether a
            // missing status is reported depends on that helper.
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                string referralCurrentStatus = this.cdaObject.ReferralTransferInformation.ReferralCurrentStatus;
                //embedded code check
                if (!CdaValidatorUtility.IsReferralCurrentStatus(referralCurrentStatus))
                {
                    this.AddErrorMessage(CdaValidatorResource.REFERRAL_STATUS_VALUE, referralCurrentStatus);
                }
            }
        }

        /// <summary>
        /// referral information reason check
        /// </summary>
        private void CheckReferralInformationReason()
        {
            // As with the status, the clinical reason goes to its helper without an emptiness
            // test.
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                string referralClinicalReason = this.cdaObject.ReferralTransferInformation.ReferralClinicalReason;
                //embedded code check
                if (!CdaValidatorUtility.IsReferralClinicalReason(referralClinicalReason))
                {
                    this.AddErrorMessage(CdaValidatorResource.REFERRAL_REASON_VALUE, referralClinicalReason);
                }
            }
        }

        /// <summary>
        /// referral possible period check
        /// </summary>
        private void CheckReferralInformationNon()
        {
            // The non-clinical reason is also judged only by its helper, and is reported with the
            // value it was given.
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                string nonClinicalReason = this.cdaObject.ReferralTransferInformation.NonClinicalReason;
                //embedded code check
                if (!CdaValidatorUtility.IsNonClinicalReason(nonClinicalReason))
                {
                    this.AddErrorMessage(CdaValidatorResource.REFERRAL_NON_VALUE, nonClinicalReason);
                }
            }
        }
        #endregion

        /// <summary>
        /// transfer check
        /// </summary>
        private void CheckTransfer()
        {
            //transfer Information
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                // Transfer type, clinical reason and non-clinical reason are read from the same
                // ReferralTransferInformation block as the referral codes, using its transfer
                // fields.
                this.CheckTransferType();
                this.CheckTransferClinicalReason();
                this.CheckTransferNonClinicalReason();
            }
            else
            {
                // A missing block is reported with TRANSFER_STATUS_VALUE_NULL and no input value.
                this.AddErrorMessage(CdaValidatorResource.TRANSFER_STATUS_VALUE_NULL);
            }
        }

        /// <summary>
        /// transfer type check
        /// </summary>
        private void CheckTransferType()
        {
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                // The transfer type, null or not, is judged only by IsTransferType.
                string transferType = this.cdaObject.ReferralTransferInformation.TransferType;
                //transfer type - embedded code check
                if (!CdaValidatorUtility.IsTransferType(transferType))
                {
                    //m4
                    this.AddErrorMessage(CdaValidatorResource.TRANSFER_STATUS_VALUE, transferType);
                }
            }
        }

        /// <summary>
        /// transfer clinicalreason check
        /// </summary>
        private void CheckTransferClinicalReason()
        {
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                // The transfer clinical reason, null or not, is judged only by
                // IsTransferClinicalReason.
                string transferClinicalReason = this.cdaObject.ReferralTransferInformation.TransferClinicalReason;
                //embedded code check
                //m4.2
                if (!CdaValidatorUtility.IsTransferClinicalReason(transferClinicalReason))
                {
                    this.AddErrorMessage(CdaValidatorResource.TRANSFER_REASON_VALUE, transferClinicalReason);
                }
            }
        }

        /// <summary>
        /// transfer non clinical Reason check
        /// </summary>
        private void CheckTransferNonClinicalReason()
        {
            if (this.cdaObject.ReferralTransferInformation != null)
            {
                // The non-clinical reason comes from TransferNonClinicalReason, not from the
                // referral NonClinicalReason field.
                string nonClinicalReason = this.cdaObject.ReferralTransferInformation.TransferNonClinicalReason;
                //embedded code check
                if (!CdaValidatorUtility.IsTransferNonClinicalReason(nonClinicalReason))
                {
                    this.AddErrorMessage(CdaValidatorResource.TRANSFER_NON_VALUE, nonClinicalReason);
                }
            }
        }

        /// <summary>
        /// medications beginning date check
        /// </summary>
        private void CheckMedicationsBeginningDate()
        {
            // A beginning date is required on each medication. It passes through ReplaceFormat
            // before both the emptiness test and ValidateDate, so the reported input is the
            // reformatted value.
            if (this.cdaObject.Medications != null && this.cdaObject.Medications.Any())
            {
                int idx = 0;
                foreach (var med in this.cdaObject.Medications)
                {
                    idx += 1;
                    string beginningDate = med != null ? med.BeginningDate.ReplaceFormat() : null;

                    //DC-MedStatement.beginningDate
                    if (CdaValidatorUtility.IsNotNullOrEmpty(beginningDate))
                    {
                        if (!CdaValidatorUtility.ValidateDate(beginningDate, false))
                        {
                            this.AddErrorMessage(CdaValidatorResource.MEDICATIONS_BEGINNINGDATE_FORMAT, beginningDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.MEDICATIONS_BEGINNINGDATE_NULL, beginningDate, idx);
                    }
                }
            }
        }

        /// <summary>
        /// discharge medication check
        /// </summary>
        public void CheckDischargeMedications()
        {
            // Applies the major component, dose, unit, name, code, start date and beginning date
            // rules to each discharge medication in one pass. It uses DISCHARGE_ messages so these
            // results can be told apart from the regular medication list. A null list adds
            // nothing.
            if (this.cdaObject.DischargeMedications != null)
            {
                int idx = 0;
                foreach (var med in this.cdaObject.DischargeMedications)
                {
                    idx += 1;
                    string majorComponentCode = med != null ? med.MajorComponentCode : null;
                    string doseQuantity = med != null ? med.DoseQuantity : null;
                    string doseQuantityUnit = med != null ? med.DoseQuantityUnit : null;
                    string medicationName = med != null ? med.MedicationName : null;
                    string medicationCode = med != null ? med.MedicationCode : null;
                    string startDate = med != null ? med.StartDate : null;
                    // The beginning date is reformatted with ReplaceFormat, as in
                    // CheckMedicationsBeginningDate, while the start date is used as given.
                    string beginningDate = med != null ? med.BeginningDate.ReplaceFormat() : null;

                    #region################## majorcomponentcode
                    // The major component code is optional, while the other six fields are
                    // required. One entry can therefore produce many messages, all with the same
                    // index.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(majorComponentCode))
                    {
                        //m12
                        if (!CdaValidatorUtility.ATCLength(majorComponentCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_MAJORCOMPONENTCODE_LENGTH, majorComponentCode, idx);
                        }
                        //m12
                        if (!CdaValidatorUtility.CheckATCCode(majorComponentCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_MAJORCOMPONENTCODE_VALUE, majorComponentCode, idx);
                        }
                    }
                    #endregion
                    #region################## dose quantity
                    // The same digit rule as CheckMedicationDoseQuantity, with discharge-specific
                    // messages.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(doseQuantity))
                    {
                        //digits
                        if (!CdaValidatorUtility.IsNumber(doseQuantity))
                        {
                            //m10
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_DOSEQUANTITY_NUMBER, doseQuantity, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_DOSEQUANTITY_NULL, doseQuantity, idx);
                    }
                    #endregion
                    #region################## doseQuantityUnit
                    // The same unit rule as CheckMedicationDoseQuantityUnit, with
                    // discharge-specific messages.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(doseQuantityUnit))
                    {
                        //without non alphabet value
                        if (!CdaValidatorUtility.ValidateWithoutValue(doseQuantityUnit))
                        {
                            //m10
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATIONDOSEQUANTITYUNIT_WITHOUT_VALUE, doseQuantityUnit, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_DOSEQUANTITYUNIT_NULL, doseQuantityUnit, idx);
                    }
                    #endregion
                    #region################## medicationName
                    // The name is compared with the discharge code through SameValue, as in
                    // CheckMedicationName.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(medicationName))
                    {
                        //m35.2
                        if (!CdaValidatorUtility.SameValue(medicationName, medicationCode))
                        {
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATIONNAME_MEDICATIONCODE_SAME, medicationName, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_NAME_NULL, medicationName, idx);
                    }
                    #endregion
                    #region ################## medication Code
                    // The literals 9 and 13 passed below have the same values as KD_CODE_LENGTH1
                    // and KD_CODE_LENGTH2.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(medicationCode))
                    {
                        //only number check
                        if (!CdaValidatorUtility.IsNumber(medicationCode))
                        {
                            //m35.1
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_CODE_NUMBER, medicationCode, idx);
                        }

                        //length check - kd9 or kd13
                        if (!CdaValidatorUtility.SameLength(medicationCode, 9, 13))
                        {
                            //m35.1
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_CODE_LENGTH, medicationCode, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATION_CODE_NULL, medicationCode, idx);
                    }
                    #endregion
                    #region################# medications date start date
                    // The start date is checked with false as the second ValidateDate argument,
                    // the same as for regular medications.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(startDate))
                    {
                        //m26.4
                        if (!CdaValidatorUtility.ValidateDate(startDate, false))
                        {
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATIONS_STARTDATE_FORMAT, startDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATIONS_STARTDATE_NULL, startDate, idx);
                    }
                    #endregion
                    #region################# medications date beginning date
                    // The beginning date is required. An empty value after ReplaceFormat is
                    // reported as missing.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(beginningDate))
                    {
                        //DC-MedStatement.beginningDate
                        if (!CdaValidatorUtility.ValidateDate(beginningDate, false))
                        {
                            this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATIONS_BEGINNINGDATE_FORMAT, beginningDate, idx);
                        }
                    }
                    else
                    {
                        this.AddErrorMessage(CdaValidatorResource.DISCHARGE_MEDICATIONS_BEGINNINGDATE_NULL, beginningDate, idx);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// procedure first ad check
        /// </summary>
        private void CheckProceduresFirstAidTime()
        {
            if (this.cdaObject.Procedures != null && this.cdaObject.Procedures.Any())
            {
                int idx = 0;
                foreach (var proc in this.cdaObject.Procedures)
                {
                    idx += 1;
                    string firstAidTime = proc != null ? proc.FirstAidTime : null;
                    if (CdaValidatorUtility.IsNotNullOrEmpty(firstAidTime))
                    {
                        //m32.1
                        if (!CdaValidatorUtility.ValidateDate(firstAidTime, "yyyyMMddHHmm"))
                        {
                            this.AddErrorMessage(CdaValidatorResource.PROCEDURES_FIRSTAIDTIME_FORMAT, firstAidTime, idx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// arrival time
        /// </summary>
        private void CheckArrivalTime()
        {
            //check arrivaltime
            if (!string.IsNullOrEmpty(this.cdaObject.ArrivalTime))
            {
                // idx is set to 1 before use, so the arrival time message always reports
                // ArrayIndex "1".
                int idx = 0;
                idx += 1;
                // ReplaceFormat runs on the raw value before the format check, and the reformatted
                // value is what gets tested and reported. The format "yyyyMMddHHmm" is 12
                // characters: year, month, day, 24-hour hour and minute.
                string arrivalTime = this.cdaObject.ArrivalTime != null ? this.cdaObject.ArrivalTime.ReplaceFormat() : null;
                //m29.1
                if (CdaValidatorUtility.IsNotNullOrEmpty(arrivalTime) && !CdaValidatorUtility.ValidateDate(arrivalTime, "yyyyMMddHHmm"))
                {
                    this.AddErrorMessage(CdaValidatorResource.ARRIVALTIME_FORMAT, arrivalTime, idx);
                }
            }
            else
            {
                // The arrival time is required. A null or empty raw value adds ARRIVALTIME_NULL
                // with no input.
                this.AddErrorMessage(CdaValidatorResource.ARRIVALTIME_NULL);
            }
        }

        /// <summary>
        /// check patient dateofbirth
        /// </summary>
        private void checkchect()
        {
            if (this.cdaObject.Patient != null)
            {
                string dateOfBirth = this.cdaObject.Patient.DateOfBirth;
                if (CdaValidatorUtility.IsNotNullOrEmpty(dateOfBirth))
                {
                    //m17
                    if (!CdaValidatorUtility.ValidateDate(dateOfBirth, true))
                    {
                        this.AddErrorMessage(CdaValidatorResource.PATIENT_DATE_FORMAT, dateOfBirth);
                    }
                }
                else
                {
                    //m17
                    this.AddErrorMessage(CdaValidatorResource.PATIENT_DATE_NULL, dateOfBirth);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.PATIENT_NULL);
            }
        }

        /// <summary>
        /// feeling emgergency check
        /// </summary>
        private void CheckEmergnecySection()
        {
            string reasonForReferral = this.cdaObject.ReasonForReferral;
        }

        /// <summary>
        /// vitalsigns distinction check
        /// </summary>
        private void CheckVitalSignsDistinction()
        {
            // A missing or empty vital sign list adds nothing, not even the pre- or post-procedure
            // messages.
            if (this.cdaObject.VitalSigns != null && this.cdaObject.VitalSigns.Any())
            {
                // Each entry's DistinctionString is collected so the whole list can be searched
                // after the loop.
                List<string> values = new List<string>();
                foreach (var vital in this.cdaObject.VitalSigns)
                {
                    string mentalStatus = vital != null && vital.MentalStatus != null ? vital.MentalStatus : null;
                    // Mental status is optional. A present value must pass SameMentalStatus and is
                    // reported without a position.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(mentalStatus) && !CdaValidatorUtility.SameMentalStatus(mentalStatus))
                    {
                        this.AddErrorMessage(CdaValidatorResource.VITALSIGNS_MENTALSTATUS_SAME, mentalStatus);
                    }
                    values.Add(vital.DistinctionString);
                }

                // At least one entry must be marked "PreProcedure" and at least one
                // "PostProcedure", and matching is exact. Example: entries marked "PreProcedure"
                // and "postprocedure" still produce AFTER_VITALSIGNS_NULL.
                if (!values.Contains("PreProcedure"))
                {
                    this.AddErrorMessage(CdaValidatorResource.PRE_VITALSIGNS_NULL);
                }

                if (!values.Contains("PostProcedure"))
                {
                    this.AddErrorMessage(CdaValidatorResource.AFTER_VITALSIGNS_NULL);
                }
            }
        }

        /// <summary>
        /// reason for transfer check
        /// </summary>
        private void CheckReasonForTransfer()
        {
            // The reason for transfer is a required single value. Null and empty both add
            // REASONFORTRANSFER_NULL.
            string reasonForTransfer = this.cdaObject.ReasonForTransfer;

            if (!CdaValidatorUtility.IsNotNullOrEmpty(reasonForTransfer))
            {
                this.AddErrorMessage(CdaValidatorResource.REASONFORTRANSFER_NULL);
            }
        }


        /// <summary>
        /// procedures check
        /// </summary>
        private void CheckProcedure()
        {
            // Procedures are required on this path, so a null or empty list adds PROCEDURES_NULL.
            // Each entry needs first aid text, and a first aid time, when present, must match
            // yyyyMMddHHmm.
            if (this.cdaObject.Procedures != null && this.cdaObject.Procedures.Any())
            {
                int idx = 0;
                foreach (var proc in this.cdaObject.Procedures)
                {
                    idx += 1;
                    string firstAid = proc != null && proc.FirstAid != null ? proc.FirstAid : null;
                    string firstAidTime = proc != null ? proc.FirstAidTime : null;

                    // A missing first aid value is reported with its position, and the time is
                    // still checked afterwards.
                    if (!CdaValidatorUtility.IsNotNullOrEmpty(firstAid))
                    {
                        this.AddErrorMessage(CdaValidatorResource.PROCEDURES_FIRSTAID_NULL, firstAid, idx);
                    }

                    // The time is checked with the explicit format overload of ValidateDate, not
                    // the boolean overload used for most other dates.
                    if (CdaValidatorUtility.IsNotNullOrEmpty(firstAidTime) && !CdaValidatorUtility.ValidateDate(firstAidTime, "yyyyMMddHHmm"))
                    {
                        this.AddErrorMessage(CdaValidatorResource.PROCEDURES_FIRSTAIDTIME_FORMAT, firstAidTime, idx);
                    }
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.PROCEDURES_NULL);
            }
        }

        /// <summary>
        /// assessment check
        /// </summary>
        private void CheckAssessment()
        {
            // A missing assessment block and a block with empty assessment text produce different
            // messages.
            if (this.cdaObject.Assessment != null)
            {
                string assessment = this.cdaObject.Assessment.Assessment != null
                    ? this.cdaObject.Assessment.Assessment
                    : null;
                if (!CdaValidatorUtility.IsNotNullOrEmpty(assessment))
                {
                    this.AddErrorMessage(CdaValidatorResource.ASSESSMENT_ASSESSMENT_NULL, assessment);
                }
            }
            else
            {
                this.AddErrorMessage(CdaValidatorResource.ASSESSMENT_NULL);
            }
        }
        #endregion

        #region########################## document type create
        /// <summary>
        /// referralnote create check
        /// </summary>
        private void CheckReferralnote()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckAuthorDepartmentCode();
            //DC-INSTITUTION/instit_cd
            this.CheckInformationRecipientDepartmentCode();
            //DC-DOC/major_component_cd
            this.CheckmedicationMajorComponentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-INSTITUTION2/instit_cd2
            this.CheckInformationRecipient();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region########### problems
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckProblemName();
            //DC-PATIENT-ASSESSMENT/pt_assess_name_kor
            this.CheckProblemNameKor();
            #endregion

            #region############ medication
            //DC-MedOrder/med_dose
            this.CheckMedicationDoseQuantity();
            //DC-MedOrder.doseQuantityUnit/med_desc
            this.CheckMedicationDoseQuantityUnit();
            //DC-MedOrder/med_name
            this.CheckMedicationName();
            //DC-MedOrder/med_cd
            this.CheckMedicationCode();
            #endregion

            #region########## laboratory tests
            //DC-EXAMINATION/boody_site_name
            this.CheckLaboratoryTestsEntryName();
            //DC-EXAMINATION/exam_name
            this.CheckLaboratoryTestsTestName();
            #endregion

            #region############ allergies
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckAllergiesAllergy();
            #endregion

            #region#################### laboratory
            //DC-EREFERRAL/erefer_request_no
            this.CheckRequestNumber();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckProblemsDateOfBirth();
            //DC-MedOrder/medi_prescrb_date
            this.CheckMedicationsDateOfBirth();
            //DC-EXAMINATION/exam_date
            this.CheckLaboratoryTestsDateOfBirth();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckProceduresDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckAllergiesDateOfBirth();
            //DC-ORDER/med_order_date
            this.CheckPlanOfTreatmentPlannedDate();
            //title
            this.CheckTitle();
            #endregion
            // IsHIRAP combines the insurer category and two consent flags from the request model.
            // Only when it returns true are the referral codes checked. The request model is read
            // without a null test, so it must be supplied for referral notes.
            if (CdaValidatorUtility.IsHIRAP(requestModel.InsurerCategory, requestModel.HIRAPatConsentConfirm, requestModel.HIRAMedStaffConsent))
            {
                //DC-EREFERRAL
                this.CheckReferral();
            }
        }

        /// <summary>
        /// consultnote create check
        /// </summary>
        private void CheckConsultnotAndTransferSummary()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckAuthorDepartmentCode();
            //DC-INSTITUTION/instit_cd
            this.CheckInformationRecipientDepartmentCode();
            //DC-DOC/major_component_cd
            this.CheckmedicationMajorComponentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-INSTITUTION2/instit_cd2
            this.CheckInformationRecipient();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region########### problems
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckProblemName();
            //DC-PATIENT-ASSESSMENT/pt_assess_name_kor
            this.CheckProblemNameKor();
            #endregion

            #region############ medication
            //DC-MedOrder/med_dose
            this.CheckMedicationDoseQuantity();
            //DC-MedOrder.doseQuantityUnit/med_desc
            this.CheckMedicationDoseQuantityUnit();
            //DC-MedOrder/med_name
            this.CheckMedicationName();
            //DC-MedOrder/med_cd
            this.CheckMedicationCode();
            #endregion

            #region########## laboratory tests
            //DC-EXAMINATION/boody_site_name
            this.CheckLaboratoryTestsEntryName();
            //DC-EXAMINATION/exam_name
            this.CheckLaboratoryTestsTestName();
            #endregion

            #region############ allergies
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckAllergiesAllergy();
            #endregion

            #region#################### laboratory
            //DC-EREFERRAL/erefer_request_no
            this.CheckRequestNumber();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckProblemsDateOfBirth();
            //DC-MedOrder/medi_prescrb_date
            this.CheckMedicationsDateOfBirth();
            //DC-EXAMINATION/exam_date
            this.CheckLaboratoryTestsDateOfBirth();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckProceduresDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckAllergiesDateOfBirth();
            //title
            this.CheckTitle();
            #endregion
            // The same insurer condition as the referral note. Here it gates the transfer code
            // checks, and the request model must likewise be non-null.
            if (CdaValidatorUtility.IsHIRAP(requestModel.InsurerCategory, requestModel.HIRAPatConsentConfirm, requestModel.HIRAMedStaffConsent))
            {
                this.CheckTransfer();
            }
        }

        /// <summary>
        /// episodenote create check
        /// </summary>
        private void CheckEpisodeNote()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckAuthorDepartmentCode();
            //DC-DOC/major_component_cd
            this.CheckmedicationMajorComponentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region########### problems
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckProblemName();
            //DC-PATIENT-ASSESSMENT/pt_assess_name_kor
            this.CheckProblemNameKor();
            #endregion

            #region############ medication
            //DC-MedOrder/med_dose
            this.CheckMedicationDoseQuantity();
            //DC-MedOrder.doseQuantityUnit/med_desc
            this.CheckMedicationDoseQuantityUnit();
            //DC-MedOrder/med_name
            this.CheckMedicationName();
            //DC-MedOrder/med_cd
            this.CheckMedicationCode();
            #endregion

            #region########## laboratory tests
            //DC-EXAMINATION/boody_site_name
            this.CheckLaboratoryTestsEntryName();
            //DC-EXAMINATION/exam_name
            this.CheckLaboratoryTestsTestName();
            #endregion

            #region############ allergies
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckAllergiesAllergy();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckProblemsDateOfBirth();
            //DC-MedOrder/medi_prescrb_date
            this.CheckMedicationsDateOfBirth();
            //DC-EXAMINATION/exam_date
            this.CheckLaboratoryTestsDateOfBirth();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckProceduresDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckAllergiesDateOfBirth();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckImmunizationsDate();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckVitalSignsDate();
            //DC-PATIENT-ASSESSMENT/infect_pt_s_date
            this.CheckInfectionDate();
            //title
            this.CheckTitle();
            #endregion
        }

        /// <summary>
        /// imagingreport create check
        /// </summary>
        private void CheckImagingReport()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckAuthorDepartmentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT-EXAMINATIONIMAGE/ipt_execut_date
            this.CheckImageReadingDate();
            #endregion

            //title
            this.CheckTitle();
        }

        /// <summary>
        /// other document check
        /// </summary>
        private void Consultnote()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckAuthorDepartmentCode();
            //DC-INSTITUTION/instit_cd
            this.CheckInformationRecipientDepartmentCode();
            //DC-DOC/major_component_cd
            this.CheckmedicationMajorComponentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-INSTITUTION2/instit_cd2
            this.CheckInformationRecipient();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region########### problems
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckProblemName();
            //DC-PATIENT-ASSESSMENT/pt_assess_name_kor
            this.CheckProblemNameKor();

            #endregion

            #region############ medication
            //DC-MedOrder/med_dose
            this.CheckMedicationDoseQuantity();
            //DC-MedOrder.doseQuantityUnit/med_desc
            this.CheckMedicationDoseQuantityUnit();
            //DC-MedOrder/med_name
            this.CheckMedicationName();
            //DC-MedOrder/med_cd
            this.CheckMedicationCode();
            #endregion

            #region########## laboratory tests
            //DC-EXAMINATION/boody_site_name
            this.CheckLaboratoryTestsEntryName();
            //DC-EXAMINATION/exam_name
            this.CheckLaboratoryTestsTestName();
            #endregion

            #region############ allergies
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckAllergiesAllergy();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckProblemsDateOfBirth();
            //DC-MedOrder/medi_prescrb_date
            this.CheckMedicationsDateOfBirth();
            //DC-EXAMINATION/exam_date
            this.CheckLaboratoryTestsDateOfBirth();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckProceduresDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckAllergiesDateOfBirth();
            //title
            this.CheckTitle();
            #endregion
        }

        /// <summary>
        /// other document check
        /// </summary>
        private void OtherDocument()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckAuthorDepartmentCode();
            //DC-INSTITUTION/instit_cd
            this.CheckInformationRecipientDepartmentCode();
            //DC-DOC/major_component_cd
            this.CheckmedicationMajorComponentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-INSTITUTION2/instit_cd2
            this.CheckInformationRecipient();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region########### problems
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckProblemName();
            //DC-PATIENT-ASSESSMENT/pt_assess_name_kor
            this.CheckProblemNameKor();
            #endregion

            #region############ medication
            //DC-MedOrder/med_dose
            this.CheckMedicationDoseQuantity();
            //DC-MedOrder.doseQuantityUnit/med_desc
            this.CheckMedicationDoseQuantityUnit();
            //DC-MedOrder/med_name
            this.CheckMedicationName();
            //DC-MedOrder/med_cd
            this.CheckMedicationCode();
            #endregion

            #region########## laboratory tests
            //DC-EXAMINATION/boody_site_name
            this.CheckLaboratoryTestsEntryName();
            //DC-EXAMINATION/exam_name
            this.CheckLaboratoryTestsTestName();
            #endregion

            #region############ allergies
            //DC-PATIENT-ASSESSMENT/pt_assess_name
            this.CheckAllergiesAllergy();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckProblemsDateOfBirth();
            //DC-MedOrder/medi_prescrb_date
            this.CheckMedicationsDateOfBirth();
            //DC-EXAMINATION/exam_date
            this.CheckLaboratoryTestsDateOfBirth();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckProceduresDateOfBirth();
            //DC-PATIENT-ASSESSMENT/pt_assess_s_date
            this.CheckAllergiesDateOfBirth();
            //DC-ORDER/med_order_date
            this.CheckPlanOfTreatmentPlannedDate();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckImmunizationsDate();
            //DC-MEDICALACT/ipt_execut_date
            this.CheckVitalSignsDate();
            //DC-PATIENT-ASSESSMENT/infect_pt_s_date
            this.CheckInfectionDate();
            //DC-PATIENT-EXAMINATIONIMAGE/ipt_execut_date
            this.CheckImageReadingDate();
            //title
            this.CheckTitle();
            #endregion
        }

        /// <summary>
        /// consent document check
        /// </summary>
        private void CheckConsentCDA()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckConsentAuthorDepartmentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT/ipt_execut_date
            this.CheckConsentTime();
            //title
            #endregion
            this.CheckTitle();
        }

        /// <summary>
        /// withdrawal document check
        /// </summary>
        private void CheckWithdrawalCDA()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckConsentAuthorDepartmentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT/ipt_execut_date
            this.CheckWithdrawalDate();

            #endregion
            //title
            this.CheckTitle();
        }

        /// <summary>
        /// The same as CheckWithdrawalCDA plus a check of each listed withdrawal department code.
        /// It runs when the withdrawal policy is PartialAllow.
        /// </summary>
        private void CheckPatialWithdrawalCDA()
        {
            #region########## header
            //DC-USER-ROLE/u_type_cd(PHYSICIAN)
            this.CheckConsentAuthorDepartmentCode();
            //Checking the Consented Department Code
            this.CheckWithdrawalDepartmentCode();
            #endregion

            #region############ medical institution and patient
            //DC-INSTITUTION/instit_cd
            this.CheckMedicalinstitution();
            //DC-PATIENT/pt_no
            this.CheckPatientId();
            #endregion

            #region################# date value check
            //DC-PATIENT/birth_date
            this.CheckPatientDateOfBirth();
            //DC-PATIENT/ipt_execut_date
            this.CheckWithdrawalDate();
            #endregion
            //title
            this.CheckTitle();
        }

        /// <summary>
        /// Runs the common clinical note checks and then the emergency-specific ones. Messages
        /// appear in the result in this call order.
        /// </summary>
        private void CheckEmergencyTransferNote()
        {
            #region########## header
            // The author department code is required. Recipient department codes and major
            // component codes are validated only when present.
            this.CheckAuthorDepartmentCode();
            this.CheckInformationRecipientDepartmentCode();
            this.CheckmedicationMajorComponentCode();
            #endregion

            #region############ medical institution and patient
            this.CheckMedicalinstitution();
            // Recipient ids and the recipient list are required. A null list yields
            // INFORMATIONRECIPIENT_NULL here and INFORMATION_RECIPIENTDEPARTMENT_NULL from the
            // header call above.
            this.CheckInformationRecipient();
            this.CheckPatientId();
            #endregion

            #region########### problems
            // Uses the emergency problem name check, which does not require a name on each entry.
            this.CheckEmergencyProblemName();
            #endregion

            #region############ medication
            // Each of the four medication checks walks the full list with its own counter, so the
            // same medication carries the same index in every message.
            this.CheckMedicationDoseQuantity();
            this.CheckMedicationDoseQuantityUnit();
            this.CheckMedicationName();
            this.CheckMedicationCode();
            #endregion

            #region########## laboratory tests
            // Laboratory entry and test name rules are the same as for the other clinical notes.
            this.CheckLaboratoryTestsEntryName();
            this.CheckLaboratoryTestsTestName();
            #endregion

            #region############ allergies
            // Allergy text is optional but must pass ValidateWithoutValue when present.
            this.CheckAllergiesAllergy();
            #endregion

            #region################# date value check
            // A missing patient block is reported here and again by CheckPatientId above.
            this.CheckPatientDateOfBirth();
            // Emergency variant: the problem list may be missing without a message, while each
            // present entry still needs a valid start date.
            this.CheckEmergencyProblemsDateOfBirth();
            this.CheckMedicationsDateOfBirth();
            this.CheckLaboratoryTestsDateOfBirth();
            this.CheckAllergiesDateOfBirth();
            // Vital sign dates are optional here. CheckVitalSignsDistinction later requires both
            // pre- and post-procedure entries when the list is non-empty.
            this.CheckVitalSignsDate();
            // A present title must pass SameTitle; an absent one is accepted.
            this.CheckTitle();
            #endregion

            #region############### emergency
            //discharge medication
            this.CheckDischargeMedications();
            // Regular medications also need a beginning date on this path. It is checked after the
            // discharge list, so those messages follow the discharge messages.
            this.CheckMedicationsBeginningDate();
            // The reason for transfer is required only on this path.
            this.CheckReasonForTransfer();
            // Procedures are required here, unlike the other routines, where procedure dates are
            // checked only when entries exist.
            this.CheckProcedure();
            // An assessment block with non-empty assessment text is required.
            this.CheckAssessment();
            // Pre- and post-procedure vital signs and mental status values are checked last,
            // except for the arrival time.
            this.CheckVitalSignsDistinction();
            // The arrival time is required and is checked against the 12-character minute format
            // after reformatting.
            this.CheckArrivalTime();
            #endregion
        }
        #endregion
    }
}
