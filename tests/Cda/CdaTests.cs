/*
 * Unit tests that build sample CDAObject documents in code and check the generator, extractor and
 * validator libraries against them. Referral builds a fully valid referral note. PartialWithdrawal
 * and EmergencyTransfer build the other two document types, and EmergencyTransfer starts from a
 * Referral object. Each test mutates one field and compares the exact list of error messages the
 * validator returns. Other tests generate XML, inspect it, extract it back into an object and
 * validate it again.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using zaldeVan.HIE.HL7.CDA.Validator.Helper;

namespace zaldeVan.Tests.Cda
{
    public class CdaTests
    {
        /// <summary>
        /// The three document type identifiers the tests switch between. The round-trip test
        /// expects the generated document id root to start with the type followed by a dot.
        /// </summary>
        private const string REFERRAL = "1.2.410.100110.40.2.1.1";
        private const string EMERGENCY_TRANSFER = "1.2.410.100110.40.2.1.6";
        private const string WITHDRAWAL = "1.2.410.100110.40.2.2.1.2";

        /// <summary>A referral note with every section its checks read, all values valid.</summary>
        internal static CDAObject Referral()
        {
            // Each call returns a new object graph, so tests may null or replace members without
            // affecting other tests or the MemberData rows.
            return new CDAObject
            {
                DocumentInformation = new DocumentInformationObject { DocumentType = REFERRAL, RequestNumber = "3111000024011500001", Title = "진료의뢰서" },
                Author = new AuthorObject { DepartmentCode = "0100" },
                Custodian = new CustodianObject { Id = "31110000", Name = "서울병원" },
                InformationRecipient = new[] { new InformationRecipientObject { Id = "11101318.0100", DepartmentCode = "0200" } },
                Patient = new PatientObject { LocalId = "EZ001", DateOfBirth = "19800101" },
                Problems = new[] { new ProblemObject { ProblemCode = "N18.9", ProblemName = "Chronic kidney disease", ProblemName_KOR = "만성 신장병", StartDate = "20240110" } },
                Medications = new[] { new MedicationObject { MedicationCode = "644900310", MedicationName = "Trolac 30mg", MajorComponentCode = "M01AB15",
                    DoseQuantity = "8", DoseQuantityUnit = "mg", StartDate = "202401101030", BeginningDate = "20240111" } },
                LaboratoryTests = new[]
                {
                    new LaboratoryTestObject { EntryCode = "B1010", EntryName = "EDTA BLZ", Extension = "Specimen", TestCode = "WBC01", TestName = "WBC", Date = "20240110", ResultValue = "6.5" },
                    new LaboratoryTestObject { EntryCode = "R2010", EntryName = "Chest", Extension = "Radiology", TestCode = "CXR01", TestName = "Chest PA", Date = "202401101100",
                        WebPacsBaseURL = "https://localhost/viewer", AccessionNumber = "ACC1", KosUid = "1.2.3.4" }
                },
                Allergies = new[] { new AllergyObject { Allergy = "Codeine", StartDate = "20200101" } },
                Procedures = new[] { new ProcedureObject { Date = "20240105", FirstAid = "지혈", FirstAidTime = "202401051200" } },
                PlanOfTreatment = new PlanOfTreatmentObject { PlannedDate = "202401201030" },
                ReferralTransferInformation = new ReferralTransferInformationObject { ReferralCurrentStatus = "01", ReferralClinicalReason = "02", NonClinicalReason = "01" },
                ReasonForReferral = "정밀검사"
            };
        }

        /// <summary>
        /// Each department code in the withdrawal list is all digits, so this object is expected to
        /// validate cleanly until a test replaces the list.
        /// </summary>
        private static CDAObject PartialWithdrawal()
        {
            return new CDAObject
            {
                DocumentInformation = new DocumentInformationObject { DocumentType = WITHDRAWAL, Title = "진료정보교류에 관한 개인정보 제공 부분‧전체 철회서" },
                Author = new AuthorObject { DepartmentCode = "0100" },
                Custodian = new CustodianObject { Id = "31110000", Name = "서울병원" },
                Patient = new PatientObject { LocalId = "EZ001", DateOfBirth = "19800101" },
                Withdrawal = new WithdrawalObject { PolicyType = PrivacyPolicyType.PartialAllow, WithdrawalDate = "20240115", WithdrawalDepartmentCodes = new[] { "0100", "0300" } }
            };
        }

        /// <summary>
        /// The referral's DocumentInformation is replaced by a new one that has no RequestNumber.
        /// DischargeMedications is given the same array instance as Medications.
        /// </summary>
        private static CDAObject EmergencyTransfer()
        {
            var o = Referral();
            o.DocumentInformation = new DocumentInformationObject { DocumentType = EMERGENCY_TRANSFER, Title = "응급환자전원소견서" };
            o.DischargeMedications = o.Medications;
            o.VitalSigns = new[]
            {
                new VitalSignsObject { Date = "20240105", MentalStatus = "alert", DistinctionString = "PreProcedure" },
                new VitalSignsObject { Date = "20240105", MentalStatus = "stupor", DistinctionString = "PostProcedure" }
            };
            o.Assessment = new AssessmentObject { Assessment = "수혈 필요" };
            o.ArrivalTime = "202401051130";
            o.ReasonForTransfer = "전문 치료";
            return o;
        }

        /// <summary>
        /// Insurer and both consent flags default to null. The insurer-and-consent test is the only
        /// one that passes them.
        /// </summary>
        private static ValidatedCDAResult Validate(CDAObject o, string insurer = null, string patConsent = null, string staffConsent = null)
        {
            return new CdaValidatorLibrary().ValidateCdaObject(o, insurer, patConsent, staffConsent);
        }

        private static string[] Messages(ValidatedCDAResult r)
        {
            // A null ErrorMessages is read as an empty list, so tests can compare a passing result
            // against an empty array.
            return (r.ErrorMessages ?? new ErrorMessages[0]).Select(e => e.ErrorMessage).ToArray();
        }

        /// <summary>
        /// Author is removed in both cases, yet each case expects at most one type-level message.
        /// An unlisted type gets a single "not a validation target" message, and a null type yields
        /// no messages at all.
        /// </summary>
        [Theory]
        [InlineData("1.2.410.100110.40.2.9.9", "해당 CDA는 검증대상이 아닙니다.")]
        [InlineData(null, null)]
        public void Validate_DocumentTypeSwitch_UnlistedTypeIsRejectedAndMissingTypeSkipped(string documentType, string message)
        {
            var o = Referral();
            o.DocumentInformation.DocumentType = documentType;
            o.Author = null;
            Assert.Equal(message == null ? new string[0] : new[] { message }, Messages(Validate(o)));
        }

        /// <summary>
        /// The same non-numeric code "01B0" is supplied under both policies. Only PartialAllow is
        /// expected to report the numeric-code error; AllowNone reports nothing.
        /// </summary>
        [Theory]
        [InlineData(PrivacyPolicyType.PartialAllow, "동의철회 진료과 코드는 숫자 이어야 합니다.")]
        [InlineData(PrivacyPolicyType.AllowNone, null)]
        public void Validate_WithdrawalPolicy_OnlyPartialWithdrawalChecksDepartmentCodes(PrivacyPolicyType policy, string message)
        {
            var o = PartialWithdrawal();
            o.Withdrawal.PolicyType = policy;
            o.Withdrawal.WithdrawalDepartmentCodes = new[] { "01B0" };
            Assert.Equal(message == null ? new string[0] : new[] { message }, Messages(Validate(o)));
        }

        [Fact]
        public void Validate_EmergencyTransferNote_NeedsVitalSignsAfterCare()
        {
            var o = EmergencyTransfer();
            // A Result of "0" is what every test here treats as a document that passed validation.
            Assert.Equal("0", Validate(o).Result);

            o.VitalSigns = o.VitalSigns.Take(1).ToArray();
            Assert.Equal(new[] { "생체신호 및 상태/응급처치 후 가 없습니다." }, Messages(Validate(o)));
        }

        /// <summary>
        /// Insurer "4" with patient consent "Y" runs the check even when staff consent is lowercase
        /// "y". Staff consent "N" skips the check, so a missing ReferralTransferInformation goes
        /// unreported.
        /// </summary>
        [Theory]
        [InlineData("4", "Y", "y", true)]
        [InlineData("4", "Y", "N", false)]
        public void Validate_ReferralCodes_CheckedOnlyForHiraInsurerWithBothConsents(string insurer, string patConsent, string staffConsent, bool checkedRule)
        {
            var o = Referral();
            o.ReferralTransferInformation = null;
            Assert.Equal(checkedRule ? new[] { "의뢰/회송정보가 없습니다." } : new string[0], Messages(Validate(o, insurer, patConsent, staffConsent)));
        }

        /// <summary>
        /// Supplies one document of each type to the round-trip theory.
        /// </summary>
        public static TheoryData<CDAObject> Documents()
        {
            return new TheoryData<CDAObject> { Referral(), PartialWithdrawal(), EmergencyTransfer() };
        }

        [Theory]
        [MemberData(nameof(Documents))]
        public void GenerateCda_ReadsBackToSameObjectAndValidates(CDAObject source)
        {
            // Generates XML from the source object, checks the root, id and custodian nodes,
            // extracts an object back, and validates the XML through the string overload.
            string xml = new CdaDocumentLibrary().GenerateCDA(source);

            var root = XElement.Parse(xml);
            XNamespace v3 = "urn:hl7-org:v3";
            Assert.Equal(v3 + "ClinicalDocument", root.Name);
            Assert.StartsWith(source.DocumentInformation.DocumentType + ".", (string)root.Element(v3 + "id").Attribute("root"));
            // The custodian Id "31110000" from the sample objects is expected at the end of the
            // first custodian child's root attribute.
            Assert.Equal("1.2.410.100110.10.31110000", (string)root.Descendants(v3 + "representedCustodianOrganization").Single().Elements().First().Attribute("root"));

            var back = new CdaExtractorLibrary().ExtractCDA(xml);
            // Compares the XML serializations of the source and the extracted object, so each
            // serialized member must survive generation and extraction unchanged.
            Assert.Equal(XmlSerializer<CDAObject>.Serialize(source), XmlSerializer<CDAObject>.Serialize(back));
            Assert.Equal("0", new CdaValidatorLibrary().ValidateCdaObject(xml).Result);
        }

        [Fact]
        public void GenerateCda_CodeTableRowOverridesBloodSugarCode()
        {
            var o = Referral();
            o.ETC = new ETCObject { BloodSugar = new[] { new BloodSugarObject { Date = "20240110", Value = "126" } } };
            XNamespace v3 = "urn:hl7-org:v3";
            // Regenerates the document on each call, so any difference in the code comes only from
            // the library instance passed in.
            System.Func<CdaDocumentLibrary, XElement> code = lib =>
                XElement.Parse(lib.GenerateCDA(o)).Descendants(v3 + "entry").Elements(v3 + "observation").Single().Element(v3 + "code");

            // Without a code table, the generator is expected to emit "2339-0" for blood sugar.
            Assert.Equal("2339-0", (string)code(new CdaDocumentLibrary()).Attribute("code"));

            // A code table row whose COMN_CD becomes the emitted code attribute and whose OPT_1
            // becomes codeSystemName.
            var row = new CdaCommonCode { COMN_CD = "D3021", COMN_CD_NM = "혈당 - 간이혈당기 측정", OPT_1 = "ELDERICT", OPT_2 = "Glucose" };
            var library = new CdaDocumentLibrary(new System.Collections.Generic.List<CdaCommonCode> { row });
            var overridden = code(library);
            Assert.Equal("D3021", (string)overridden.Attribute("code"));
            Assert.Equal("ELDERICT", (string)overridden.Attribute("codeSystemName"));

            // Even with the overridden code, extraction is expected to recover the reading's value
            // "126".
            var back = new CdaExtractorLibrary().ExtractCDA(library.GenerateCDA(o));
            Assert.Equal("126", back.ETC.BloodSugar.Single().Value);
        }
    }
}
