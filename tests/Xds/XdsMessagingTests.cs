/*
 * Runs each XDS.b message that MessagingXDSb builds through a round trip with no server. The
 * ITI-41 submission is deserialized, and RegistryAnswer and RepositoryAnswer build the registry's
 * ITI-18 answer and the repository's ITI-43 answer from it. Those answers go back through the
 * facade's extractors, and the entries and documents read out must equal what Submission put in.
 * Other tests check the ITI-57 deprecation built from an ITI-18 answer, the slots of a
 * FindDocuments query, and which registry errors make the extractors throw, and with which
 * exception type.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.HIE.IHE.MSG.XDSb;

namespace zaldeVan.Tests.Xds
{
    /// <summary>
    /// Each XDS.b message the facade builds, read back through its extractor from the answer a
    /// registry or repository gives for it (built here from the submitted document set).
    /// </summary>
    public class XdsMessagingTests
    {
        /// <summary>
        /// Patient id as a CX value; it must come back unchanged as PatientUID.
        /// </summary>
        const string Mpi = "0f8fad5b-d9cb-469f-a165-70867728950e^^^&1.2.410.100110.40.1.3.1&ISO";
        /// <summary>
        /// Attachment document unique ids start with SourceId followed by ".1".
        /// </summary>
        const string SourceId = "1.2.410.100110.10.41";
        /// <summary>
        /// Equal to the CDA's id root, which the CDA entry's DocumentUniqueId must match.
        /// </summary>
        const string DocId = "1.2.410.100.9.20240105.1";
        /// <summary>
        /// Not part of the submission: RegistryAnswer adds it to each entry.
        /// </summary>
        const string RepositoryId = "1.2.410.100.9.77";
        const string Success = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success";

        /// <summary>
        /// A minimal CDA carrying the header fields the entry metadata is read from: title,
        /// effectiveTime, code, author, custodian and patient. The +0900 offset on effectiveTime
        /// must be dropped from CreationTime.
        /// </summary>
        static readonly string Cda =
            "<ClinicalDocument xmlns=\"urn:hl7-org:v3\">" +
            "<templateId root=\"1.2.410.100110.40.2.1.4\"/><id root=\"" + DocId + "\"/>" +
            "<code code=\"34133-9\" codeSystem=\"2.16.840.1.113883.6.1\" displayName=\"Summarization of episode note\"/>" +
            "<title>Care Record Summary</title><effectiveTime value=\"20240105093000+0900\"/>" +
            "<confidentialityCode code=\"N\" codeSystem=\"2.16.840.1.113883.5.25\"/><languageCode code=\"ko-KR\"/>" +
            "<recordTarget><patientRole><id extension=\"P77\" root=\"1.2.410.100.9\"/><patient><name><family>Kim</family><given>Min</given></name>" +
            "<administrativeGenderCode code=\"M\"/><birthTime value=\"19800101\"/></patient></patientRole></recordTarget>" +
            "<author><assignedAuthor><id extension=\"D1\" root=\"1.2.410.100.9\"/><assignedPerson><name><family>Lee</family><given>Jin</given></name></assignedPerson>" +
            "<representedOrganization><id extension=\"IM\" root=\"1.2.410.100.9\"/><name>Internal Medicine</name></representedOrganization></assignedAuthor></author>" +
            "<custodian><assignedCustodian><representedCustodianOrganization><id root=\"1.2.410.100.9\"/><name>Test Hospital</name>" +
            "</representedCustodianOrganization></assignedCustodian></custodian></ClinicalDocument>";

        /// <summary>
        /// One CDA, one PDF attachment given as base64 of ASCII bytes, and referral id R-1, which
        /// comes back as "R-1^^^^urn:ihe:iti:xds:2013:referral".
        /// </summary>
        static ITI41GenerateRequestObject Submission()
        {
            return new ITI41GenerateRequestObject
            {
                Documents = new[] { Cda },
                MPIId = Mpi,
                SourceId = SourceId,
                ReferralId = "R-1",
                Attachments = new[] { new AttachmentObject { FileName = "scan.pdf", Attachment = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4 x")) } }
            };
        }

        /// <summary>
        /// A registry's ITI-18 answer: the submitted entries with the repositoryUniqueId the
        /// repository adds.
        /// </summary>
        static string RegistryAnswer(ProvideAndRegisterDocumentSetRequestType pnr)
        {
            // ObjectRef entries are left out of the answer. The extrinsic objects are the same
            // instances held in pnr, so after this call pnr's entries carry the repositoryUniqueId
            // slot as well.
            var objects = pnr.SubmitObjectsRequest.RegistryObjectList.Where(o => !(o is ObjectRefType)).ToArray();
            foreach (var entry in objects.OfType<ExtrinsicObjectType>())
                entry.Slot = entry.Slot.Concat(new[] { new SlotType1 { name = "repositoryUniqueId", ValueList = new ValueListType { Value = new[] { RepositoryId } } } }).ToArray();
            return XmlSerializer<AdhocQueryResponse>.Serialize(new AdhocQueryResponse { status = Success, RegistryObjectList = objects });
        }

        /// <summary>
        /// A repository's ITI-43 answer: the stored bytes of each requested document.
        /// </summary>
        static string RepositoryAnswer(ProvideAndRegisterDocumentSetRequestType pnr, string retrieveRequest)
        {
            // The ITI-43 request the facade built, read back to learn which documents are asked
            // for.
            var request = XmlSerializer<RetrieveDocumentSetRequestType>.Deserialize(retrieveRequest);
            var entries = pnr.SubmitObjectsRequest.RegistryObjectList.OfType<ExtrinsicObjectType>();
            var responses = request.DocumentRequest.Select(r =>
            {
                // Finds the submitted entry whose external identifier value equals the requested
                // unique id; Single throws unless exactly one entry matches.
                var entry = entries.Single(e => e.ExternalIdentifier.Any(x => x.value == r.DocumentUniqueId));
                return new RetrieveDocumentSetResponseTypeDocumentResponse
                {
                    RepositoryUniqueId = r.RepositoryUniqueId,
                    DocumentUniqueId = r.DocumentUniqueId,
                    mimeType = entry.mimeType,
                    Document = pnr.Document.Single(d => d.id == entry.id).Value
                };
            }).ToArray();
            // A Success status with one response per requested document, in request order.
            return XmlSerializer<RetrieveDocumentSetResponseType>.Serialize(new RetrieveDocumentSetResponseType
            {
                RegistryResponse = new RegistryResponseType { status = Success },
                DocumentResponse = responses
            });
        }

        [Fact]
        public void AddDocument_ThenFindAndRetrieve_ReadsBackWhatWasSubmitted()
        {
            var xdsb = new MessagingXDSb();
            string iti41 = xdsb.GenerateITI41Message(Submission());
            // The ITI-41 message must deserialize as a ProvideAndRegisterDocumentSetRequestType.
            var pnr = XmlSerializer<ProvideAndRegisterDocumentSetRequestType>.Deserialize(iti41);

            var entries = xdsb.ExtractITI18DocumentEntry2(RegistryAnswer(pnr));

            // Two entries, the CDA and the PDF attachment, told apart by MimeType.
            Assert.Equal(2, entries.Length);
            var cda = entries.Single(e => e.MimeType == "text/xml");
            Assert.Equal(DocId, cda.DocumentUniqueId);
            Assert.Equal(Mpi, cda.PatientUID);
            // RepositoryID comes from the slot RegistryAnswer added.
            Assert.Equal(RepositoryId, cda.RepositoryID);
            Assert.Equal("Care Record Summary", cda.Title);
            // CreationTime keeps the effectiveTime digits and drops the +0900 offset.
            Assert.Equal("20240105093000", cda.CreationTime);
            Assert.Equal("34133-9", cda.ClassCode);
            Assert.Equal("urn:ihe:pcc:xds-ms:2007", cda.FormatCode);
            // Author person and institution are HL7 XCN and XON values, checked only up to their
            // leading components.
            Assert.StartsWith("D1^Lee^Jin^", cda.AuthorPerson);
            Assert.StartsWith("Test Hospital^^^^^^^^^1.2.410.100.9", cda.AuthorInstitution);
            Assert.Contains("PID-5|Kim^Min^", cda.SourcePatientInfo);
            Assert.Equal(new[] { "R-1^^^^urn:ihe:iti:xds:2013:referral" }, cda.ReferenceIdList);
            var pdf = entries.Single(e => e.MimeType == "application/pdf");
            // The attachment's title is its file name.
            Assert.Equal("scan.pdf", pdf.Title);
            Assert.StartsWith(SourceId + ".1", pdf.DocumentUniqueId);

            // The submission set holds both entries, and the association names it by its id.
            string setId = pnr.SubmitObjectsRequest.RegistryObjectList.OfType<RegistryPackageType>().Single().id;
            // Exactly two associations start from the submission set, one per entry.
            Assert.Equal(2, pnr.SubmitObjectsRequest.RegistryObjectList.OfType<AssociationType1>().Count(a => a.sourceObject == setId));

            // A retrieve request for both entries, used below for the attachment.
            string iti43 = xdsb.GenerateITI43MessageByModel(entries);
            // A retrieve request for the CDA entry alone; ExtractITI43CDAListInfo gives its
            // document back as XML text.
            var retrieved = xdsb.ExtractITI43CDAListInfo(RepositoryAnswer(pnr, xdsb.GenerateITI43MessageByModel(new DocumentEntryModel[] { cda }))).RetrieveResponseList;
            Assert.Equal(DocId, retrieved.Single().DocumentUniqueId);
            Assert.Contains("<title>Care Record Summary</title>", retrieved.Single().Document);
            // ExtractITI43AttachmentInfo gives attachments as base64 with their mime type, and
            // decoding yields the submitted bytes.
            var attachments = xdsb.ExtractITI43AttachmentInfo(RepositoryAnswer(pnr, iti43)).RetrieveResponseList;
            Assert.Equal("%PDF-1.4 x", Encoding.ASCII.GetString(Convert.FromBase64String(attachments.Single(a => a.mimeType == "application/pdf").Attachment)));
        }

        [Fact]
        public void CancelDocument_FindsTheEntryAndDeprecatesIt()
        {
            var xdsb = new MessagingXDSb();
            var pnr = XmlSerializer<ProvideAndRegisterDocumentSetRequestType>.Deserialize(xdsb.GenerateITI41Message(Submission()));

            // Reads the submission set's and the entry's UUIDs from the registry answer.
            var found = xdsb.ExtractITI18GetDocumentsAndAssociations(RegistryAnswer(pnr));
            // An ITI-57 update moving the entry from Approved to Deprecated.
            string iti57 = xdsb.GenerateITI57MessageUpdateDocEntryAvailabilityStatus(found.SubmissionSetEntryUUID, found.EntryUUID,
                "urn:oasis:names:tc:ebxml-regrep:StatusType:Approved", "urn:oasis:names:tc:ebxml-regrep:StatusType:Deprecated");

            // The update must deserialize as a SubmitObjectsRequest holding exactly one
            // association.
            var update = XmlSerializer<SubmitObjectsRequest>.Deserialize(iti57).RegistryObjectList.OfType<AssociationType1>().Single();
            Assert.Equal(pnr.SubmitObjectsRequest.RegistryObjectList.OfType<RegistryPackageType>().Single().id, update.sourceObject);
            // Its target is the first extrinsic object of the submission.
            Assert.Equal(pnr.SubmitObjectsRequest.RegistryObjectList.OfType<ExtrinsicObjectType>().First().id, update.targetObject);
            // A Success status is read back as "Success".
            Assert.Equal("Success", xdsb.ExtractITI57ResponseResult(XmlSerializer<RegistryResponseType>.Serialize(new RegistryResponseType { status = Success })));
        }

        [Fact]
        public void FindDocuments_QueriesApprovedEntriesOfThePatientWithOnlyTheGivenFilters()
        {
            // Arguments are the patient id, null, two class codes, a creation-time-from value and
            // null; the null arguments leave their slots out, as the last two checks show.
            var query = XmlSerializer<AdhocQueryRequest>.Deserialize(
                new MessagingXDSb().GenerateITI18FindDocuments(Mpi, null, new[] { "34133-9^^2.16.840.1.113883.6.1", "11488-4^^2.16.840.1.113883.6.1" }, "20240101", null));

            // The FindDocuments stored-query id, with LeafClass asking for whole objects rather
            // than references.
            Assert.Equal("urn:uuid:14d4debf-8f97-4251-9a74-a90016b0af0d", query.AdhocQuery.id);
            Assert.Equal(ResponseOptionTypeReturnType.LeafClass, query.ResponseOption.returnType);
            // ToDictionary throws on a repeated slot name, so each slot must appear only once.
            var slots = query.AdhocQuery.Slot.ToDictionary(s => s.name, s => s.ValueList.Value);
            // Single values are wrapped in single quotes; code lists put one value per list entry,
            // each quoted inside parentheses.
            Assert.Equal(new[] { "'" + Mpi + "'" }, slots["$XDSDocumentEntryPatientId"]);
            // The status slot is filled even though no status was passed, limiting the query to
            // Approved entries.
            Assert.Equal(new[] { "('urn:oasis:names:tc:ebxml-regrep:StatusType:Approved')" }, slots["$XDSDocumentEntryStatus"]);
            Assert.Equal(new[] { "('34133-9^^2.16.840.1.113883.6.1')", "('11488-4^^2.16.840.1.113883.6.1')" }, slots["$XDSDocumentEntryClassCode"]);
            Assert.Equal(new[] { "'20240101'" }, slots["$XDSDocumentEntryCreationTimeFrom"]);
            Assert.False(slots.ContainsKey("$XDSDocumentEntryFormatCode"));
            Assert.False(slots.ContainsKey("$XDSDocumentEntryCreationTimeTo"));
        }

        /// <summary>
        /// A Failure RegistryResponse with one error; string.Format fills {0} with the error code.
        /// </summary>
        const string RegistryError = "<rs:RegistryResponse xmlns:rs=\"urn:oasis:names:tc:ebxml-regrep:xsd:rs:3.0\" status=\"urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Failure\">" +
            "<rs:RegistryErrorList><rs:RegistryError errorCode=\"{0}\" codeContext=\"ctx\"/></rs:RegistryErrorList></rs:RegistryResponse>";

        /// <summary>
        /// An empty ITI-18 answer, an ITI-18 answer with a registry error, and ITI-43 and ITI-57
        /// answers with XDSRegistryError.
        /// </summary>
        [Theory]
        [InlineData("ITI-18", "")]
        [InlineData("ITI-18", "<query:AdhocQueryResponse xmlns:query=\"urn:oasis:names:tc:ebxml-regrep:xsd:query:3.0\" xmlns:rs=\"urn:oasis:names:tc:ebxml-regrep:xsd:rs:3.0\"><rs:RegistryErrorList><rs:RegistryError errorCode=\"XDSRegistryError\" codeContext=\"ctx\"/></rs:RegistryErrorList></query:AdhocQueryResponse>")]
        [InlineData("ITI-43", "XDSRegistryError")]
        [InlineData("ITI-57", "XDSRegistryError")]
        public void Extractors_RefuseEmptyAndErrorAnswers(string transaction, string answer)
        {
            var xdsb = new MessagingXDSb();
            Exception e = transaction == "ITI-18" ? Record.Exception(() => xdsb.ExtractITI18DocumentEntry(answer))
                : transaction == "ITI-43" ? Record.Exception(() => xdsb.ExtractITI43CDAListInfo(string.Format(RegistryError, answer)))
                : Record.Exception(() => xdsb.ExtractITI57ResponseResult(string.Format(RegistryError, answer)));

            // Each must throw, but not an ArgumentException, which is what an unknown document id
            // gives (next test); when the answer carries an error the message is "errorCode:
            // codeContext".
            Assert.NotNull(e);
            Assert.IsNotType<ArgumentException>(e);
            if (answer != "")
                Assert.Equal("XDSRegistryError: ctx", e.Message);
        }

        [Fact]
        public void Retrieve_UnknownDocumentIsTheCallersError()
        {
            // XDSDocumentUniqueIdError, unlike XDSRegistryError, gives an ArgumentException.
            var e = Record.Exception(() => new MessagingXDSb().ExtractITI43CDAListInfo(string.Format(RegistryError, "XDSDocumentUniqueIdError")));

            Assert.IsType<ArgumentException>(e);
        }

        [Fact]
        public void Retrieve_PartialSuccessWithAWarning_StillReturnsTheDocuments()
        {
            var xdsb = new MessagingXDSb();
            var pnr = XmlSerializer<ProvideAndRegisterDocumentSetRequestType>.Deserialize(xdsb.GenerateITI41Message(Submission()));
            // A real answer for the CDA entry, whose status is then replaced by PartialSuccess
            // with a Warning-severity error.
            var cda = xdsb.ExtractITI18DocumentEntry2(RegistryAnswer(pnr)).Single(e => e.MimeType == "text/xml");
            var answer = XmlSerializer<RetrieveDocumentSetResponseType>.Deserialize(RepositoryAnswer(pnr, xdsb.GenerateITI43MessageByModel(new DocumentEntryModel[] { cda })));
            answer.RegistryResponse = new RegistryResponseType
            {
                status = "urn:ihe:iti:2007:ResponseStatusType:PartialSuccess",
                RegistryErrorList = new RegistryErrorList { RegistryError = new[] { new RegistryError
                    { errorCode = "XDSDocumentUniqueIdError", codeContext = "ctx", severity = "urn:oasis:names:tc:ebxml-regrep:ErrorSeverityType:Warning" } } }
            };

            // A warning does not stop the extractor: the CDA still comes back.
            var retrieved = xdsb.ExtractITI43CDAListInfo(XmlSerializer<RetrieveDocumentSetResponseType>.Serialize(answer)).RetrieveResponseList;

            Assert.Equal(DocId, retrieved.Single().DocumentUniqueId);
        }
    }
}
