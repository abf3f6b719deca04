/*
 * Deserializes a CDA XML string and fills a CDAObject part by part: header parts first, then the
 * structured body's sections, each looked up by its section code. Section content comes from two
 * places: the typed entries, filtered by item type through Entries, and the first narrative table,
 * read through Rows and Cell. Several fields pair the nth entry with the nth narrative row.
 * Null-tolerant helpers make most missing paths yield null rather than throw. ExtractCDA keeps no
 * state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.CDA.STD;
using VS = zaldeVan.GLOBAL.ValueSet.CDA;

namespace zaldeVan.HIE.HL7.CDA.Generator.Helper
{
    /// <summary>
    /// Reads a CDA R2 document back into a CDAObject, from the places CdaValidatorResource's paths
    /// name (the places CdaDocumentLibrary writes). A list or object stays null when its section
    /// or element is absent.
    /// </summary>
    public class CdaExtractorLibrary
    {
        public CDAObject ExtractCDA(string xml)
        {
            var doc = XmlSerializer<POCD_MT000040ClinicalDocument>.Deserialize(xml);
            // A null result from the deserializer ends extraction at once with null.
            if (doc == null)
                return null;

            var o = new CDAObject();
            // DocumentType is the first templateId root carrying the given prefix, and no match
            // leaves it null. The title's text pieces are joined by Text.
            o.DocumentInformation = new DocumentInformationObject
            {
                DocumentType = doc.templateId?.Select(t => t.root).FirstOrDefault(r => r != null && r.StartsWith("1.2.410.100110.40.2.")),
                RequestNumber = doc.id?.extension,
                Title = Text(doc.title?.Text)
            };

            // Only the first author and its organization's first id are read.
            var org = doc.author?.FirstOrDefault()?.assignedAuthor?.representedOrganization;
            if (org != null)
                o.Author = new AuthorObject { DepartmentCode = org.id?.FirstOrDefault()?.extension };

            var custodian = doc.custodian?.assignedCustodian?.representedCustodianOrganization;
            if (custodian != null)
                o.Custodian = new CustodianObject { Id = custodian.id?.FirstOrDefault()?.extension, Name = Text(custodian.name?.Text) };

            // Each recipient yields an object even without a receivedOrganization, and both codes
            // are then null. The array is null only when the document has no informationRecipient.
            o.InformationRecipient = doc.informationRecipient?.Select(r => r.intendedRecipient?.receivedOrganization).Select(r => new InformationRecipientObject
            {
                DepartmentCode = r?.id?.FirstOrDefault()?.extension,
                Id = r?.asOrganizationPartOf?.wholeOrganization?.id?.FirstOrDefault()?.extension
            }).ToArray();

            var patientRole = doc.recordTarget?.FirstOrDefault()?.patientRole;
            // Patient is set only when both the role and its patient element exist.
            if (patientRole != null && patientRole.patient != null)
                o.Patient = new PatientObject { LocalId = patientRole.id?.FirstOrDefault()?.extension, DateOfBirth = patientRole.patient.birthTime?.value };

            var serviceEvent = doc.documentationOf?.Select(d => d.serviceEvent).FirstOrDefault(s => s != null);
            // Sections without a code are dropped here, so the lookup below can read s.code.code
            // with no null check. A body that is not a structured body gives an empty list.
            var sections = ((doc.component?.Item as POCD_MT000040StructuredBody)?.component ?? new POCD_MT000040Component3[0])
                .Select(c => c.section).Where(s => s != null && s.code != null).ToList();
            // Returns the first section with that code, so of two sections sharing a code only the
            // first is read; null when none matches.
            System.Func<string, POCD_MT000040Section> section = code => sections.FirstOrDefault(s => s.code.code == code);

            if (serviceEvent != null)
            {
                string policy = serviceEvent.code?.code;
                string date = Low(serviceEvent.effectiveTime);
                // Only the two withdrawal policy codes make a Withdrawal. Any other code, null
                // included, makes a Consent that keeps just the service event's start time.
                if (policy == VS.PrivacyPolicyType.PARTIAL_WITHDRAWAL.Code || policy == VS.PrivacyPolicyType.ENTIRE_WITHDRAWAL.Code)
                {
                    var rows = Rows(section("57016-8"));
                    // Department codes sit in the eighth table row (index 7), second cell, one
                    // paragraph per code. With paragraphs "A" and "B" there, the result is
                    // {"A","B"}. Fewer than eight rows leaves the list null, and a cell without
                    // paragraphs gives an empty array.
                    o.Withdrawal = new WithdrawalObject
                    {
                        PolicyType = policy == VS.PrivacyPolicyType.PARTIAL_WITHDRAWAL.Code ? PrivacyPolicyType.PartialAllow : PrivacyPolicyType.AllowNone,
                        WithdrawalDate = date,
                        WithdrawalDepartmentCodes = rows.Count > 7 ? ((rows[7].Items?.ElementAtOrDefault(1) as StrucDocTd)?.Items ?? new object[0])
                            .OfType<StrucDocParagraph>().Select(p => Text(p.Text)).ToArray() : null
                    };
                }
                else
                {
                    o.Consent = new ConsentObject { ConsentTime = date };
                }
            }

            var problems = section("11450-4");
            if (problems != null)
                o.Problems = Entries<POCD_MT000040Act>(problems).Select(a =>
                {
                    // Each act reads the first CD value of its first entryRelationship's
                    // observation; the first translation's displayName fills ProblemName_KOR.
                    var value = a.entryRelationship?.FirstOrDefault()?.observation?.value?.OfType<CD>().FirstOrDefault();
                    return new ProblemObject { StartDate = Low(a.effectiveTime), ProblemCode = value?.code, ProblemName = value?.displayName, ProblemName_KOR = value?.translation?.FirstOrDefault()?.displayName };
                }).ToArray();

            // Medications returns null for an absent section, so each list stays null then.
            o.Medications = Medications(section("10160-0"));
            o.DischargeMedications = Medications(section("10183-2"));

            var lab = section("30954-2");
            // The narrative list items' texts become dictionary keys, so they must be distinct:
            // ToDictionary throws on a repeated key, and an item without text counts as the key
            // "".
            if (lab != null)
            {
                // Narrative rows per kind, in entry order, give the result value and viewer link.
                var labRows = (lab.text?.Items?.OfType<StrucDocList>().FirstOrDefault()?.item ?? new StrucDocItem[0])
                    .ToDictionary(i => Text(i.Text) ?? "", i => new Queue<StrucDocTr>(i.Items?.OfType<StrucDocTable>().SelectMany(t => t.tbody?.SelectMany(b => b.tr ?? new StrucDocTr[0]) ?? new StrucDocTr[0]) ?? new StrucDocTr[0]));
                o.LaboratoryTests = Entries<POCD_MT000040Organizer>(lab).Select(g =>
                {
                    var test = g.component?.Select(c => c.Item).OfType<POCD_MT000040Observation>().FirstOrDefault();
                    var t = new LaboratoryTestObject { EntryCode = g.code?.code, EntryName = g.code?.displayName, Extension = g.code?.translation?.FirstOrDefault(c => c.codeSystemName == CdaDocumentLibrary.LAB_KIND)?.code,
                        TestCode = test?.code?.code, TestName = test?.code?.displayName, Date = g.effectiveTime?.value, ResultValue = Text(test?.value?.OfType<ST>().FirstOrDefault()?.Text) };
                    string kindName;
                    Queue<StrucDocTr> queue;
                    // A missing kind is looked up as "None". Each match dequeues one row, so the
                    // nth organizer of a kind takes the nth row of that kind's table. When rows
                    // run out, the link fields stay null.
                    if (CdaDocumentLibrary.LabKindNames.TryGetValue(t.Extension ?? "None", out kindName) && labRows.TryGetValue(kindName, out queue) && queue.Count > 0)
                    {
                        // The fourth cell (index 3) holds the link; href, rel and rev fill the
                        // three fields.
                        var link = (queue.Dequeue().Items?.ElementAtOrDefault(3) as StrucDocTd)?.Items?.OfType<StrucDocLinkHtml>().FirstOrDefault();
                        if (link != null)
                        {
                            t.WebPacsBaseURL = link.href;
                            t.AccessionNumber = link.rel;
                            t.KosUid = link.rev;
                        }
                    }
                    return t;
                }).ToArray();
                // Observations placed directly as entries, not inside organizers, are read as
                // blood sugar values. ETC is set only when at least one exists.
                var bloodSugar = Entries<POCD_MT000040Observation>(lab).Select(b => new BloodSugarObject { Date = b.effectiveTime?.value, Value = b.value?.OfType<PQ>().FirstOrDefault()?.value }).ToArray();
                if (bloodSugar.Any())
                    o.ETC = new ETCObject { BloodSugar = bloodSugar };
            }

            var allergies = section("48765-2");
            if (allergies != null)
                o.Allergies = Entries<POCD_MT000040Act>(allergies).Select(a => new AllergyObject
                {
                    StartDate = a.effectiveTime?.value,
                    Allergy = Text(a.entryRelationship?.FirstOrDefault()?.observation?.participant?.FirstOrDefault()?.participantRole?.playingEntity?.name?.FirstOrDefault()?.Text)
                }).ToArray();

            var procedures = section("47519-4");
            if (procedures != null)
            {
                var rows = Rows(procedures);
                // Procedure i takes cells 1 and 2 of row i; procedures past the last row get null
                // for both.
                o.Procedures = Entries<POCD_MT000040Procedure>(procedures).Select((p, i) => new ProcedureObject { Date = p.effectiveTime?.value, FirstAidTime = Cell(rows, i, 1), FirstAid = Cell(rows, i, 2) }).ToArray();
            }

            var plan = section("18776-5");
            if (plan != null)
                o.PlanOfTreatment = new PlanOfTreatmentObject { PlannedDate = Cell(Rows(plan), 0, 0)?.Replace("-", "").Replace(":", "").Replace(" ", "") };

            var immunizations = section("11369-6");
            if (immunizations != null)
                o.Immunizations = Entries<POCD_MT000040SubstanceAdministration>(immunizations).Select(s => new ImmunizationObject { Date = s.effectiveTime?.FirstOrDefault()?.value }).ToArray();

            var vitalSigns = section("8716-3");
            if (vitalSigns != null)
            {
                var items = vitalSigns.text?.Items?.OfType<StrucDocList>().FirstOrDefault()?.item ?? new StrucDocItem[0];
                o.VitalSigns = Entries<POCD_MT000040Organizer>(vitalSigns).Select((g, i) =>
                {
                    var observation = g.component?.Select(c => c.Item).OfType<POCD_MT000040Observation>().FirstOrDefault();
                    // Organizer i takes list item i's text, which is null when the list is
                    // shorter.
                    return new VitalSignsObject { Date = observation?.effectiveTime?.value, MentalStatus = Text(observation?.value?.OfType<ST>().FirstOrDefault()?.Text), DistinctionString = Text(items.ElementAtOrDefault(i)?.Text) };
                }).ToArray();
            }

            var infections = section("56838-6");
            if (infections != null)
                o.Infections = Rows(infections).Select((r, i) => new InfectionObject { OnsetDate = Cell(r, 0), DiagnosisDate = Cell(r, 1), ReportedDate = Cell(r, 2) }).ToArray();

            var imageReading = section("121070");
            if (imageReading != null)
                o.ImageReading = new ImageReadingObject { PerformDate = Cell(Rows(imageReading), 0, 0), ReadingDate = Cell(Rows(imageReading), 0, 1) };

            var referral = section("42349-1");
            if (referral != null)
            {
                var rows = Rows(referral);
                o.ArrivalTime = Cell(rows, 0, 0);
                o.ReasonForReferral = Cell(rows, 0, 1);
                o.ReasonForTransfer = Cell(rows, 0, 2);
                var acts = Entries<POCD_MT000040Act>(referral).ToList();
                if (acts.Any())
                {
                    // Each act's code names a property that receives the act's text. An unknown or
                    // missing code is skipped, and a later act with the same code overwrites an
                    // earlier one. The matching property must accept a string.
                    o.ReferralTransferInformation = new ReferralTransferInformationObject();
                    foreach (var act in acts)
                        typeof(ReferralTransferInformationObject).GetProperty(act.code?.code ?? "")?.SetValue(o.ReferralTransferInformation, Text(act.text?.Text));
                }
            }

            var assessment = section("51848-0");
            if (assessment != null)
                o.Assessment = new AssessmentObject { Assessment = Text(assessment.text?.Items?.OfType<StrucDocParagraph>().FirstOrDefault()?.Text) };

            return o;
        }

        private static MedicationObject[] Medications(POCD_MT000040Section section)
        {
            // Returning early keeps Entries, which does not accept null, from seeing a null
            // section.
            if (section == null)
                return null;
            var rows = Rows(section);
            return Entries<POCD_MT000040SubstanceAdministration>(section).Select((s, i) =>
            {
                var code = (s.consumable?.manufacturedProduct?.Item as POCD_MT000040Material)?.code;
                return new MedicationObject
                {
                    StartDate = Low(s.effectiveTime?.OfType<IVL_TS>().FirstOrDefault()),
                    DoseQuantity = s.doseQuantity?.value,
                    DoseQuantityUnit = s.doseQuantity?.unit,
                    MedicationCode = code?.code,
                    MedicationName = code?.displayName,
                    MajorComponentCode = code?.translation?.FirstOrDefault()?.code,
                    BeginningDate = Cell(rows, i, 1)
                };
            }).ToArray();
        }

        private static IEnumerable<T> Entries<T>(POCD_MT000040Section section)
        {
            // A missing entry array reads as empty; OfType keeps only items of type T, dropping
            // nulls. The section must not be null.
            return (section.entry ?? new POCD_MT000040Entry[0]).Select(e => e.Item).OfType<T>();
        }

        /// <summary>Rows of the section's first narrative table.</summary>
        private static List<StrucDocTr> Rows(POCD_MT000040Section section)
        {
            var table = section?.text?.Items?.OfType<StrucDocTable>().FirstOrDefault();
            // Rows of every tbody are joined in order; any missing link in the path yields an
            // empty list, never null.
            return table?.tbody?.SelectMany(b => b.tr ?? new StrucDocTr[0]).ToList() ?? new List<StrucDocTr>();
        }

        private static string Cell(List<StrucDocTr> rows, int row, int column)
        {
            // A row index past the end gives a null row and so a null cell.
            return Cell(rows.ElementAtOrDefault(row), column);
        }

        private static string Cell(StrucDocTr row, int column)
        {
            // A missing cell, or one that is not a td, gives null.
            return Text((row?.Items?.ElementAtOrDefault(column) as StrucDocTd)?.Text);
        }

        private static string Low(IVL_TS time)
        {
            // The first IVXB_TS among the interval's items is taken as its start.
            return time?.Items?.OfType<IVXB_TS>().FirstOrDefault()?.value;
        }

        private static string Text(string[] text)
        {
            // Pieces are joined with no separator: {"ab","c"} gives "abc". An empty array gives
            // "", while null stays null.
            return text == null ? null : string.Concat(text);
        }
    }
}
