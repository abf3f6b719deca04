using System;
using System.Linq;
using System.Text;
using Xunit;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.HIE.IHE.MSG;

namespace zaldeVan.Tests.Stubs
{
    // The document jobs as 011's services run them (the site's business logic calls these), against the XDS.b
    // registry and repository stand-ins: each test submits its own documents for a new patient.
    [Collection("Stubs")]
    public class XdsStubTests
    {
        const string Cert = "/etc/hie-test/client.pfx", Password = "hie-test", Institution = "1.2.410.100110.10.41000001", Repository = "1.2.410.100110.40.1.4.2";
        const string Approved = "urn:oasis:names:tc:ebxml-regrep:StatusType:Approved";
        static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 scanned referral");
        readonly StubServers stubs;
        readonly string mpi = Guid.NewGuid() + "^^^&1.2.410.100110.40.1.3.1&ISO", stamp = DateTime.Now.Ticks.ToString();

        public XdsStubTests(StubServers stubs) { this.stubs = stubs; }

        static ReqInfo Req { get { return new ReqInfo { InstitutionOid = Institution, UserId = "tester" }; } }
        static AttachmentObject[] Attachment { get { return new[] { new AttachmentObject { FileName = "scan.pdf", Attachment = Convert.ToBase64String(Pdf) } }; } }
        string Url(string path) { return stubs.Url(44310, path); }

        // A CDA in the form 001's CDAExtractionUtil reads; with radiology, the image study table that RadiologyExtractUtil reads.
        string Cda(string n, string code, bool radiology = false)
        {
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

        DocumentExchangeService Documents()
        {
            return new DocumentExchangeService(Cert, Password, Url("/RegistryStoredQueryService"), Url("/ProvideAndRegisterDocumentSetService"),
                Url("/RetrieveDocumentSetService"), Url("/UpdateDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"),
                Url("/ReferralStatusService/ReferralStatus/AddReferralStatus"), false, null, null);
        }

        ImageStudyExchangeService ImageStudies()
        {
            return new ImageStudyExchangeService(Cert, Password, Url("/RegistryStoredQueryService"), Url("/ProvideAndRegisterDocumentSetService"),
                Url("/RetrieveDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"), "https://localhost:" + (44311 + StubServers.Shift), false, null, null);
        }

        AddDocumentResponseObject AddDocument()
        {
            DocumentExchangeService service = Documents();
            service.ReqModelAddDocument = new AddDocumentRequestObject { CDAXml = new[] { Cda("1", "57133-1"), Cda("2", "11488-4") }, MPIId = mpi,
                SourceId = Institution, Attachments = Attachment, ReqInfo = Req };
            service.AddDocument(true);
            return service.RespModelAddDocument;
        }

        DocumentEntryModel[] GetDocumentMetaInfo(string[] classCodes = null, string from = null, string to = null)
        {
            DocumentExchangeService service = Documents();
            service.ReqModelGetDocumentMetaInfo = new GetDocumentMetaInfoRequestObject { MPIId = mpi, ClassCode = classCodes, CreationTimeFrom = from, CreationTimeTo = to, ReqInfo = Req };
            service.GetDocumentMetaInfo();
            return service.RespModelGetDocumentMetaInfo.DocumentEntryList;
        }

        void AddDocumentIS()
        {
            ImageStudyExchangeService service = ImageStudies();
            service.ReqModelAddDocumentIS = new AddDocumentISRequestObject { CDAXml = new[] { Cda("1", "18748-4", true) }, MPIId = mpi, SourceId = Institution,
                Attachments = Attachment, ReqInfo = Req };
            service.AddDocumentIS(true);
            Assert.Equal("Success", service.RespModelAddDocumentIS.ResponseStatus);
        }

        [Fact]
        public void AddDocument_RegistersTwoCdasAndAnAttachment()
        {
            AddDocumentResponseObject response = AddDocument();

            Assert.Equal("Success", response.ResponseStatus);
            Assert.Equal(new[] { "Record 1", "Record 2" }, response.RegisteredDocument.Select(d => d.Title));
            Assert.Equal(new[] { "Record 1", "Record 2", "scan.pdf" }, GetDocumentMetaInfo().Select(e => e.Title).OrderBy(t => t));
        }

        [Fact]
        public void GetDocumentMetaInfo_FindsThePatientsEntriesByClassCodeAndCreationTime()
        {
            AddDocument();

            DocumentEntryModel referral = GetDocumentMetaInfo(new[] { "57133-1^^2.16.840.1.113883.6.1" }).Single();
            Assert.Equal("1.2.410.100.9." + stamp + ".1", referral.DocumentUniqueId);
            Assert.Equal(Repository, referral.RepositoryID);
            Assert.Equal("text/xml", referral.MimeType);
            Assert.Equal(3, GetDocumentMetaInfo(null, "20240101", "20240201").Length);
            Assert.Empty(GetDocumentMetaInfo(null, "20240201", null));
        }

        [Fact]
        public void GetDocument_ReturnsTheStoredCda()
        {
            AddDocument();
            DocumentExchangeService service = Documents();
            service.ReqModelGetDocument = new GetDocumentRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = "1.2.410.100.9." + stamp + ".2", RepositoryUniqueId = Repository }, RequestInstitutionOid = Institution, ReqInfo = Req };
            service.GetDocument();

            Assert.Contains("<title>Record 2</title>", service.RespModelGetDocument.RetrieveResponseObject.Document);
        }

        [Fact]
        public void GetAttachment_ReturnsTheStoredBytes()
        {
            AddDocument();
            DocumentEntryModel scan = GetDocumentMetaInfo().Single(e => e.MimeType == "application/pdf");
            DocumentExchangeService service = Documents();
            service.ReqModelGetDocument = new GetDocumentRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = scan.DocumentUniqueId, RepositoryUniqueId = scan.RepositoryID }, ReqInfo = Req };
            service.GetAttachment(true);

            Assert.Equal(Pdf, Convert.FromBase64String(service.RespModelGetDocument.RetrieveResponseObject.Attachment));
        }

        [Fact]
        public void CancelDocument_DeprecatesTheEntry()
        {
            AddDocument();
            DocumentExchangeService service = Documents();
            service.ReqModelCancelDocument = new CancelDocumentRequestObject { DocumentUniqueId = "1.2.410.100.9." + stamp + ".1", ReqInfo = Req };
            service.CancelDocument();

            Assert.Equal("Success", service.RespModelCancelDocument.ResponseStatus);
            Assert.Equal(new[] { "Record 2", "scan.pdf" }, GetDocumentMetaInfo().Select(e => e.Title).OrderBy(t => t));
        }

        [Fact]
        public void AddDocumentIS_RegistersTheStudyUnderTheImageStudyClassCode()
        {
            AddDocumentIS();

            Assert.Equal("Record 1", GetDocumentMetaInfo(new[] { "34133-9b^^2.16.840.1.113883.6.1" }).Single().Title);
        }

        [Fact]
        public void GetDocumentMetaInfoIS_ListsTheStudyWithItsAttachment()
        {
            AddDocumentIS();
            ImageStudyExchangeService service = ImageStudies();
            service.ReqModelGetDocumentMetaInfoIS = new GetDocumentMetaInfoISRequestObject { MPIId = mpi, ReqInfo = Req };
            service.GetDocumentMetaInfoIS();

            var study = service.RespModelGetDocumentMetaInfoIS.DocumentEntryList.Single();
            Assert.Equal("1.2.410.100.9." + stamp + ".1", study.uniqueID);
            Assert.Equal("scan.pdf", study.attachments.Single().title);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GetDocumentIS_AndGetAttachmentIS_ReturnTheStoredDocuments(bool attachment)
        {
            AddDocumentIS();
            DocumentEntryModel entry = GetDocumentMetaInfo().Single(e => (e.MimeType == "application/pdf") == attachment);
            ImageStudyExchangeService service = ImageStudies();
            service.ReqModelGetDocumentIS = new GetDocumentISRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = entry.DocumentUniqueId, RepositoryUniqueId = entry.RepositoryID }, ReqInfo = Req };
            if (attachment) service.GetAttachmentIS(true); else service.GetDocumentIS();

            RetrieveResponseObject retrieved = service.RespModelGetDocumentIS.RetrieveResponseObject;
            if (attachment) Assert.Equal(Pdf, Convert.FromBase64String(retrieved.Attachment));
            else Assert.Contains("영상검사", retrieved.Document);
        }

        [Fact]
        public void AddDocumentER_RegistersTheEmergencyTransfer()
        {
            var service = new EmergencyExchangeService(Cert, Password, Url("/ProvideAndRegisterDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"), false, null, null);
            service.ReqModelAddDocumentER = new AddDocumentERRequestObject { CDAXml = new[] { Cda("1", "51846-4") }, MPIId = mpi, SourceId = Institution,
                TransferMode = "1", ReqInfo = Req };
            service.AddDocumentER(true);

            Assert.Equal("Success", service.RespModelAddDocumentER.ResponseStatus);
            Assert.Equal("51846-4", GetDocumentMetaInfo().Single().ClassCode);
        }

        [Fact]
        public void AddDocument_WithoutMpiId_AnswersTheMissingParameter()
        {
            DocumentExchangeService service = Documents();
            service.ReqModelAddDocument = new AddDocumentRequestObject { CDAXml = new[] { Cda("1", "57133-1") }, MPIId = "", SourceId = Institution, ReqInfo = Req };

            Assert.Contains("IsNullOrEmptyParameter: MPIId", Assert.Throws<ArgumentException>(() => service.AddDocument(true)).Message);
        }

        [Fact]
        public void GetDocument_OfAnUnknownDocument_AnswersTheRepositorysError()
        {
            DocumentExchangeService service = Documents();
            service.ReqModelGetDocument = new GetDocumentRequestObject { RetrieveRequestObject = new RetrieveRequestObject
                { DocumentUniqueId = "1.2.410.100.9.404", RepositoryUniqueId = Repository }, RequestInstitutionOid = Institution, ReqInfo = Req };

            Assert.Contains("XDSDocumentUniqueIdError", Assert.Throws<ArgumentException>(() => service.GetDocument()).Message);
        }
    }
}
