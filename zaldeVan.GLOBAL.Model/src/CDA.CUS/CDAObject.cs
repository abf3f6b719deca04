/*
 * Plain data holders for one clinical document, grouped by section: CDAObject is the root, with a
 * single object for each part that occurs once and an array for each part that repeats. No type
 * here has a constructor or any logic, so every reference member, arrays included, starts null and
 * a reader must check it before use. Apart from PolicyType, every value is a string, and nothing
 * here parses or checks dates or codes, so a value in the wrong format passes through unchanged.
 */
using System;

namespace zaldeVan.GLOBAL.Model.CDA.CUS
{
    /// <summary>
    /// The project's own form of one clinical document: what CdaDocumentLibrary.GenerateCDA writes
    /// as CDA R2 and CdaExtractorLibrary.ExtractCDA reads back. Dates are text (yyyyMMdd,
    /// yyyyMMddHHmm or yyyyMMddHHmmss), codes are text.
    /// </summary>
    public class CDAObject
    {
        public DocumentInformationObject DocumentInformation { get; set; }
        public AuthorObject Author { get; set; }
        public CustodianObject Custodian { get; set; }
        /// <summary>
        /// An array, so a document can name several recipients, each with its own Id and
        /// DepartmentCode.
        /// </summary>
        public InformationRecipientObject[] InformationRecipient { get; set; }
        public PatientObject Patient { get; set; }
        public ConsentObject Consent { get; set; }
        /// <summary>
        /// Consent and Withdrawal are separate members and nothing here ties them together; either
        /// can be set or left null on its own.
        /// </summary>
        public WithdrawalObject Withdrawal { get; set; }
        public ProblemObject[] Problems { get; set; }
        public MedicationObject[] Medications { get; set; }
        /// <summary>
        /// DischargeMedications reuses MedicationObject, so only the member an entry sits in tells
        /// it apart from an ordinary medication.
        /// </summary>
        public MedicationObject[] DischargeMedications { get; set; }
        public LaboratoryTestObject[] LaboratoryTests { get; set; }
        public AllergyObject[] Allergies { get; set; }
        public ProcedureObject[] Procedures { get; set; }
        /// <summary>
        /// PlanOfTreatment, ImageReading, ReferralTransferInformation and Assessment are single
        /// objects, unlike the repeating sections above them.
        /// </summary>
        public PlanOfTreatmentObject PlanOfTreatment { get; set; }
        public ImmunizationObject[] Immunizations { get; set; }
        public VitalSignsObject[] VitalSigns { get; set; }
        public InfectionObject[] Infections { get; set; }
        public ImageReadingObject ImageReading { get; set; }
        public ReferralTransferInformationObject ReferralTransferInformation { get; set; }
        public AssessmentObject Assessment { get; set; }
        /// <summary>
        /// These three values sit directly on the root as strings, not inside a section object.
        /// </summary>
        public string ArrivalTime { get; set; }
        public string ReasonForReferral { get; set; }
        public string ReasonForTransfer { get; set; }
        public ETCObject ETC { get; set; }
    }

    /// <summary>Withdrawal scope: nothing stays allowed (whole withdrawal) or part stays allowed.</summary>
    public enum PrivacyPolicyType
    {
        /// <summary>
        /// AllowNone is listed first, so its value is 0, and a new WithdrawalObject's PolicyType
        /// holds AllowNone until it is set.
        /// </summary>
        AllowNone,
        PartialAllow
    }

    /// <summary>DocumentType is the document type OID (1.2.410.100110.40.2.x).</summary>
    public class DocumentInformationObject
    {
        public string DocumentType { get; set; }
        public string RequestNumber { get; set; }
        public string Title { get; set; }
    }

    public class AuthorObject
    {
        public string DepartmentCode { get; set; }
    }

    public class CustodianObject
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class InformationRecipientObject
    {
        public string Id { get; set; }
        public string DepartmentCode { get; set; }
    }

    public class PatientObject
    {
        public string LocalId { get; set; }
        public string DateOfBirth { get; set; }
    }

    public class ConsentObject
    {
        public string ConsentTime { get; set; }
    }

    public class WithdrawalObject
    {
        public PrivacyPolicyType PolicyType { get; set; }
        /// <summary>
        /// Department codes as text; the array is null by default, and nothing here requires it to
        /// be filled for either policy type.
        /// </summary>
        public string[] WithdrawalDepartmentCodes { get; set; }
        public string WithdrawalDate { get; set; }
    }

    public class ProblemObject
    {
        public string ProblemName { get; set; }
        public string ProblemCode { get; set; }
        /// <summary>
        /// A second name string kept beside ProblemName; ProblemCode is the only coded value of the
        /// three.
        /// </summary>
        public string ProblemName_KOR { get; set; }
        public string StartDate { get; set; }
    }

    public class MedicationObject
    {
        public string MajorComponentCode { get; set; }
        public string DoseQuantity { get; set; }
        public string DoseQuantityUnit { get; set; }
        public string MedicationName { get; set; }
        public string MedicationCode { get; set; }
        /// <summary>
        /// StartDate and BeginningDate are two separate date strings, and nothing here derives one
        /// from the other.
        /// </summary>
        public string StartDate { get; set; }
        public string BeginningDate { get; set; }
    }

    /// <summary>Extension is the test kind: Specimen, Pathology, Radiology, Functional or None.
    /// ResultValue and the PACS viewer link (WebPacsBaseURL, AccessionNumber, KosUid) fill the
    /// lab table row that RadiologyExtractUtil reads.</summary>
    public class LaboratoryTestObject
    {
        public string EntryName { get; set; }
        public string EntryCode { get; set; }
        public string Extension { get; set; }
        public string TestName { get; set; }
        public string TestCode { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// ResultValue is text, so a numeric result and any unit written with it stay unparsed.
        /// </summary>
        public string ResultValue { get; set; }
        public string WebPacsBaseURL { get; set; }
        public string AccessionNumber { get; set; }
        public string KosUid { get; set; }
    }

    public class AllergyObject
    {
        public string Allergy { get; set; }
        public string StartDate { get; set; }
    }

    public class ProcedureObject
    {
        public string Date { get; set; }
        public string FirstAid { get; set; }
        public string FirstAidTime { get; set; }
    }

    public class PlanOfTreatmentObject
    {
        public string PlannedDate { get; set; }
    }

    public class ImmunizationObject
    {
        public string Date { get; set; }
    }

    /// <summary>DistinctionString is PreProcedure or PostProcedure (before or after emergency care).</summary>
    public class VitalSignsObject
    {
        public string Date { get; set; }
        public string MentalStatus { get; set; }
        /// <summary>
        /// A string rather than an enum, so any spelling can be assigned here without error.
        /// </summary>
        public string DistinctionString { get; set; }
    }

    public class InfectionObject
    {
        public string OnsetDate { get; set; }
        public string DiagnosisDate { get; set; }
        public string ReportedDate { get; set; }
    }

    public class ImageReadingObject
    {
        public string PerformDate { get; set; }
        public string ReadingDate { get; set; }
    }

    public class ReferralTransferInformationObject
    {
        /// <summary>
        /// Referral and transfer reasons are kept as separate clinical and non-clinical strings.
        /// </summary>
        public string ReferralCurrentStatus { get; set; }
        public string ReferralClinicalReason { get; set; }
        public string NonClinicalReason { get; set; }
        public string TransferType { get; set; }
        public string TransferClinicalReason { get; set; }
        public string TransferNonClinicalReason { get; set; }
    }

    public class AssessmentObject
    {
        public string Assessment { get; set; }
    }

    /// <summary>Other measurements. A blood sugar reading is written as a specimen test whose codes
    /// come from the code-table row the caller passes (D3021 / ELDERICT / Glucose).</summary>
    public class ETCObject
    {
        /// <summary>
        /// An array, so several readings can be held; each pairs a Date with a Value.
        /// </summary>
        public BloodSugarObject[] BloodSugar { get; set; }
    }

    public class BloodSugarObject
    {
        public string Date { get; set; }
        /// <summary>
        /// The reading is text and has no unit member of its own.
        /// </summary>
        public string Value { get; set; }
    }
}
