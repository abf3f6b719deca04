/*
 * Holds a fixed catalog of validation error descriptors for HL7 CDA clinical documents, one static
 * readonly ErrorMessages instance per rule. Going by their contents, the four strings of each
 * entry are an XPath-like location in the ClinicalDocument XML, a dotted path into a CDA object
 * model, an example or expected format, and a Korean message. Entries are grouped by document
 * part: author, recipient, custodian, patient, and body sections picked out by their section code.
 * Within a group, the name suffix marks the kind of failure: NULL for missing, NUMBER for
 * non-numeric, LENGTH, FORMAT or VALUE for bad form, SAME for a name equal to its code. The class
 * has no methods, so the code that refers to an entry decides when it applies.
 */
using zaldeVan.HIE.HL7.CDA.Validator.DTO;

namespace zaldeVan.HIE.HL7.CDA.Validator.Helper
{
    /// <summary>
    /// Every member is static, so an instance would carry no state. All entries are built once
    /// during type initialization, and readonly keeps each field from being pointed at a different
    /// ErrorMessages object afterwards.
    /// </summary>
    internal class CdaValidatorResource
    {
        /// <summary>
        /// The author department-code entries share one location, model path and example and differ
        /// only in message: missing, must be numeric, must be four digits. The example 0100 is four
        /// characters with a leading zero, which a numeric type would drop, so the value is text
        /// checked by length.
        /// </summary>
        public static readonly ErrorMessages AUTHOR_DEPARTMENTCODE_NULL = new ErrorMessages("ClinicalDocument/author/assignedAuthor/representedOrganization/id/@extension", "CDAObject.Author.DepartmentCode", "ex) 0100", "진료의 진료과코드가 없습니다.");
        /// <summary>
        /// Reports a missing author block as a whole, so its location stops at the author element.
        /// The plain label Author stands where the other entries put an example value.
        /// </summary>
        public static readonly ErrorMessages AUTHOR_NULL = new ErrorMessages("ClinicalDocument/author", "CDAObject.Author", "Author", "진료의 정보가 없습니다.");
        public static readonly ErrorMessages AUTHOR_DEPARTMENTCODE_NUMBER = new ErrorMessages("ClinicalDocument/author/assignedAuthor/representedOrganization/id/@extension", "CDAObject.Author.DepartmentCode", "ex) 0100", "진료의 진료과 코드는 숫자 이어야 합니다.");
        public static readonly ErrorMessages AUTHOR_DEPARTMENTCODE_LENGTH = new ErrorMessages("ClinicalDocument/author/assignedAuthor/representedOrganization/id/@extension", "CDAObject.Author.DepartmentCode", "ex) 0100", "진료의 진료과 코드는 4자리 이어야 합니다.");

        /// <summary>
        /// Recipient department codes follow the same three-way scheme as the author's: missing,
        /// not all digits, or not exactly four characters. They use the same 0100 example.
        /// </summary>
        public static readonly ErrorMessages INFORMATION_RECIPIENTDEPARTMENT_CODE_NULL = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/receivedOrganization/id/@extension", "CDAObject.InformationRecipient.DepartmentCode", "ex) 0100", "수신기관의 진료과코드가 없습니다.");
        public static readonly ErrorMessages INFORMATION_RECIPIENTDEPARTMENT_CODE_NUMBER = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/receivedOrganization/id/@extension", "CDAObject.InformationRecipient.DepartmentCode", "ex) 0100", "수신기관의 진료과코드는 숫자 이어야 합니다.");
        public static readonly ErrorMessages INFORMATION_RECIPIENTDEPARTMENT_CODE_LENGTH = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/receivedOrganization/id/@extension", "CDAObject.InformationRecipient.DepartmentCode", "ex) 0100", "수신기관의 진료과코드는 4자리 이어야 합니다.");
        /// <summary>
        /// Covers the whole informationRecipient element being absent. The Korean label for
        /// receiving-institution information stands where an example value would go.
        /// </summary>
        public static readonly ErrorMessages INFORMATION_RECIPIENTDEPARTMENT_NULL = new ErrorMessages("ClinicalDocument/informationRecipient", "CDAObject.InformationRecipient", "수신기관정보", "수신기관 정보가 없습니다.");

        /// <summary>
        /// Withdrawal department codes point at the section narrative text rather than an
        /// attribute. The model path is the plural WithdrawalDepartmentCodes, so one entry serves
        /// any of several codes. This group has numeric and length checks but no missing-value
        /// entry.
        /// </summary>
        public static readonly ErrorMessages WITHDRAWAL_DEPARTMENT_CODE_NUMBER = new ErrorMessages("ClinicalDocument/component/structuredBody/component[section/code/@code='57016-8’]/section/text", "CDAObject.Withdrawal.WithdrawalDepartmentCodes", "ex) 0100", "동의철회 진료과 코드는 숫자 이어야 합니다.");
        public static readonly ErrorMessages WITHDRAWAL_DEPARTMENT_CODE_LENGTH = new ErrorMessages("ClinicalDocument/component/structuredBody/component[section/code/@code='57016-8’]/section/text", "CDAObject.Withdrawal.WithdrawalDepartmentCodes", "ex) 0100", "동의철회 진료과 코드는 4자리 이어야 합니다.");

        public static readonly ErrorMessages MEDICATION_MAJORCOMPONENTCODE_LENGTH = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/translation/@code", "cdaObject.Medications.MajorComponentCode", "ex) B05XA01", "약물처방내역/주성분코드(ATC 코드)는 1~7자리 이어야 합니다.");
        /// <summary>
        /// Reports an ATC code whose data form is wrong, as opposed to one whose length is wrong.
        /// </summary>
        public static readonly ErrorMessages MEDICATION_MAJORCOMPONENTCODE_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/translation/@code", "cdaObject.Medications.MajorComponentCode", "ex) B05XA01", "약물처방내역/주성분코드(ATC 코드) 데이터 형식을 확인해주시기 바랍니다.");

        /// <summary>
        /// The custodian institution code is checked for absence, digits, length and layout. The
        /// allowed lengths 8 and 13 match the two examples: 31110000 is 8 digits, and 11101318.0100
        /// is 8 digits, a dot and 4 digits, 8 + 1 + 4 = 13 characters.
        /// </summary>
        public static readonly ErrorMessages MEDICAL_INSTITUTION_NULL = new ErrorMessages("ClinicalDocument/custodian/assignedCustodian/representedCustodianOrganization/id/@extension", "cdaObject.Custodian.Id", "ex) 31110000", "요양기관 기호(의료기관)가 없습니다.");
        public static readonly ErrorMessages MEDICAL_INSTITUTION_NUMBER = new ErrorMessages("ClinicalDocument/custodian/assignedCustodian/representedCustodianOrganization/id/@extension", "cdaObject.Custodian.Id", "ex) 31110000", "요양기관 기호(의료기관)는 숫자 이어야 합니다.");
        public static readonly ErrorMessages MEDICAL_INSTITUTION_LENGTH = new ErrorMessages("ClinicalDocument/custodian/assignedCustodian/representedCustodianOrganization/id/@extension", "cdaObject.Custodian.Id", "ex) 31110000", "요양기관 기호(의료기관)는 8자리 또는 13자리 이어야 합니다.");
        /// <summary>
        /// Only this entry in the group uses the dotted 13-character example, because it describes
        /// the xxxxxxxx.xxxx layout rather than a plain number.
        /// </summary>
        public static readonly ErrorMessages MEDICAL_INSTITUTION_FORMAT = new ErrorMessages("ClinicalDocument/custodian/assignedCustodian/representedCustodianOrganization/id/@extension", "cdaObject.Custodian.Id", "ex) 11101318.0100", "요양기관 기호(의료기관)는 xxxxxxxx.xxxx 포맷 이어야 합니다.");
        /// <summary>
        /// Absence of the whole custodian element is reported with a label instead of a sample
        /// value.
        /// </summary>
        public static readonly ErrorMessages CUSTODIAN_NULL = new ErrorMessages("ClinicalDocument/custodian", "cdaObject.Custodian", "의료기관정보", "의료기관 정보가 없습니다.");

        /// <summary>
        /// The receiving institution code mirrors the custodian group: same lengths 8 or 13, same
        /// xxxxxxxx.xxxx layout and same examples. The location reaches it through
        /// asOrganizationPartOf/wholeOrganization under the recipient.
        /// </summary>
        public static readonly ErrorMessages INFORMATIONRECIPIENT_ID_NULL = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/informationRecipient/receivedOrganization/asOrganizationPartOf/wholeOrganization/id/@extension", "cdaObject.InformationRecipient.Id", "ex) 31110000", "요양기관 기호(수신기관)가 없습니다.");
        public static readonly ErrorMessages INFORMATIONRECIPIENT_ID_NUMBER = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/informationRecipient/receivedOrganization/asOrganizationPartOf/wholeOrganization/id/@extension", "cdaObject.InformationRecipient.Id", "ex) 31110000", "요양기관 기호(수신기관)는 숫자 이어야 합니다.");
        public static readonly ErrorMessages INFORMATIONRECIPIENT_ID_LENGTH = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/informationRecipient/receivedOrganization/asOrganizationPartOf/wholeOrganization/id/@extension", "cdaObject.InformationRecipient.Id", "ex) 31110000", "요양기관 기호(수신기관)는 8자리 또는 13자리 이어야 합니다.");
        public static readonly ErrorMessages INFORMATIONRECIPIENT_ID_FORMAT = new ErrorMessages("ClinicalDocument/informationRecipient/intendedRecipient/informationRecipient/receivedOrganization/asOrganizationPartOf/wholeOrganization/id/@extension", "cdaObject.InformationRecipient.Id", "ex) 11101318.0100", "요양기관 기호(수신기관)는 xxxxxxxx.xxxx 포맷 이어야 합니다.");
        /// <summary>
        /// Same message as INFORMATION_RECIPIENTDEPARTMENT_NULL above, but the model path begins
        /// with cdaObject rather than CDAObject.
        /// </summary>
        public static readonly ErrorMessages INFORMATIONRECIPIENT_NULL = new ErrorMessages("ClinicalDocument/informationRecipient", "cdaObject.InformationRecipient", "수신기관정보", "수신기관 정보가 없습니다.");

        /// <summary>
        /// The patient local ID is reported either when missing or, per PATIENT_ID_SSN's message,
        /// when a resident registration number was entered instead of a patient ID. Both use the
        /// sample EZ001.
        /// </summary>
        public static readonly ErrorMessages PATIENT_ID_NULL = new ErrorMessages("ClinicalDocument/recordTarget/patientRole/Id/@extension", "cdaObject.Patient.LocalId", "ex) EZ001", "환자 ID가 없습니다.");
        public static readonly ErrorMessages PATIENT_ID_SSN = new ErrorMessages("ClinicalDocument/recordTarget/patientRole/Id/@extension", "cdaObject.Patient.LocalId", "ex) EZ001", "주민등록번호가 아닌 환자 ID를 입력해주시기 바랍니다.");

        /// <summary>
        /// The four problem-name entries share one XML location, the displayName of the coded
        /// observation value. Only the model path separates the English name (ProblemName) from the
        /// Korean one (ProblemName_KOR).
        /// </summary>
        public static readonly ErrorMessages PROBLEMNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry/act/entryRelationship/observation/value[@xsi:type=’CD’]/@displayName", "cdaObject.Problems.ProblemName", "ex) Chronic kidney disease", "상병명이 없습니다.");
        /// <summary>
        /// The English diagnosis name must not equal the diagnosis code.
        /// </summary>
        public static readonly ErrorMessages PROBLEMNAME_PROBLEMCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry/act/entryRelationship/observation/value[@xsi:type=’CD’]/@displayName", "cdaObject.Problems.ProblemName", "ex) Chronic kidney disease", "상병명(영문)은 진단내역(상병코드)와 같을 수 없습니다.");
        /// <summary>
        /// The Korean diagnosis name must not consist of characters the message calls valueless.
        /// The Korean example is a single disease name.
        /// </summary>
        public static readonly ErrorMessages PROBLEMNAME_KOR_PROBLEMCODE_WITHOUT_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry/act/entryRelationship/observation/value[@xsi:type=’CD’]/@displayName", "cdaObject.Problems.ProblemName_KOR", "ex) 콜레라", "상병명(한글)에 값이 없는 문자를 입력할 수 없습니다.");
        /// <summary>
        /// Same rule as PROBLEMNAME_PROBLEMCODE_SAME but for the Korean name, so a caller picks
        /// between the two by which name failed.
        /// </summary>
        public static readonly ErrorMessages PROBLEMNAME_KOR_PROBLEMCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry/act/entryRelationship/observation/value[@xsi:type=’CD’]/@displayName", "cdaObject.Problems.ProblemName_KOR", "ex) 콜레라", "상병명(한글)은 진단내역(상병코드)와 같을 수 없습니다.");

        public static readonly ErrorMessages MEDICATION_DOSEQUANTITY_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/doseQuantity/@value", "cdaObject.Medications.DoseQuantity", "ex) 8", "약물처방내역(용량)이 없습니다.");
        public static readonly ErrorMessages MEDICATION_DOSEQUANTITY_NUMBER = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/doseQuantity/@value", "cdaObject.Medications.DoseQuantity", "ex) 8", "약물처방내역(용량)은 숫자 이어야 합니다.");

        public static readonly ErrorMessages MEDICATION_DOSEQUANTITYUNIT_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/doseQuantity/@unit", "cdaObject.Medications.DoseQuantityUnit", "ex) mg", "약물처방내역(복용단위)이 없습니다.");
        public static readonly ErrorMessages MEDICATIONDOSEQUANTITYUNIT_WITHOUT_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/doseQuantity/@unit", "cdaObject.Medications.DoseQuantityUnit", "ex) mg", "약물처방내역(복용단위)는 값이 없는 문자 를 입력할 수 없습니다. ");

        /// <summary>
        /// The medication display name is reported when missing or when it equals the medication
        /// code. The sample shows a product name with strength and ingredient.
        /// </summary>
        public static readonly ErrorMessages MEDICATION_NAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@displayName", "cdaObject.Medications.MedicationName", "ex) Trolac 30mg (KetoROLAC)", "약물처방내역(처방약품명)이 없습니다.");
        public static readonly ErrorMessages MEDICATIONNAME_MEDICATIONCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@displayName", "cdaObject.Medications.MedicationName", "ex) Trolac 30mg (KetoROLAC)", "처방약품명과 처방약품코드는 같을 수 없습니다.");

        /// <summary>
        /// The KD medication code is checked for absence, digits only, and a length of 9 or 13. Its
        /// example column holds the label KD코드, not a sample code.
        /// </summary>
        public static readonly ErrorMessages MEDICATION_CODE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@code", "cdaObject.Medications.MedicationCode", "ex) KD코드", "약물처방내역/처방약품코드(KD코드)가 없습니다.");
        public static readonly ErrorMessages MEDICATION_CODE_NUMBER = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@code", "cdaObject.Medications.MedicationCode", "ex) KD코드", "약물처방내역/처방약품코드(KD코드)는 숫자 이어야 합니다.");
        public static readonly ErrorMessages MEDICATION_CODE_LENGTH = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@code", "cdaObject.Medications.MedicationCode", "ex) KD코드", "약물처방내역/처방약품코드(KD코드)는 13자리 또는 9자리 이어야 합니다.");

        public static readonly ErrorMessages ENTRYNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@displayName", "cdaObject.LaboratoryTests.EntryName", "ex) EDTA BLZ", "검체검사결과(검사항목명)이 없습니다.");
        public static readonly ErrorMessages ENTRYNAME_ENTRYCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@displayName", "cdaObject.LaboratoryTests.EntryName", "ex) EDTA BLZ", "검사항목명과 검사항목코드는 같을 수 없습니다.");

        /// <summary>
        /// Five missing-test-name entries share one location and the model path
        /// LaboratoryTests.TestName. They differ in message and example: generic, specimen,
        /// pathology, radiology and functional tests. The referring code must choose the variant
        /// that matches the kind of test.
        /// </summary>
        public static readonly ErrorMessages TESTNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) 검사명", "검사(검사명)가 없습니다.");
        public static readonly ErrorMessages SPECIMEN_TESTNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) WBC", "검체검사(검사명)이 없습니다.");
        public static readonly ErrorMessages PATHOLOGY_TESTNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) 세포부인과검사", "병리검사(검사명)이 없습니다.");
        public static readonly ErrorMessages RADIOLOGY_TESTNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) Chest PA (pre op)", "영상검사(검사명)이 없습니다.");
        public static readonly ErrorMessages FUNCTIONAL_TESTNAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) Routine Echocardiography", "기능검사(검사명)이 없습니다.");

        /// <summary>
        /// The name-equals-code entries repeat the same five-way split by test kind, with each
        /// kind's example matching its missing-name entry above.
        /// </summary>
        public static readonly ErrorMessages SPECIMEN_TESTNAME_TESTCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) WBC", "검체검사의 검사명과 검사코드는 같을 수 없습니다.");
        public static readonly ErrorMessages PATHOLOGY_TESTNAME_TESTCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) 세포부인과검사", "병리검사의 검사명과 검사코드는 같을 수 없습니다.");
        public static readonly ErrorMessages RADIOLOGY_TESTNAME_TESTCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) Chest PA (pre op)", "영상검사의 검사명과 검사코드는 같을 수 없습니다.");
        public static readonly ErrorMessages FUNCTIONAL_TESTNAME_TESTCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) Routine Echocardiography", "기능검사의 검사명과 검사코드는 같을 수 없습니다.");
        /// <summary>
        /// Generic name-equals-code case, used where no specific test kind applies; it shares the
        /// generic example with TESTNAME_NULL.
        /// </summary>
        public static readonly ErrorMessages TESTNAME_TESTCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/code/@code", "cdaObject.LaboratoryTests.TestName", "ex) 검사명", "검사명과 검사코드는 같을 수 없습니다.");

        /// <summary>
        /// The allergy name path ends at playingEntity/name, an element rather than an attribute.
        /// The message forbids entering characters it calls valueless.
        /// </summary>
        public static readonly ErrorMessages ALLERGY_WITHOUTVALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='48765-2’]/section/entry/act/entryRelationship/observation/participant/participantRole/playingEntity/name", "CDAObject.Allergies.Allergy", "ex) Codeine", "알러지/알러지명에 값이 없는 문자를 입력할 수 없습니다.");

        /// <summary>
        /// The request or return number example gives its layout: an 8-digit institution code, a
        /// yyMMdd occurrence date and a 5-digit serial. That makes 8 + 6 + 5 = 19 characters, the
        /// length REQUESTNUMBER_LENGTH demands, all digits as REQUESTNUMBER_NUMBER demands.
        /// </summary>
        public static readonly ErrorMessages REQUESTNUMBER_NULL = new ErrorMessages("ClinicalDocument/id/@extension", "CDAObject.DocumentInformation.RequestNumber", "ex) 요양기관기호(8자리)+발생일(yyMMdd)+일련번호(5자리)", "의뢰/회송번호가 없습니다.");
        public static readonly ErrorMessages REQUESTNUMBER_NUMBER = new ErrorMessages("ClinicalDocument/id/@extension", "CDAObject.DocumentInformation.RequestNumber", "ex) 요양기관기호(8자리)+발생일(yyMMdd)+일련번호(5자리)", "의뢰/회송번호는 숫자 이어야 합니다.");
        public static readonly ErrorMessages REQUESTNUMBER_LENGTH = new ErrorMessages("ClinicalDocument/id/@extension", "CDAObject.DocumentInformation.RequestNumber", "ex) 요양기관기호(8자리)+발생일(yyMMdd)+일련번호(5자리)", "의뢰/회송번호는 19자리 이어야 합니다.");

        /// <summary>
        /// Both title entries carry the list of accepted document titles as their example,
        /// separated by slashes. TITLE_NULL reports a missing title; TITLE_NAME asks for one of the
        /// titles from the standard notice.
        /// </summary>
        public static readonly ErrorMessages TITLE_NULL = new ErrorMessages("ClinicalDocument/title", "cdaObject.DocumentInformation.Title", "ex) 진료의뢰서/진료회송서/진료회신서/진료기록요약지/영상의학판독소견서/진료정보교류에관한개인정보제공동의서/진료정보교류에관한개인정보제공동의철회서/진료정보교류에관한개인정보수집‧이용‧제공동의서/진료정보교류에관한개인정보제공부분‧전체 철회서/응급환자전원소견서", "문서 명이 없습니다.");
        public static readonly ErrorMessages TITLE_NAME = new ErrorMessages("ClinicalDocument/title", "cdaObject.DocumentInformation.Title", "ex) 진료의뢰서/진료회송서/진료회신서/진료기록요약지/영상의학판독소견서/진료정보교류에관한개인정보제공동의서/진료정보교류에관한개인정보제공동의철회서/진료정보교류에관한개인정보수집‧이용‧제공동의서/진료정보교류에관한개인정보제공부분‧전체 철회서/응급환자전원소견서", "표준고시안의 문서명으로 입력해주시기 바랍니다.");

        /// <summary>
        /// Reports absence of the patient element itself, one level above the birthTime entries
        /// below.
        /// </summary>
        public static readonly ErrorMessages PATIENT_NULL = new ErrorMessages("ClinicalDocument/recordTarget/PatientRole/Patient", "cdaObject.Patient", "ex) 환자정보", "환자정보가 없습니다.");
        /// <summary>
        /// Birth dates are expected as YYYYMMDD, eight digits. Absence and bad layout are reported
        /// separately.
        /// </summary>
        public static readonly ErrorMessages PATIENT_DATE_NULL = new ErrorMessages("ClinicalDocument/recordTarget/PatientRole/Patient/birthTime", "cdaObject.Patient.DateOfBirth", "YYYYMMDD", "환자의 생년월일이 없습니다.");
        public static readonly ErrorMessages PATIENT_DATE_FORMAT = new ErrorMessages("ClinicalDocument/recordTarget/PatientRole/Patient/birthTime", "cdaObject.Patient.DateOfBirth", "YYYYMMDD", "환자의 생년월일 데이터 포맷을 확인해주시기 바랍니다.");

        public static readonly ErrorMessages CONSENT_NULL = new ErrorMessages("ClinicalDocument/documentationOf/serviceEvent", "cdaObject.Consent", "ex) 동의정보", "동의정보가 없습니다.");
        public static readonly ErrorMessages CONSENT_DATE_NULL = new ErrorMessages("ClinicalDocument/documentationOf/serviceEvent/effectiveTime/low/@value", "cdaObject.Consent.ConsentTime", "YYYYMMDD", "동의일자가 없습니다.");
        public static readonly ErrorMessages CONSENT_DATE_FORMAT = new ErrorMessages("ClinicalDocument/documentationOf/serviceEvent/effectiveTime/low/@value", "cdaObject.Consent.ConsentTime", "YYYYMMDD", "동의일자 데이터 포맷을 확인해주시기 바랍니다.");
        /// <summary>
        /// Withdrawal block, date missing and date layout, each matching a consent entry above
        /// location for location.
        /// </summary>
        public static readonly ErrorMessages WITHDRAWAL_NULL = new ErrorMessages("ClinicalDocument/documentationOf/serviceEvent", "cdaObject.Withdrawal", "ex) 철회정보", "철회정보가 없습니다.");
        public static readonly ErrorMessages WITHDRAWAL_DATE_NULL = new ErrorMessages("ClinicalDocument/documentationOf/serviceEvent/effectiveTime/low/@value", "cdaObject.Withdrawal.WithdrawalDate", "YYYYMMDD", "철회일자가 없습니다.");
        public static readonly ErrorMessages WITHDRAWAL_DATE_FORMAT = new ErrorMessages("ClinicalDocument/documentationOf/serviceEvent/effectiveTime/low/@value", "cdaObject.Withdrawal.WithdrawalDate", "YYYYMMDD", "철회일자 데이터 포맷을 확인해주시기 바랍니다.");

        public static readonly ErrorMessages PROBLEMS_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry", "cdaObject.Problems", "ex) 진단내역", "진단내역이 없습니다.");
        public static readonly ErrorMessages PROBLEMS_STARTDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry/act/effectiveTime/low/@value", "cdaObject.Problems.StartDate", "YYYYMMDD", "진단내역의 진단일자가 없습니다.");
        public static readonly ErrorMessages PROBLEMS_STARTDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11450-4’]/section/entry/act/effectiveTime/low/@value", "cdaObject.Problems.StartDate", "YYYYMMDD", "진단내역의 진단일자의 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// Medication StartDate comes from the entry's IVL_TS effectiveTime low value.
        /// BeginningDate comes from the first cell of each row in the section's narrative table.
        /// Both accept three layouts of 8, 12 or 14 characters: date, date plus hour and minute, or
        /// date plus seconds.
        /// </summary>
        public static readonly ErrorMessages MEDICATIONS_STARTDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/effectiveTime[@xsi:type=’IVL_TS’]/low/@value", "cdaObject.Medications.StartDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "약물처방내역의 처방일시가 없습니다.");
        public static readonly ErrorMessages MEDICATIONS_BEGINNINGDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/text/table/tbody/tr/td[1]", "cdaObject.Medications.BeginningDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "약물처방내역의 투약시작일시가 없습니다.");

        /// <summary>
        /// Format entries for the same two medication dates, sharing the three accepted layouts.
        /// </summary>
        public static readonly ErrorMessages MEDICATIONS_STARTDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/entry/substanceAdministration/effectiveTime[@xsi:type=’IVL_TS’]/low/@value", "cdaObject.Medications.StartDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "약물처방내역의 처방일시의 데이터 포맷을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages MEDICATIONS_BEGINNINGDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10160-0’]/section/text/table/tbody/tr/td[1]", "cdaObject.Medications.BeginningDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "약물처방내역의 투약시작일시의 데이터 포맷을 확인해주시기 바랍니다.");

        public static readonly ErrorMessages LABORATORYTESTS_DATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/effectiveTime/@value", "cdaObject.LaboratoryTests.Date", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "검사결과의 검사일시가 없습니다.");
        public static readonly ErrorMessages LABORATORYTESTS_DATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='30954-2’]/section/entry/organizer/effectiveTime/@value", "cdaObject.LaboratoryTests.Date", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "검사결과의 검사일시의 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// Procedure dates accept only the 8-character YYYYMMDD layout, unlike medication and
        /// laboratory timestamps.
        /// </summary>
        public static readonly ErrorMessages PROCEDURES_DATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='47519-4’]/section/entry/procedure/effectiveTime/@value", "cdaObject.Procedures.Date", "YYYYMMDD", "수술/처치내역의 수술/처치일자가 없습니다.");
        public static readonly ErrorMessages PROCEDURES_DATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='47519-4’]/section/entry/procedure/effectiveTime/@value", "cdaObject.Procedures.Date", "YYYYMMDD", "수술/처치내역의 수술/처치일자의 데이터 포맷을 확인해주시기 바랍니다.");

        public static readonly ErrorMessages ALLERGIES_STARTDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='48765-2’]/section/entry/act/effectiveTime/@value", "cdaObject.Allergies.StartDate", "YYYYMMDD", "알러지의 등록일자가 없습니다.");
        public static readonly ErrorMessages ALLERGIES_STARTDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='48765-2’]/section/entry/act/effectiveTime/@value", "cdaObject.Allergies.StartDate", "YYYYMMDD", "알러지의 등록일자의 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// The planned-date entry has a format check but no missing-value entry, so an absent
        /// planned date has no descriptor in this catalog. The value sits in the section narrative
        /// text.
        /// </summary>
        public static readonly ErrorMessages PLANOFTREATMENT_PLANNEDDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='18776-5’]/section/text", "cdaObject.PlanOfTreatment.PlannedDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "예약관련정보의 예약희망일시의 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// Immunization dates, eight-digit YYYYMMDD, with separate entries for missing and
        /// malformed.
        /// </summary>
        public static readonly ErrorMessages IMMUNIZATIONS_DATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11369-6’]/section/entry/substanceAdministration/effectiveTime/@value", "cdaObject.Immunizations.Date", "YYYYMMDD", "예방접종내역의 접종일자가 없습니다.");
        public static readonly ErrorMessages IMMUNIZATIONS_DATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='11369-6’]/section/entry/substanceAdministration/effectiveTime/@value", "cdaObject.Immunizations.Date", "YYYYMMDD", "예방접종내역의 접종일자의 데이터 포맷을 확인해주시기 바랍니다.");

        public static readonly ErrorMessages VITALSIGNS_DATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='8716-3’]/section/entry/organizer/component/observation/effectiveTime/@value", "cdaObject.VitalSigns.Date", "YYYYMMDD", "생체신호및상태.측정일자의 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// The onset, diagnosis and reported dates for notifiable infections all point at the same
        /// narrative text. Only the model path and message say which date failed.
        /// </summary>
        public static readonly ErrorMessages INFECTION_ONSETDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='56838-6’]/section/text", "cdaObject.Infection.OnsetDate", "YYYYMMDD", "법정전염성감염성의 발병일자의 데이터 포맷을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages INFECTION_DIAGNOSISDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='56838-6’]/section/text", "cdaObject.Infection.DiagnosisDate", "YYYYMMDD", "법정전염성감염성의 진단일의 데이터 포맷을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages INFECTION_REPORTEDDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='56838-6’]/section/text", "cdaObject.Infection.ReportedDate", "YYYYMMDD", "법정전염성감염성의 신고일 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// Image-reading entries share one section. The perform date allows 8, 12 or 14 character
        /// layouts, while the final reading date allows only YYYYMMDD.
        /// </summary>
        public static readonly ErrorMessages IMAGEREADING_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='121070’]/section/", "cdaObject.ImageReading", "ex) 영상판독정보", "영상판독정보가 없습니다.");
        public static readonly ErrorMessages IMAGEREADING_PERFORMDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='121070’]/section/text", "cdaObject.ImageReading.PerformDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "영상판독정보의 촬영일시의 데이터 포맷을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages IMAGEREADING_READINGDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='121070’]/section/text", "cdaObject.ImageReading.ReadingDate", "YYYYMMDD", "영상판독정보의 최종판독일자의 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// Missing-value counterparts for the two image-reading dates, with the same layouts as
        /// their format entries.
        /// </summary>
        public static readonly ErrorMessages IMAGEREADING_PERFORMDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='121070’]/section/text", "cdaObject.ImageReading.PerformDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "영상판독정보의 촬영일시가 없습니다.");
        public static readonly ErrorMessages IMAGEREADING_READINGDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='121070’]/section/text", "cdaObject.ImageReading.ReadingDate", "YYYYMMDD", "영상판독정보의 최종판독일자가 없습니다.");
        /// <summary>
        /// The referral code entries list the accepted codes, comma-separated, in the example
        /// column. Where 기타(text) appears, an "other" choice with free text is also accepted, as
        /// for clinical and non-clinical referral reasons.
        /// </summary>
        public static readonly ErrorMessages REFERRAL_STATUS_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation.ReferralCurrentStatus", "01,02", "의뢰상태구분 데이터 형식을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages REFERRAL_REASON_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation.ReferralClinicalReason", "01,02,03,04 ,기타(text)", "임상적 의뢰사유구분 데이터 형식을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages REFERRAL_NON_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation.NonClinicalReason", "01,02,기타(text)", "비 임상적 의뢰사유 구분 데이터 형식을 확인해주시기 바랍니다.");
        /// <summary>
        /// REFERRAL_TRANSFERINFORMATION_NULL and TRANSFER_STATUS_VALUE_NULL share a model path and
        /// message but differ in location: the entry element here, the act text there.
        /// </summary>
        public static readonly ErrorMessages REFERRAL_TRANSFERINFORMATION_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry", "cdaObject.ReferralTransferInformation", "의뢰/회송정보", "의뢰/회송정보가 없습니다.");
        /// <summary>
        /// Transfer code entries mirror the referral ones. Transfer type allows 01 to 03, the
        /// clinical reason 01 or 02, and the non-clinical reason 01 to 03 plus other with text.
        /// </summary>
        public static readonly ErrorMessages TRANSFER_STATUS_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation.TransferType", "01,02,03", "회송유형구분 데이터 형식을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages TRANSFER_REASON_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation.TransferClinicalReason", "01,02", "임상적 회송사유구분 데이터 형식을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages TRANSFER_NON_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation.TransferNonClinicalReason", "01,02,03,기타(text)", "비임상적 회송사유구분 데이터 형식을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages TRANSFER_STATUS_VALUE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/entry/act/text", "cdaObject.ReferralTransferInformation", "의뢰/회송정보", "의뢰/회송정보가 없습니다.");

        /// <summary>
        /// Used for a document outside the validated set, so it has no location, model path or
        /// example. Any code reading its first three values must handle null.
        /// </summary>
        public static readonly ErrorMessages DOCUMENT_TYPE = new ErrorMessages(null, null, null, "해당 CDA는 검증대상이 아닙니다.");

        /// <summary>
        /// Discharge medications repeat the medication rules from above under their own section
        /// code, with model root DischargeMedications. The limits are the same: ATC 1 to 7
        /// characters, numeric dose, KD code of 9 or 13 digits.
        /// </summary>
        public static readonly ErrorMessages DISCHARGE_MEDICATION_MAJORCOMPONENTCODE_LENGTH = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/translation/@code", "cdaObject.DischargeMedications.MajorComponentCode", "ex) B05XA01", "퇴원투약내역/주성분코드(ATC 코드)는 1~7자리 이어야 합니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_MAJORCOMPONENTCODE_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/translation/@code", "cdaObject.DischargeMedications.MajorComponentCode", "ex) B05XA01", "퇴원투약내역/주성분코드(ATC 코드) 데이터 형식을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_DOSEQUANTITY_NUMBER = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/doseQuantity/@value", "cdaObject.DischargeMedications.DoseQuantity", "ex) 8", "퇴원투약내역(용량)은 숫자 이어야 합니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_DOSEQUANTITY_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/doseQuantity/@value", "cdaObject.DischargeMedications.DoseQuantity", "ex) 8", "퇴원투약내역(용량)이 없습니다.");

        public static readonly ErrorMessages DISCHARGE_MEDICATIONDOSEQUANTITYUNIT_WITHOUT_VALUE = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/doseQuantity/@unit", "cdaObject.DischargeMedications.DoseQuantityUnit", "ex) mg", "퇴원투약내역(복용단위)는 값이 없는 문자 를 입력할 수 없습니다. ");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_DOSEQUANTITYUNIT_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/doseQuantity/@unit", "cdaObject.DischargeMedications.DoseQuantityUnit", "ex) mg", "퇴원투약내역(복용단위)이 없습니다.");

        /// <summary>
        /// Its message is word for word that of MEDICATIONNAME_MEDICATIONCODE_SAME, so only the
        /// location and model path show it concerns discharge medications.
        /// </summary>
        public static readonly ErrorMessages DISCHARGE_MEDICATIONNAME_MEDICATIONCODE_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@displayName", "cdaObject.DischargeMedications.MedicationName", "ex) Trolac 30mg (KetoROLAC)", "처방약품명과 처방약품코드는 같을 수 없습니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_NAME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@displayName", "cdaObject.DischargeMedications.MedicationName", "ex) Trolac 30mg (KetoROLAC)", "퇴원투약내역(처방약품명)이 없습니다.");

        /// <summary>
        /// Discharge KD code entries match the prescription ones: digits only, length 9 or 13, or
        /// missing.
        /// </summary>
        public static readonly ErrorMessages DISCHARGE_MEDICATION_CODE_NUMBER = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@code", "cdaObject.DischargeMedications.MedicationCode", "ex) KD코드", "퇴원투약내역/처방약품코드(KD코드)는 숫자 이어야 합니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_CODE_LENGTH = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@code", "cdaObject.DischargeMedications.MedicationCode", "ex) KD코드", "퇴원투약내역/처방약품코드(KD코드)는 13자리 또는 9자리 이어야 합니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATION_CODE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/consumable/manufacturedProduct/manufacturedMaterial/code/@code", "cdaObject.DischargeMedications.MedicationCode", "ex) KD코드", "퇴원투약내역/처방약품코드(KD코드)가 없습니다.");

        /// <summary>
        /// The discharge prescription time comes from the IVL_TS effectiveTime low value and
        /// accepts 8, 12 or 14 character layouts.
        /// </summary>
        public static readonly ErrorMessages DISCHARGE_MEDICATIONS_STARTDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/effectiveTime[@xsi:type='IVL_TS’]/low/@value", "cdaObject.DischargeMedications.StartDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "퇴원투약내역의 처방일시가 없습니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATIONS_STARTDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/entry/substanceAdministration/effectiveTime[@xsi:type='IVL_TS’]/low/@value", "cdaObject.DischargeMedications.StartDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "퇴원투약내역의 처방일시의 데이터 포맷을 확인해주시기 바랍니다.");

        /// <summary>
        /// The discharge start time is read from the first cell of each narrative table row, like
        /// the prescription-side BeginningDate.
        /// </summary>
        public static readonly ErrorMessages DISCHARGE_MEDICATIONS_BEGINNINGDATE_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/text/table/tbody/tr/td[1]", "cdaObject.DischargeMedications.BeginningDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "퇴원약물처방내역의 투약시작일시의 데이터 포맷을 확인해주시기 바랍니다.");
        public static readonly ErrorMessages DISCHARGE_MEDICATIONS_BEGINNINGDATE_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='10183-2’]/section/text/table/tbody/tr/td[1]", "cdaObject.DischargeMedications.BeginningDate", "YYYYMMDD / yyyyMMddHHmm/ yyyyMMddHHmmss", "퇴원약물처방내역의 투약시작일시가 없습니다.");

        /// <summary>
        /// The first-aid time reuses the procedures effectiveTime location but maps to a top-level
        /// FirstAidTime. It accepts only yyyyMMddHHmm, 12 characters, so a date alone fails.
        /// </summary>
        public static readonly ErrorMessages PROCEDURES_FIRSTAIDTIME_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='47519-4’]/section/entry/procedure/effectiveTime/@value", "cdaObject.FirstAidTime", "yyyyMMddHHmm", "응급처치시간의 데이터 포맷을 확인해주시기 바랍니다.");
        /// <summary>
        /// The arrival time sits in cell td[0] of the transfer section table. It expects
        /// YYYYMMDDHHMM, 12 characters; the missing-value example carries an ex) prefix and the
        /// format example does not.
        /// </summary>
        public static readonly ErrorMessages ARRIVALTIME_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/text/table/tbody/tr/td[0]", "cdaObject.ArrivalTime", "ex) YYYYMMDDHHMM", "도착시간이 없습니다.");

        public static readonly ErrorMessages ARRIVALTIME_FORMAT = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section/text/table/tbody/tr/td[0]", "cdaObject.ArrivalTime", "YYYYMMDDHHMM", "도착시간의 데이터 포맷을 확인해주시기 바랍니다.");
        /// <summary>
        /// Reports a missing transfer-decision reason, located at the section element with code
        /// 42349-1 as a whole.
        /// </summary>
        public static readonly ErrorMessages REASONFORTRANSFER_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='42349-1’]/section", "cdaObject.ReasonForTransfer", "ex) 이송결정 이유", "이송결정 이유가 없습니다.");
        /// <summary>
        /// Absence of the entire procedures section, distinct from the missing first-aid cell
        /// below.
        /// </summary>
        public static readonly ErrorMessages PROCEDURES_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='47519-4’]/section", "cdaObject.Procedures", "ex) 처치내역", "처치내역이 없습니다.");
        /// <summary>
        /// The first-aid description is read from cell td[2] of the procedures narrative table, and
        /// its example is a free-text action.
        /// </summary>
        public static readonly ErrorMessages PROCEDURES_FIRSTAID_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='47519-4’]/section/text/table/tbody/tr/td[2]", "cdaObject.Procedures.FirstAid", "ex) 대퇴부 출혈로 인한 지혈조치", "처치내역의 응급처치사항이 없습니다.");

        /// <summary>
        /// Assessment entries report a missing section and, separately, a missing paragraph of
        /// findings and precautions within its text.
        /// </summary>
        public static readonly ErrorMessages ASSESSMENT_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='51848-0’]/section", "cdaObject.Assessment", "ex) 소견 및 주의사항", "소견 및 주의사항이 없습니다.");
        public static readonly ErrorMessages ASSESSMENT_ASSESSMENT_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='51848-0’]/section/text/paragraph", "cdaObject.Assessment.Assessment", "ex) 과다출혈로 인한 수혈 필요", "소견 및 주의사항의 이학적 검사결과 기타 소견 및 주의사항 이 없습니다.");

        /// <summary>
        /// Both vital-sign entries map to VitalSigns.Distinction and the same list item location.
        /// The before and after first-aid measurements are told apart only by example and message.
        /// </summary>
        public static readonly ErrorMessages PRE_VITALSIGNS_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='8716-3’]/section/text/list/item", "cdaObject.VitalSigns.Distinction", "ex) 응급처치 전", "생체신호 및 상태/응급처치 전 이 없습니다.");
        public static readonly ErrorMessages AFTER_VITALSIGNS_NULL = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='8716-3’]/section/text/list/item", "cdaObject.VitalSigns.Distinction", "ex) 응급처치 후", "생체신호 및 상태/응급처치 후 가 없습니다.");

        /// <summary>
        /// The mental-status example lists the accepted states separated by slashes. The message
        /// asks to check the level-of-consciousness value when it matches none of them.
        /// </summary>
        public static readonly ErrorMessages VITALSIGNS_MENTALSTATUS_SAME = new ErrorMessages("ClinicalDocument/component/StructuredBody/component[section/code/@code='8716-3’]/section/text/list/item/tbody[5]", "cdaObject.VitalSigns.MentalStatus", "ex) alert/drowsines/stupor/semi coma/coma ", "생체신호및상태의 의식상태 값을 확인해주시기 바랍니다.");
    }
}
