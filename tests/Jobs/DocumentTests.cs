/*
 * Drives DocumentExchangeServiceBL, ImageStudyExchangeServiceBL and EmergencyExchangeServiceBL end
 * to end. Each test first submits documents for a patient identifier of its own. It then reads
 * them back through the meta-info, retrieve, attachment, cancel or notification calls and checks
 * the result. Cda builds the XML every submission carries, putting the instance's tick stamp into
 * each document id so ids differ between test instances. The private helpers share the instance's
 * mpi, req and service objects, and the injected StandIns fixture is used only to wait for and
 * read audit records.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;

namespace zaldeVan.Tests.Jobs
{
    // The document jobs through 012's DocumentExchangeServiceBL, ImageStudyExchangeServiceBL and
    // EmergencyExchangeServiceBL (as 013 calls them) against the XDS.b registry and repository stand-ins: each test
    // submits its own documents for a new patient.
    [Collection("Jobs")]
    public class DocumentTests
    {
        /// <summary>
        /// Institution is both the submitting source and the requesting institution. Recipient only
        /// receives the emergency transfer. Repository is the repository id every document entry is
        /// expected to carry, and the default for GetDocument.
        /// </summary>
        const string Institution = "1.2.410.100110.10.41000001", Recipient = "1.2.410.100110.10.41000002", Repository = "1.2.410.100110.40.1.4.2";
        /// <summary>
        /// The attachment payload; the attachment tests decode the base64 they get back and compare
        /// it byte for byte with these bytes.
        /// </summary>
        static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 scanned referral");
        readonly StandIns stubs;
        /// <summary>
        /// xUnit creates one instance per test, so the fresh GUID in mpi gives each test its own
        /// patient, and meta-info lists hold only that test's documents; stamp (the current ticks)
        /// keeps document ids and the KOS uid apart in the same way.
        /// </summary>
        readonly string mpi = Guid.NewGuid() + "^^^&1.2.410.100110.40.1.3.1&ISO", stamp = DateTime.Now.Ticks.ToString();
        /// <summary>
        /// A fresh user id per instance lets StandIns.Audits pick out only this test's audit
        /// records.
        /// </summary>
        readonly ReqInfo req = new ReqInfo { InstitutionOid = Institution, UserId = "user-" + Guid.NewGuid().ToString("N") };
        readonly DocumentExchangeServiceBL documents = new DocumentExchangeServiceBL();
        readonly ImageStudyExchangeServiceBL imageStudies = new ImageStudyExchangeServiceBL();

        public DocumentTests(StandIns stubs) { this.stubs = stubs; }

        /// <summary>
        /// Builds a new array on every read, so no test can alter another's attachment object; it
        /// holds one PDF named scan.pdf, base64-encoded.
        /// </summary>
        static AttachmentObject[] Attachment { get { return new[] { new AttachmentObject { FileName = "scan.pdf", Attachment = Convert.ToBase64String(Pdf) } }; } }

        // A CDA in the form 001's CDAExtractionUtil reads; with radiology, the image study table that RadiologyExtractUtil reads.
        string Cda(string n, string code, bool radiology = false)
        {
            // The id root ends in stamp and n, so "1.2.410.100.9." + stamp + ".2" names the second
            // document AddDocument adds, and the code argument is what meta info later returns as
            // ClassCode. With radiology set, the body gets a table row whose linkHtml rel is
            // "ACC-" + n and whose rev is "1.2.410.200." + stamp, which is the KosUid
            // GetImageStudy asks for.
            return "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><templateId root=\"1.2.410.100110.40.2.1.4\"/><id root=\"1.2.410.100.9." + stamp + "." + n + "\"/>" +
                "<code code=\"" + code + "\" codeSystem=\"2.16.840.1.113883.6.1\" displayName=\"Summary\"/><title>Record " + n + "</title>" +
                "<effectiveTime value=\"20240105093000+0900\"/><confidentialityCode code=\"N\" codeSystem=\"2.16.840.1.113883.5.25\"/><languageCode code=\"ko-KR\"/>" +
                "<recordTarget><patientRole><id extension=\"P77\" root=\"1.2.410.100.9\"/><patient><name><family>Kim</family><given>Min</given></name>" +
                "<administrativeGenderCode code=\"M\"/><birthTime value=\"19800101\"/></patient></patientRole></recordTarget>" +
                "<author><assignedAuthor><id extension=\"D1\" root=\"1.2.410.100.9\"/><assignedPerson><name><family>Lee</family><given>Jin</given></name></assignedPerson>" +
                "<representedOrganization><id extension=\"IM\" root=\"1.2.410.100.9\"/><name>Internal Medicine</name></representedOrganization></assignedAuthor></author>" +
                "<custodian><assignedCustodian><representedCustodianOrganization><id root=\"1.2.410.100.9\"/><name>Test Hospital</name>" +
                "</representedCustodianOrganization></assignedCustodian></custodian>" + (radiology ? "<component><structuredBody><component><section>" +
                "<text><list><item>영상검사<table><tbody><tr><td>20240105</td><td>Chest CT</td><td>normal</td><td><linkHtml href=\"https://localhost/pacs\" " +
                "rel=\"ACC-" + n + "\" rev=\"1.2.410.200." + stamp + "\" ID=\"P1\">view</linkHtml></td></tr></tbody></table></item></list></text>" +
                "</section></component></structuredBody></component>" : "") + "</ClinicalDocument>";
        }

        /// <summary>
        /// Submits two CDAs (ids ending .1 and .2, titled Record 1 and Record 2) plus the shared
        /// attachment under this instance's mpi; every retrieval test calls this first.
        /// </summary>
        AddDocumentResponseObject AddDocument()
        {
            return documents.AddDocumentLogic("T", new AddDocumentRequestObject { CDAXml = new[] { Cda("1", "57133-1"), Cda("2", "11488-4") }, MPIId = mpi,
                SourceId = Institution, Attachments = Attachment, ReqInfo = req });
        }

        /// <summary>
        /// Lists every entry registered under mpi, CDAs and attachments alike, taken from the
        /// response's DocumentEntryList.
        /// </summary>
        DocumentEntryModel[] GetDocumentMetaInfo()
        {
            return documents.GetDocumentMetaInfoLogic("T", new GetDocumentMetaInfoRequestObject { MPIId = mpi, ReqInfo = req }).DocumentEntryList;
        }

        /// <summary>
        /// repository defaults to the document repository; the consent check passes another id to
        /// show retrieval follows the repository the request names.
        /// </summary>
        RetrieveResponseObject GetDocument(string documentUniqueId, string repository = Repository)
        {
            return documents.GetDocumentLogic("T", new GetDocumentRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = documentUniqueId, RepositoryUniqueId = repository }, RequestInstitutionOid = Institution, ReqInfo = req }).RetrieveResponseObject;
        }

        void AddDocumentIS()
        {
            // The image-study variant: one radiology CDA (id ending .1) plus the attachment,
            // asserted here so a failed submission stops the test at once.
            Assert.Equal("Success", imageStudies.AddDocumentISLogic("T", new AddDocumentISRequestObject { CDAXml = new[] { Cda("1", "18748-4", true) }, MPIId = mpi,
                SourceId = Institution, Attachments = Attachment, ReqInfo = req }).ResponseStatus);
        }

        [Fact]
        public void AddDocument_RegistersTwoCdasAndAnAttachment_ThatGetDocumentMetaInfoLists()
        {
            AddDocumentResponseObject response = AddDocument();

            // Both the submission itself and the notification it raises must report Success.
            Assert.Equal(("Success", "Success"), (response.ResponseStatus, response.AddNotificationStatus));
            // RegisteredDocument is checked in request order: Record 1, then Record 2.
            Assert.Equal(new[] { "Record 1", "Record 2" }, response.RegisteredDocument.Select(d => d.Title));
            // Expects three entries: two text/xml CDAs and the PDF as application/pdf, all in
            // Repository. Joining title, MIME type and repository and then sorting makes the check
            // independent of the listing order; "Record 1…" and "Record 2…" sort before
            // "scan.pdf…".
            Assert.Equal(new[] { "Record 1 text/xml " + Repository, "Record 2 text/xml " + Repository, "scan.pdf application/pdf " + Repository },
                GetDocumentMetaInfo().Select(e => e.Title + " " + e.MimeType + " " + e.RepositoryID).OrderBy(t => t));
        }

        // A document of the document repository, audited as an import (ITI-43); a consent, of the consent repository.
        [Fact]
        public void GetDocument_ReturnsTheStoredCda_FromTheRepositoryItNames()
        {
            AddDocument();
            // The id is built exactly as Cda builds it, so it names the second CDA, whose title
            // must appear in the returned XML.
            Assert.Contains("<title>Record 2</title>", GetDocument("1.2.410.100.9." + stamp + ".2").Document);
            // Audits polls until two of this user's audits arrive, because audits are sent from
            // pool threads; the retrieve's "ITI-43 110107" must be among them.
            Assert.Contains("ITI-43 110107", stubs.Audits(req.UserId, 2));

            // A consent, registered for a new patient, sits under a different repository id than
            // the documents above.
            AddConsentRequestObject patient = PatientTests.NewPatient();
            string consent = new ConsentServiceBL().AddConsentLogic("T", patient).RegisteredDocument.Single().DocumentUniqueId;
            // The consent CDA carries the patient's local id, so finding it in the returned
            // document shows the right repository was read.
            Assert.Contains(patient.LocalPatientId, GetDocument(consent, "1.2.410.100110.40.1.4.1").Document);
        }

        [Fact]
        public void GetAttachment_ReturnsTheStoredBytes()
        {
            AddDocument();
            // Picks the attachment entry by its MIME type; its own unique id and repository id
            // feed the retrieve.
            DocumentEntryModel scan = GetDocumentMetaInfo().Single(e => e.MimeType == "application/pdf");
            GetDocumentResponseObject response = documents.GetAttachmentLogic("T", new GetDocumentRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = scan.DocumentUniqueId, RepositoryUniqueId = scan.RepositoryID }, ReqInfo = req });

            // Attachment comes back as base64, and decoding it must give the original bytes
            // exactly.
            Assert.Equal(Pdf, Convert.FromBase64String(response.RetrieveResponseObject.Attachment));
        }

        [Fact]
        public void CancelDocument_DeprecatesTheEntry()
        {
            AddDocument();
            // Cancels the first CDA by the id Cda built for n = 1; only the call's status is
            // checked here.
            Assert.Equal("Success", documents.CancelDocumentLogic("T", new CancelDocumentRequestObject { DocumentUniqueId = "1.2.410.100.9." + stamp + ".1", ReqInfo = req }).ResponseStatus);
            // The listing then omits the deprecated entry, leaving Record 2 and the attachment; it
            // is sorted, as in the first test, so order does not matter.
            Assert.Equal(new[] { "Record 2", "scan.pdf" }, GetDocumentMetaInfo().Select(e => e.Title).OrderBy(t => t));
        }

        [Fact]
        public void AddDocumentIS_RegistersTheStudy_ThatGetDocumentMetaInfoISListsWithItsAttachment()
        {
            AddDocumentIS();
            // Single asserts exactly one study entry for this patient; the attachment comes nested
            // inside it rather than as an entry of its own.
            var study = imageStudies.GetDocumentMetaInfoISLogic("T", new GetDocumentMetaInfoISRequestObject { MPIId = mpi, ReqInfo = req }).DocumentEntryList.Single();
            // uniqueID is the id Cda built for n = 1, and the nested attachment keeps the file
            // name scan.pdf as its title.
            Assert.Equal(("1.2.410.100.9." + stamp + ".1", "scan.pdf"), (study.uniqueID, study.attachments.Single().title));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GetDocumentIS_AndGetAttachmentIS_ReturnTheStoredDocuments(bool attachment)
        {
            AddDocumentIS();
            // The flat document listing also holds the image-study entries. The predicate selects
            // the PDF when attachment is true and the CDA otherwise, and Single fails unless
            // exactly one entry matches.
            DocumentEntryModel entry = GetDocumentMetaInfo().Single(e => (e.MimeType == "application/pdf") == attachment);
            var request = new GetDocumentISRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = entry.DocumentUniqueId, RepositoryUniqueId = entry.RepositoryID }, ReqInfo = req };

            // Both calls take the same request type; only the chosen method differs between the
            // two runs.
            RetrieveResponseObject retrieved = (attachment ? imageStudies.GetAttachmentISLogic("T", request) : imageStudies.GetDocumentISLogic("T", request)).RetrieveResponseObject;
            // The PDF run compares decoded bytes, while the CDA run looks for the text Cda writes
            // only into radiology bodies.
            if (attachment) Assert.Equal(Pdf, Convert.FromBase64String(retrieved.Attachment));
            else Assert.Contains("영상검사", retrieved.Document);
        }

        // The study's KOS objects from the image server (IRM), as a zip.
        [Fact]
        public void GetImageStudy_ReturnsTheStudysZip()
        {
            AddDocumentIS();
            // KosUid repeats the rev value Cda wrote into the study's link, tying the request to
            // this test's study; the answer is a base64 string.
            string zip = imageStudies.GetImageStudyLogic("T", new GetImageStudyRequestObject { KosUid = "1.2.410.200." + stamp, MPIId = mpi, ReqInfo = req });
            // Checks only that the string decodes to a zip archive with at least one entry.
            Assert.NotEmpty(new ZipArchive(new MemoryStream(Convert.FromBase64String(zip))).Entries);
        }

        [Fact]
        public void AddDocumentER_RegistersTheTransfer_ThatGetNotificationInfoERListsForTheRecipient()
        {
            var emergency = new EmergencyExchangeServiceBL();
            // TransferMode "2" and the Recipient list make this an emergency transfer to
            // Recipient; only AddNotificationStatus is asserted.
            Assert.Equal("Success", emergency.AddDocument("T", new AddDocumentERRequestObject { CDAXml = new[] { Cda("1", "51846-4") }, MPIId = mpi,
                SourceId = Institution, TransferMode = "2", Recipient = new[] { Recipient }, ReqInfo = req }).AddNotificationStatus);
            // The patient has just this one document, whose ClassCode echoes the code passed to
            // Cda.
            Assert.Equal("51846-4", GetDocumentMetaInfo().Single().ClassCode);
            // GetNotificationInfo takes a raw query string; mpi is escaped because its "^" and "&"
            // characters would otherwise break up the query.
            NotificationER notification = emergency.GetNotificationInfo("?institutionOid=" + Recipient + "&transferMode=2&mpiId=" + Uri.EscapeDataString(mpi)).Single();
            Assert.Equal(("51846-4", Recipient), (notification.docType, notification.recipient.Single()));
            // Leaving institutionOid out of the query raises an ArgumentException whose message
            // names the parameter.
            Assert.Contains("IsNullOrEmptyParameter: institutionOid", Assert.Throws<ArgumentException>(() => emergency.GetNotificationInfo("?transferMode=2")).Message);
        }

        [Fact]
        public void AddDocument_WithoutMpiId_AnswersTheMissingParameter()
        {
            // An empty MPIId is refused with an ArgumentException whose message names MPIId.
            Assert.Contains("IsNullOrEmptyParameter: MPIId", Assert.Throws<ArgumentException>(() => documents.AddDocumentLogic("T",
                new AddDocumentRequestObject { CDAXml = new[] { Cda("1", "57133-1") }, MPIId = "", SourceId = Institution, ReqInfo = req })).Message);
        }
    }
}
