/*
 * Builds a CDA R2 document from a CDAObject and returns it as XML text. GenerateCDA validates the
 * document type and looks up its LOINC code. It then fills in the header: id, patient, author,
 * custodian and recipients. It calls ServiceEvent for consent data and Sections for the body, and
 * serializes the finished tree. Sections is an iterator that yields one section for each populated
 * part of the CDAObject, in a fixed order. Each section gets a narrative from Table, Row and Para,
 * and most also get coded entries. A static sequence counter, shared by all instances, keeps
 * document ids apart, while each instance keeps its own code rows for coding blood glucose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.CDA.STD;
using VS = zaldeVan.GLOBAL.ValueSet.CDA;

namespace zaldeVan.HIE.HL7.CDA.Generator.Helper
{
    /// <summary>
    /// Writes a CDAObject as a CDA R2 document (urn:hl7-org:v3). Each field stands where
    /// CdaValidatorResource's path names it, so CdaExtractorLibrary reads back the same values.
    /// The document id root is the document type OID plus a time-and-sequence suffix; the
    /// institution OID is 1.2.410.100110.10.{institution code}.
    /// </summary>
    public class CdaDocumentLibrary
    {
        /// <summary>
        /// The LOINC code system OID, used for the document code and as the default code system of
        /// every section.
        /// </summary>
        internal const string LOINC = "2.16.840.1.113883.6.1";
        internal const string INSTITUTION_OID = "1.2.410.100110.10.";
        /// <summary>
        /// The codeSystemName on a lab organizer's translation. That translation carries the test
        /// kind taken from LaboratoryTestObject.Extension.
        /// </summary>
        internal const string LAB_KIND = "LabType";
        /// <summary>
        /// These template ids are added after the document type's own template, and only for
        /// consent and withdrawal documents.
        /// </summary>
        internal static readonly string[] BPPC_TEMPLATES = { "1.3.6.1.4.1.19376.1.5.3.1.1.7", "1.3.6.1.4.1.19376.1.5.3.1.1.1", "2.16.840.1.113883.3.445.1.1" };

        /// <summary>Document type OID to its LOINC document code and name (008's value sets).</summary>
        private static readonly Dictionary<string, string[]> DocumentKinds = new Dictionary<string, string[]>
        {
            { VS.DocumentType.REFERRAL_NOTE.Code, new[] { VS.DocumentCode.REFERRAL_NOTE.Code, VS.DocumentCode.REFERRAL_NOTE.Name } },
            { VS.DocumentType.TRANSFER_SUMMARY.Code, new[] { VS.DocumentCode.TRANSFER_SUMMARY.Code, VS.DocumentCode.TRANSFER_SUMMARY.Name } },
            { VS.DocumentType.CONSULTATION_NOTE.Code, new[] { VS.DocumentCode.CONSULTATION_NOTE.Code, VS.DocumentCode.CONSULTATION_NOTE.Name } },
            { VS.DocumentType.CARE_RECORD_SUMMARY.Code, new[] { VS.DocumentCode.CARE_RECORD_SUMMARY.Code, VS.DocumentCode.CARE_RECORD_SUMMARY.Name } },
            { VS.DocumentType.DIAGNOSTIC_IMAGING_REPORT.Code, new[] { VS.DocumentCode.DIAGNOSTIC_IMAGING_REPORT.Code, VS.DocumentCode.DIAGNOSTIC_IMAGING_REPORT.Name } },
            { VS.DocumentType.EMERGENCY_TRANSFER_NOTE.Code, new[] { VS.DocumentCode.EMERGENCY_TRANSFER_NOTE.Code, VS.DocumentCode.EMERGENCY_TRANSFER_NOTE.Name } },
            { VS.DocumentType.EMERGENCY_CONSULT_NOTE.Code, new[] { VS.DocumentCode.EMERGENCY_CONSULT_NOTE.Code, VS.DocumentCode.EMERGENCY_CONSULT_NOTE.Name } },
            { VS.DocumentType.CONSENT_DOCUMENT.Code, new[] { VS.DocumentCode.CONSENT_DOCUMENT.Code, VS.DocumentCode.CONSENT_DOCUMENT.Name } },
            { VS.DocumentType.WITHDRAWAL_DOCUMENT.Code, new[] { VS.DocumentCode.WITHDRAWAL_DOCUMENT.Code, VS.DocumentCode.WITHDRAWAL_DOCUMENT.Name } },
        };

        /// <summary>Narrative names of the test kinds, as RadiologyExtractUtil looks them up.</summary>
        internal static readonly Dictionary<string, string> LabKindNames = new Dictionary<string, string>
        {
            { VS.LabType.SpecimenString, "검체검사" }, { VS.LabType.PathologyString, "병리검사" },
            { VS.LabType.RadiologyString, "영상검사" }, { VS.LabType.FunctionalString, "기능검사" }, { "None", "기타검사" }
        };

        /// <summary>
        /// The counter is static, so every instance and thread shares it, and Interlocked.Increment
        /// gives each concurrent call a distinct number. It starts at a random point below 100000,
        /// which makes it less likely that two processes starting in the same millisecond produce
        /// the same id.
        /// </summary>
        private static int sequence = new Random().Next(100000);

        /// <summary>Built-in code rows; a row given to the constructor replaces the one for the same analyte (OPT_2).</summary>
        private readonly List<CdaCommonCode> commonCodes = new List<CdaCommonCode>
        {
            new CdaCommonCode { COMN_CD = "2339-0", COMN_CD_NM = "Glucose [Mass/volume] in Blood", OPT_1 = "LOINC", OPT_2 = "Glucose" }
        };

        /// <summary>
        /// With no rows given, only the built-in Glucose row is used.
        /// </summary>
        public CdaDocumentLibrary()
        {
        }

        /// <summary>
        /// A null list counts as empty. Each incoming row first removes every existing row with the
        /// same OPT_2 and is then added. For example, two Glucose rows in the list leave only the
        /// second, and a row with a new OPT_2 is simply appended.
        /// </summary>
        public CdaDocumentLibrary(List<CdaCommonCode> commonCodes)
        {
            foreach (var row in commonCodes ?? new List<CdaCommonCode>())
            {
                this.commonCodes.RemoveAll(r => r.OPT_2 == row.OPT_2);
                this.commonCodes.Add(row);
            }
        }

        public string GenerateCDA(CDAObject cdaObject)
        {
            if (cdaObject == null)
                throw new ArgumentException("IsNullObject: CDAObject");

            // A missing DocumentInformation is replaced by an empty one, so its null DocumentType
            // fails the check below with InvalidParameter instead of a NullReferenceException.
            var info = cdaObject.DocumentInformation ?? new DocumentInformationObject();
            string[] kind;
            // Only the document type OIDs keyed in DocumentKinds are accepted. kind[0] is the
            // LOINC document code and kind[1] its display name.
            if (info.DocumentType == null || !DocumentKinds.TryGetValue(info.DocumentType, out kind))
                throw new ArgumentException("InvalidParameter: DocumentInformation.DocumentType");

            // Consent and withdrawal documents get the BPPC templates in addition to their own
            // template.
            bool isConsent = info.DocumentType == VS.DocumentType.CONSENT_DOCUMENT.Code || info.DocumentType == VS.DocumentType.WITHDRAWAL_DOCUMENT.Code;
            // Without a custodian this stays null, and the patient and author ids are then written
            // with a null root.
            string institutionOid = cdaObject.Custodian != null ? INSTITUTION_OID + cdaObject.Custodian.Id : null;
            // now has second precision and is used for both effectiveTime and the author time. The
            // document id makes its own DateTime.Now call with milliseconds, so the two values can
            // differ.
            string now = DateTime.Now.ToString("yyyyMMddHHmmss");

            // Template order is the document type first, then the BPPC templates. The id root is
            // the type OID, then a 17-digit timestamp, then the counter. Each recipient's OIDs
            // come from its own Id rather than from the custodian: the department code is the
            // organization's extension, and the Id is the extension of its parent organization.
            // Sections is enumerated here by ToArray, so every section is built before
            // serialization.
            var doc = new POCD_MT000040ClinicalDocument
            {
                typeId = new POCD_MT000040InfrastructureRoottypeId { root = "2.16.840.1.113883.1.3", extension = "POCD_HD000040" },
                templateId = new[] { info.DocumentType }.Concat(isConsent ? BPPC_TEMPLATES : new string[0]).Select(t => new II { root = t }).ToArray(),
                id = new II { root = info.DocumentType + "." + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "." + Interlocked.Increment(ref sequence), extension = info.RequestNumber },
                code = new CE { code = kind[0], codeSystem = LOINC, codeSystemName = "LOINC", displayName = kind[1] },
                title = info.Title == null ? null : new ST { Text = new[] { info.Title } },
                effectiveTime = new TS { value = now },
                confidentialityCode = new CE { code = "N", codeSystem = "2.16.840.1.113883.5.25" },
                languageCode = new CS { code = "ko-KR" },
                recordTarget = new[] { new POCD_MT000040RecordTarget { patientRole = new POCD_MT000040PatientRole {
                    id = new[] { new II { root = institutionOid, extension = cdaObject.Patient?.LocalId } },
                    patient = cdaObject.Patient == null ? null : new POCD_MT000040Patient { birthTime = new TS { value = cdaObject.Patient.DateOfBirth } } } } },
                author = new[] { new POCD_MT000040Author { time = new TS { value = now }, assignedAuthor = new POCD_MT000040AssignedAuthor {
                    id = new[] { new II { root = institutionOid } },
                    representedOrganization = cdaObject.Author == null ? null : new POCD_MT000040Organization { id = new[] { new II { root = institutionOid, extension = cdaObject.Author.DepartmentCode } } } } } },
                custodian = cdaObject.Custodian == null ? null : new POCD_MT000040Custodian { assignedCustodian = new POCD_MT000040AssignedCustodian {
                    representedCustodianOrganization = new POCD_MT000040CustodianOrganization {
                        id = new[] { new II { root = institutionOid, extension = cdaObject.Custodian.Id } },
                        name = cdaObject.Custodian.Name == null ? null : new ON { Text = new[] { cdaObject.Custodian.Name } } } } },
                informationRecipient = cdaObject.InformationRecipient?.Select(r => new POCD_MT000040InformationRecipient { intendedRecipient = new POCD_MT000040IntendedRecipient {
                    receivedOrganization = new POCD_MT000040Organization {
                        id = new[] { new II { root = INSTITUTION_OID + r.Id, extension = r.DepartmentCode } },
                        asOrganizationPartOf = new POCD_MT000040OrganizationPartOf { wholeOrganization = new POCD_MT000040Organization { id = new[] { new II { root = INSTITUTION_OID + r.Id, extension = r.Id } } } } } } }).ToArray(),
                documentationOf = ServiceEvent(cdaObject),
                component = new POCD_MT000040Component2 { Item = new POCD_MT000040StructuredBody { component = Sections(cdaObject).ToArray() } }
            };

            return XmlSerializer<POCD_MT000040ClinicalDocument>.Serialize(doc);
        }

        /// <summary>Consent or withdrawal: the policy code and its date as serviceEvent/effectiveTime/low.</summary>
        private static POCD_MT000040DocumentationOf[] ServiceEvent(CDAObject o)
        {
            // Returns null when there is no consent or withdrawal, so no documentationOf element
            // is written.
            if (o.Consent == null && o.Withdrawal == null)
                return null;

            // If both are set, Consent takes precedence. A withdrawal is coded as partial only
            // when its PolicyType is PartialAllow, and as a full withdrawal otherwise.
            string policy = o.Consent != null ? VS.PrivacyPolicyType.ENTIRE_CONSENT.Code
                : o.Withdrawal.PolicyType == PrivacyPolicyType.PartialAllow ? VS.PrivacyPolicyType.PARTIAL_WITHDRAWAL.Code : VS.PrivacyPolicyType.ENTIRE_WITHDRAWAL.Code;
            // The policy code uses the POLICYIDENTIFIER code as its code system, and the consent
            // or withdrawal date becomes effectiveTime/low.
            return new[] { new POCD_MT000040DocumentationOf { serviceEvent = new POCD_MT000040ServiceEvent {
                code = new CE { code = policy, codeSystem = VS.PrivacyPolicyType.POLICYIDENTIFIER.Code },
                effectiveTime = Low(o.Consent != null ? o.Consent.ConsentTime : o.Withdrawal.WithdrawalDate) } } };
        }

        /// <summary>
        /// Each block below is independent and yields at most one section. The order of the blocks
        /// is the order of the sections in the document.
        /// </summary>
        private IEnumerable<POCD_MT000040Component3> Sections(CDAObject o)
        {
            // The consent block uses the same precedence as ServiceEvent. When Consent is set, w
            // may be null, so every use of w in this block is either guarded or reached only when
            // Consent is null.
            if (o.Consent != null || o.Withdrawal != null)
            {
                var w = o.Withdrawal;
                // Eight label and value rows. The two rows with null values become empty cells
                // that are filled in or left blank.
                var rows = new[]
                {
                    new[] { "구분", o.Consent != null ? "동의" : w.PolicyType == PrivacyPolicyType.PartialAllow ? "부분철회" : "전체철회" },
                    new[] { "일자", o.Consent != null ? o.Consent.ConsentTime : w.WithdrawalDate },
                    new[] { "환자", o.Patient?.LocalId }, new[] { "요양기관", o.Custodian?.Id }, new[] { "철회기관", null },
                    new[] { "진료과", o.Author?.DepartmentCode }, new[] { "생년월일", o.Patient?.DateOfBirth }, new[] { "철회진료과", null }
                };
                var table = Table(rows);
                // Withdrawn departments: one paragraph each in row 8's second cell, where MetaGenerator's reader takes them.
                ((StrucDocTd)table.tbody[0].tr[7].Items[1]).Items = (w?.WithdrawalDepartmentCodes ?? new string[0]).Select(c => (object)Para(c)).ToArray();
                // Passing an object[] makes Section use it directly, so the narrative is the title
                // paragraph followed by the table.
                yield return Section("57016-8", "동의정보", new object[] { Para(o.DocumentInformation?.Title), table });
            }

            // Each problem gives one narrative row: start date, code, name and Korean name. It
            // also gives one act wrapping a diagnosis observation, whose KCD-coded value carries
            // the Korean name as a translation.
            if (o.Problems != null)
                yield return Section("11450-4", "진단내역", Table(o.Problems.Select(p => new[] { p.StartDate, p.ProblemCode, p.ProblemName, p.ProblemName_KOR })),
                    o.Problems.Select(p => new POCD_MT000040Act { classCode = "ACT", moodCode = "EVN", code = Cd("CONC", "2.16.840.1.113883.5.6", null), effectiveTime = Low(p.StartDate),
                        entryRelationship = new[] { new POCD_MT000040EntryRelationship { typeCode = "SUBJ", observation = new POCD_MT000040Observation { classCode = "OBS", moodCode = "EVN",
                            code = Cd("282291009", "2.16.840.1.113883.6.96", "Diagnosis"),
                            value = new ANY[] { new CD { code = p.ProblemCode, codeSystem = VS.CodeSystem.KCD.Code, displayName = p.ProblemName, translation = new[] { Cd(p.ProblemCode, VS.CodeSystem.KCD.Code, p.ProblemName_KOR) } } } } } } }));

            // Regular and discharge medications use the same builder but become separate sections
            // with different LOINC codes.
            if (o.Medications != null)
                yield return Medications("10160-0", "약물처방내역", o.Medications);
            if (o.DischargeMedications != null)
                yield return Medications("10183-2", "퇴원투약내역", o.DischargeMedications);

            // Blood sugar readings alone are enough to produce the lab section, even when
            // LaboratoryTests is null.
            var bloodSugar = o.ETC?.BloodSugar ?? new BloodSugarObject[0];
            if (o.LaboratoryTests != null || bloodSugar.Any())
            {
                var tests = o.LaboratoryTests ?? new LaboratoryTestObject[0];
                // This always finds a row, because the constructor only replaces a Glucose row
                // with another Glucose row.
                var glucose = this.commonCodes.FirstOrDefault(r => r.OPT_2 == "Glucose");
                // Tests are grouped by LabKindNames key, with a null Extension counted as None. A
                // test with a PACS URL or KOS UID gets an extra link cell: href is the URL, rel
                // the accession number and rev the KOS UID. Blood sugar rows join only the
                // specimen group, labelled with glucose.OPT_2. The final Where drops kinds that
                // have no rows.
                var items = LabKindNames.Select(k => new
                {
                    name = k.Value,
                    rows = tests.Where(t => (t.Extension ?? "None") == k.Key).Select(t => Row(t.Date, t.TestName, t.ResultValue)
                            .Concat(t.WebPacsBaseURL == null && t.KosUid == null ? new StrucDocTd[0] : new[] { new StrucDocTd { Items = new object[] {
                                new StrucDocLinkHtml { href = t.WebPacsBaseURL, rel = t.AccessionNumber, rev = t.KosUid, Text = new[] { t.TestName } } } } }).ToArray())
                        .Concat(k.Key == VS.LabType.SpecimenString ? bloodSugar.Select(b => Row(b.Date, glucose.OPT_2, b.Value)) : new object[0][]).ToList()
                }).Where(k => k.rows.Any());
                // Each remaining kind becomes one list item. The item's text is the kind's name,
                // and it holds a single table of that kind's rows.
                var list = new StrucDocList { item = items.Select(k => new StrucDocItem { Text = new[] { k.name }, Items = new object[] { new StrucDocTable { tbody = new[] { new StrucDocTbody {
                    tr = k.rows.Select(r => new StrucDocTr { Items = r }).ToArray() } } } } }).ToArray() };

                // The entries are one organizer per test, with its kind in the translation,
                // followed by one observation per blood sugar reading. Each reading is coded from
                // the glucose row and given as a quantity in mg/dL.
                yield return Section("30954-2", "검사결과", list,
                    tests.Select(t => (object)new POCD_MT000040Organizer { classCode = "CLUSTER", moodCode = "EVN",
                        code = new CD { code = t.EntryCode, displayName = t.EntryName, translation = new[] { new CD { code = t.Extension, codeSystemName = LAB_KIND } } },
                        statusCode = new CS { code = "completed" }, effectiveTime = new IVL_TS { value = t.Date },
                        component = new[] { new POCD_MT000040Component4 { Item = new POCD_MT000040Observation { classCode = "OBS", moodCode = "EVN", code = Cd(t.TestCode, null, t.TestName),
                            value = t.ResultValue == null ? null : new ANY[] { new ST { Text = new[] { t.ResultValue } } } } } } })
                    .Concat(bloodSugar.Select(b => new POCD_MT000040Observation { classCode = "OBS", moodCode = "EVN",
                        code = new CD { code = glucose.COMN_CD, displayName = glucose.COMN_CD_NM, codeSystemName = glucose.OPT_1 },
                        effectiveTime = new IVL_TS { value = b.Date }, value = new ANY[] { new PQ { value = b.Value, unit = "mg/dL" } } })));
            }

            // The narrative shows the date and allergen. In the entry, the allergen name goes into
            // the participant's playingEntity name instead of a coded value.
            if (o.Allergies != null)
                yield return Section("48765-2", "알러지 및 부작용", Table(o.Allergies.Select(a => new[] { a.StartDate, a.Allergy })),
                    o.Allergies.Select(a => new POCD_MT000040Act { classCode = "ACT", moodCode = "EVN", code = Cd("CONC", "2.16.840.1.113883.5.6", null), effectiveTime = new IVL_TS { value = a.StartDate },
                        entryRelationship = new[] { new POCD_MT000040EntryRelationship { typeCode = "SUBJ", observation = new POCD_MT000040Observation { classCode = "OBS", moodCode = "EVN",
                            code = Cd("420134006", "2.16.840.1.113883.6.96", "Propensity to adverse reactions"),
                            participant = new[] { new POCD_MT000040Participant2 { typeCode = "CSM", participantRole = new POCD_MT000040ParticipantRole {
                                playingEntity = new POCD_MT000040PlayingEntity { name = new[] { new PN { Text = a.Allergy == null ? null : new[] { a.Allergy } } } } } } } } } } }));

            // The narrative carries date, first-aid time and first aid, but each entry records
            // only the date.
            if (o.Procedures != null)
                yield return Section("47519-4", "수술/처치내역", Table(o.Procedures.Select(p => new[] { p.Date, p.FirstAidTime, p.FirstAid })),
                    o.Procedures.Select(p => new POCD_MT000040Procedure { classCode = "PROC", moodCode = "EVN", effectiveTime = new IVL_TS { value = p.Date } }));

            // The planned date is shown in the readable form that ReadableDate produces.
            if (o.PlanOfTreatment != null)
                yield return Section("18776-5", "예약관련정보", Table(new[] { new[] { ReadableDate(o.PlanOfTreatment.PlannedDate) } }));

            if (o.Immunizations != null)
                yield return Section("11369-6", "예방접종내역", Table(o.Immunizations.Select(i => new[] { i.Date })),
                    o.Immunizations.Select(i => new POCD_MT000040SubstanceAdministration { classCode = "SBADM", moodCode = "EVN", effectiveTime = new[] { new SXCM_TS { value = i.Date } } }));

            // Each vital sign becomes a list item titled by its DistinctionString, holding a
            // one-row table, plus an organizer with a level-of-consciousness observation.
            if (o.VitalSigns != null)
                yield return Section("8716-3", "생체신호 및 상태",
                    new StrucDocList { item = o.VitalSigns.Select(v => new StrucDocItem { Text = v.DistinctionString == null ? null : new[] { v.DistinctionString },
                        Items = new object[] { Table(new[] { new[] { v.Date, v.MentalStatus } }) } }).ToArray() },
                    o.VitalSigns.Select(v => new POCD_MT000040Organizer { classCode = "CLUSTER", moodCode = "EVN", code = Cd("46680005", "2.16.840.1.113883.6.96", "Vital signs"),
                        statusCode = new CS { code = "completed" },
                        component = new[] { new POCD_MT000040Component4 { Item = new POCD_MT000040Observation { classCode = "OBS", moodCode = "EVN",
                            code = Cd("80288-4", LOINC, "Level of consciousness"), effectiveTime = new IVL_TS { value = v.Date },
                            value = v.MentalStatus == null ? null : new ANY[] { new ST { Text = new[] { v.MentalStatus } } } } } } }));

            // Infections get a narrative of onset, diagnosis and reported dates, with no coded
            // entries.
            if (o.Infections != null)
                yield return Section("56838-6", "법정전염성감염성", Table(o.Infections.Select(i => new[] { i.OnsetDate, i.DiagnosisDate, i.ReportedDate })));

            if (o.ImageReading != null)
            {
                var section = Section("121070", "영상판독정보", Table(new[] { new[] { o.ImageReading.PerformDate, o.ImageReading.ReadingDate } }));
                // Section always writes the LOINC code system, so the DICOM code system is set
                // afterwards on the section it returned.
                section.section.code.codeSystem = VS.CodeSystem.DCM.Code;
                yield return section;
            }

            var referral = o.ReferralTransferInformation;
            // Any one of the four fields is enough to produce this section, even with no
            // ReferralTransferInformation.
            if (referral != null || o.ArrivalTime != null || o.ReasonForReferral != null || o.ReasonForTransfer != null)
                yield return Section("42349-1", "의뢰/회송정보", Table(new[] { new[] { o.ArrivalTime, o.ReasonForReferral, o.ReasonForTransfer } }),
                    // One act per referral/transfer code, named by the field it holds.
                    referral == null ? new POCD_MT000040Act[0] : typeof(ReferralTransferInformationObject).GetProperties().Where(p => p.GetValue(referral) != null)
                        .Select(p => new POCD_MT000040Act { classCode = "ACT", moodCode = "EVN", code = Cd(p.Name, null, null), text = new ED { Text = new[] { (string)p.GetValue(referral) } } }));

            // The assessment text is the whole narrative, as a single paragraph with no entries.
            if (o.Assessment != null)
                yield return Section("51848-0", "소견 및 주의사항", Para(o.Assessment.Assessment));
        }

        private static POCD_MT000040Component3 Medications(string code, string title, MedicationObject[] meds)
        {
            // The narrative dose joins quantity and unit with a space, so a missing part leaves
            // only the other part and the space. The entry is intent-mood with StartDate as its
            // low bound, while the narrative shows BeginningDate. The product code uses the KD
            // code system, with an ATC translation of the major component.
            return Section(code, title, Table(meds.Select(m => new[] { m.MedicationName, m.BeginningDate, m.DoseQuantity + " " + m.DoseQuantityUnit })),
                meds.Select(m => new POCD_MT000040SubstanceAdministration { classCode = "SBADM", moodCode = "INT", effectiveTime = new SXCM_TS[] { Low(m.StartDate) },
                    doseQuantity = new IVL_PQ { value = m.DoseQuantity, unit = m.DoseQuantityUnit },
                    consumable = new POCD_MT000040Consumable { manufacturedProduct = new POCD_MT000040ManufacturedProduct { Item = new POCD_MT000040Material {
                        code = new CE { code = m.MedicationCode, codeSystem = VS.CodeSystem.KD.Code, displayName = m.MedicationName, translation = new[] { Cd(m.MajorComponentCode, VS.CodeSystem.ATC.Code, null) } } } } } }));
        }

        private static POCD_MT000040Component3 Section(string code, string title, object text, IEnumerable<object> entries = null)
        {
            // An object[] text is used as the narrative's items; any other value is wrapped as the
            // only item. Null entries writes no entry elements, and each entry object becomes the
            // Item of its own entry.
            return new POCD_MT000040Component3 { section = new POCD_MT000040Section
            {
                code = new CE { code = code, codeSystem = LOINC },
                title = new ST { Text = new[] { title } },
                text = new StrucDocText { Items = text as object[] ?? new[] { text } },
                entry = entries?.Select(e => new POCD_MT000040Entry { Item = e }).ToArray()
            } };
        }

        private static object[] Row(params string[] cells)
        {
            // A null cell becomes an empty td with no text, so rows keep their column positions.
            return cells.Select(c => (object)new StrucDocTd { Text = c == null ? null : new[] { c } }).ToArray();
        }

        private static StrucDocTable Table(IEnumerable<string[]> rows)
        {
            // A single tbody, with one tr for each string array.
            return new StrucDocTable { tbody = new[] { new StrucDocTbody { tr = rows.Select(r => new StrucDocTr { Items = Row(r) }).ToArray() } } };
        }

        private static StrucDocParagraph Para(string text)
        {
            // A null text gives an empty paragraph instead of being left out.
            return new StrucDocParagraph { Text = text == null ? null : new[] { text } };
        }

        private static CD Cd(string code, string codeSystem, string displayName)
        {
            return new CD { code = code, codeSystem = codeSystem, displayName = displayName };
        }

        private static IVL_TS Low(string value)
        {
            // Items and ItemsElementName are parallel arrays. The choice name at each index tells
            // the serializer to write the matching IVXB_TS as a low element, so the two arrays
            // must stay aligned.
            return new IVL_TS { Items = new QTY[] { new IVXB_TS { value = value } }, ItemsElementName = new[] { ItemsChoiceType.low } };
        }

        /// <summary>yyyyMMdd[HHmm[ss]] as yyyy-MM-dd[ HH:mm[:ss]], the form the schedule reader parses.</summary>
        internal static string ReadableDate(string value)
        {
            // A null value, a non-digit value or any other length is returned unchanged. An empty
            // string passes All but fails the length test.
            if (value == null || !value.All(char.IsDigit) || (value.Length != 8 && value.Length != 12 && value.Length != 14))
                return value;
            string text = value.Substring(0, 4) + "-" + value.Substring(4, 2) + "-" + value.Substring(6, 2);
            // For example, 12345678 becomes 1234-56-78, 123456789012 becomes 1234-56-78 90:12, and
            // 12345678901234 becomes 1234-56-78 90:12:34.
            return value.Length == 8 ? text : text + " " + value.Substring(8, 2) + ":" + value.Substring(10, 2) + (value.Length == 14 ? ":" + value.Substring(12, 2) : "");
        }
    }
}
