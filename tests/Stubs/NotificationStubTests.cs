using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG;
using VS = zaldeVan.GLOBAL.ValueSet.CDA;

namespace zaldeVan.Tests.Stubs
{
    // The notification, referral status, summary (CdaMerger), emergency support and image study jobs as 011's services
    // run them for the site's business logic, against the stand-ins; each test uses a new patient.
    [Collection("Stubs")]
    public class NotificationStubTests
    {
        const string Cert = "/etc/hie-test/client.pfx", Password = "hie-test", Sender = "1.2.410.100110.10.41000001", Recipient = "1.2.410.100110.10.41000002";
        static readonly ReqInfo Req = new ReqInfo { InstitutionOid = Sender, UserId = "tester" };
        readonly StubServers stubs;
        readonly string mpi = Guid.NewGuid() + "^^^&1.2.410.100110.40.1.3.1&ISO", today = DateTime.Now.ToString("yyyyMMdd");

        public NotificationStubTests(StubServers stubs) { this.stubs = stubs; }

        string Url(string path) { return stubs.Url(44310, path); }
        string Arr { get { return "localhost:" + (44313 + StubServers.Shift); } }

        // A referral note (015's generator) from the sender to the recipient, with a problem and an allergy.
        static string Referral(string problem, string localId = "EZ001")
        {
            return new CdaDocumentLibrary().GenerateCDA(new CDAObject
            {
                DocumentInformation = new DocumentInformationObject { DocumentType = VS.DocumentType.REFERRAL_NOTE.Code, Title = "진료의뢰서" },
                Author = new AuthorObject { DepartmentCode = "0100" }, Custodian = new CustodianObject { Id = "41000001", Name = "서울중앙병원" },
                InformationRecipient = new[] { new InformationRecipientObject { Id = "41000002", DepartmentCode = "0200" } },
                Patient = new PatientObject { LocalId = localId, DateOfBirth = "19800101" },
                Problems = new[] { new ProblemObject { ProblemCode = problem, ProblemName = "Problem " + problem, StartDate = "20240110" } },
                Allergies = new[] { new AllergyObject { Allergy = "Codeine " + problem, StartDate = "20200101" } }
            });
        }

        AddDocumentResponseObject AddDocument(string mpiId, params string[] cdas)
        {
            var service = new DocumentExchangeService(Cert, Password, Url("/RegistryStoredQueryService"), Url("/ProvideAndRegisterDocumentSetService"),
                Url("/RetrieveDocumentSetService"), Url("/UpdateDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"),
                Url("/ReferralStatusService/ReferralStatus/AddReferralStatus"), false, null, null);
            service.ReqModelAddDocument = new AddDocumentRequestObject { CDAXml = cdas, MPIId = mpiId, SourceId = Sender, ReqInfo = Req,
                Attachments = new[] { new AttachmentObject { FileName = "scan.pdf", Attachment = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4")) } } };
            service.AddDocument(true);
            Assert.Equal("Success", service.RespModelAddDocument.ResponseStatus);
            return service.RespModelAddDocument;
        }

        [Fact]
        public void AddDocument_ThenTheRecipientGetsItsNotificationAndAttachment()
        {
            Assert.Equal("Success", AddDocument(mpi, Referral("N18.9")).AddNotificationStatus);
            var puller = new NotificationService();
            puller.GetNotificationInfo(Url("/PullerService/Puller/GetNotificationInfo?beginDate=" + today + "&endDate=" + today + "&institutionOid=" + Recipient +
                "&transferMode=1&mpiId=" + Uri.EscapeDataString(mpi)), Cert, Password, false, null);
            Notification_INOUT notification = puller.RespModelGetNotificationInfo.Single();
            Assert.Equal("진료의뢰서", notification.title);
            Assert.Equal("57133-1", notification.docType);
            puller.GetAttachment(Url("/PullerService/Puller/GetAttachment?strNotificationIDs=" + notification.id), Cert, Password, false, null);
            Assert.Equal("scan.pdf", puller.RespModelGetAttachment.Single().title);
        }

        [Fact]
        public void AddDocumentER_ToARecipient_ThenGetNotificationInfoERListsIt()
        {
            var service = new EmergencyExchangeService(Cert, Password, Url("/ProvideAndRegisterDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"), false, null, null);
            string cda = Referral("R07.4").Replace(VS.DocumentType.REFERRAL_NOTE.Code, VS.DocumentType.EMERGENCY_TRANSFER_NOTE.Code).Replace("\"57133-1\"", "\"51846-4\"");
            service.ReqModelAddDocumentER = new AddDocumentERRequestObject { CDAXml = new[] { cda }, MPIId = mpi, SourceId = Sender, TransferMode = "2", Recipient = new[] { Recipient }, ReqInfo = Req };
            service.AddDocumentER(true);
            Assert.Equal("Success", service.RespModelAddDocumentER.AddNotificationStatus);

            service.GetNotificationInfoER(Url("/PullerService/Puller/GetNotificationInfo?institutionOid=" + Recipient + "&transferMode=2&mpiId=" + Uri.EscapeDataString(mpi)), Cert, Password);
            NotificationER notification = service.RespModelGetNotificationInfoER.Single();
            Assert.Equal("51846-4", notification.docType);
            Assert.Equal(new[] { Recipient }, notification.recipient);
        }

        [Fact]
        public void AddReferralStatus_ThenCurrentStatusAndHistory()
        {
            string referral = "1.2.410.100110.40.2.1.1." + Guid.NewGuid().ToString("N");
            var service = new NotificationService();
            foreach (var task in new[] { new[] { "REQUEST", "CONFIRMED" }, new[] { "PERFORM", "IN_PROGRESS_WITH_REPLY_CONFIRMED" } })
            {
                service.ReqModelAddReferralStatus = new ReferralStatus { ReferralDocumentUniqueId = referral, RepositoryId = "1.2.410.100110.40.1.4.2", Status = "Approved",
                    TaskStatusInfo = new[] { new TaskStatus { TaskValue = task[0], StatusValue = task[1], RequestInstitutionOid = Sender, RecipientInstitutionOid = Recipient } } };
                service.AddReferralStatus(Url("/ReferralStatusService/ReferralStatus/AddReferralStatus"), Cert, Password, false, null);
            }
            service.GetCurrentReferralStatus(Url("/ReferralStatusService/ReferralStatus/GetCurrentReferralStatus?documentUid=" + referral), Cert, Password, false, null);
            service.GetReferralStatusHistory(Url("/ReferralStatusService/ReferralStatus/GetReferralStatusHistory?documentUid=" + referral), Cert, Password, false, null);

            Assert.Equal("PERFORM", service.RespModelGetCurrentReferralStatus.TaskStatusInfo.Single().TaskValue);
            Assert.Equal(new[] { "REQUEST", "PERFORM" }, service.RespModelGetReferralStatusHistory.TaskStatusInfo.Select(t => t.TaskValue));
        }

        [Fact]
        public void GetMedicalHistoryAndSelfHealthCareInformation_MergeThePatientsDocuments()
        {
            AddDocument(mpi, Referral("N18.9"), Referral("E11.9"));
            var service = new DocumentSummaryService(null, Arr);
            service.ReqModelGetMedicalHistory = new GetMedicalHistoryRequestObject { ReqInfo = Req, MedicalHistoryRequestModel = new MedicalHistoryRequestModel
                { MPIId = mpi, InstitutionOid = Sender, BeginDate = today, EndDate = today, TypeCodes = new[] { "Problems" } } };
            service.GetMedicalHistory(Url("/api/CdaMergerService/GetMedicalHistory"), Cert, Password, false, null);
            service.ReqModelGetSelfHealthCareInformation = new GetSelfHealthCareInformationRequestObject { ReqInfo = Req, SelfHealthCareInformationRequestModel = new SelfHealthCareInformationRequestModel
                { MPIId = mpi, DocumentTypes = new[] { "57133-1" }, TypeCodes = new[] { "48765-2" } } };
            service.GetSelfHealthCareInformation(Url("/api/CdaMergerService/GetSelfHealthCareInformation"), Cert, Password, false, null);

            Assert.Equal(new[] { "N18.9", "E11.9" }, service.RespModelGetMedicalHistory.MedicalHistoryResponseModel.Problems.Select(p => p.ProblemCode));
            Assert.Null(service.RespModelGetMedicalHistory.MedicalHistoryResponseModel.Allergies);
            Assert.Equal(new[] { "Codeine N18.9", "Codeine E11.9" }, service.RespModelGetSelfHealthCareInformation.SelfHealthCareInformationResponseModel.Allergies.Select(a => a.Allergy));
        }

        [Fact]
        public void GetEmergencyDocumentMetaInfo_ThenGetSummaryMedicalHistory()
        {
            var patient = new AddConsentRequestObject { LocalPatientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 12), SourceId = Sender, FullName = "Hong|Gildong",
                Gender = "M", Birth = "19900101", SSN = "900101" + new Random().Next(1000000, 10000000), ReqInfo = Req,
                CDAObjects = new[] { new CDAObject { DocumentInformation = new DocumentInformationObject { DocumentType = VS.DocumentType.CONSENT_DOCUMENT.Code, Title = "동의서" },
                    Author = new AuthorObject { DepartmentCode = "0100" }, Custodian = new CustodianObject { Id = "41000001", Name = "서울중앙병원" },
                    Patient = new PatientObject { DateOfBirth = "19900101" }, Consent = new ConsentObject { ConsentTime = "20240101" } } } };
            patient.CDAObjects[0].Patient.LocalId = patient.LocalPatientId;
            var consent = new ConsentService(Cert, Password, Url("/PIXManagerService"), Url("/RegistryStoredQueryConsentService"), Url("/ProvideAndRegisterConsentService"), false, null, null, Arr);
            consent.ReqModelAddConsent = patient;
            consent.AddConsent();
            AddDocument(consent.RespModelAddConsent.MPIId, Referral("I21.9", patient.LocalPatientId));

            var service = new EmergencyHIESupportService(Cert, Password, Url("/PIXManagerService"), Url("/RegistryStoredQueryService"),
                Url("/api/EmergencyHIESupport/AddReasonEmergencyQuery"), Url("/api/EmergencyHIESupport/GetSummaryMedicalHistory"), false, null, null, Arr);
            service.ReqEmergencyDocumentMetaInfo = new GetEmergencyDocumentMetaInfoRequestObject { PatientID = patient.LocalPatientId, OrganizationId = Sender, ReasonCode = "01", UserId = "er-doctor" };
            service.GetEmergencyDocumentMetaInfo();
            var entry = service.RespEmergencyDocumentMetaInfo.DocumentEntryList.Single(e => e.MimeType == "text/xml");
            service.ReqSummaryMedicalHistory = new GetSummaryMedicalHistoryRequestObject { SectionType = "Problems",
                DocumentRequestModelList = new[] { new DocumentRequestModel { DocumentUniqueId = entry.DocumentUniqueId, RepositoryUniqueId = entry.RepositoryID } } };
            service.GetSummaryMedicalHistory();

            Assert.Equal("I21.9", service.RespSummaryMedicalHistory.Problems.Single().ProblemCode);
        }

        [Fact]
        public void AddDocumentIS_ThenGetImageStudyReturnsTheStudyZip()
        {
            string kosUid = "1.2.410.200." + DateTime.Now.Ticks;
            string cda = "<ClinicalDocument xmlns=\"urn:hl7-org:v3\"><templateId root=\"1.2.410.100110.40.2.1.4\"/><id root=\"" + kosUid + ".9\"/>" +
                "<code code=\"18748-4\" codeSystem=\"2.16.840.1.113883.6.1\"/><title>Chest CT</title><effectiveTime value=\"20240105093000+0900\"/>" +
                "<confidentialityCode code=\"N\" codeSystem=\"2.16.840.1.113883.5.25\"/><languageCode code=\"ko-KR\"/>" +
                "<recordTarget><patientRole><id extension=\"P77\" root=\"1.2.410.100.9\"/><patient><name><family>Kim</family></name></patient></patientRole></recordTarget>" +
                "<author><assignedAuthor><id extension=\"D1\" root=\"1.2.410.100.9\"/><representedOrganization><id extension=\"RA\" root=\"1.2.410.100.9\"/></representedOrganization></assignedAuthor></author>" +
                "<custodian><assignedCustodian><representedCustodianOrganization><id root=\"1.2.410.100.9\"/><name>Test Hospital</name></representedCustodianOrganization></assignedCustodian></custodian>" +
                "<component><structuredBody><component><section><text><list><item>영상검사<table><tbody><tr><td>20240105</td><td>Chest CT</td><td>normal</td>" +
                "<td><linkHtml href=\"https://localhost/pacs\" rel=\"ACC-1\" rev=\"" + kosUid + "\" ID=\"P1\">view</linkHtml></td></tr></tbody></table></item></list></text>" +
                "</section></component></structuredBody></component></ClinicalDocument>";
            var service = new ImageStudyExchangeService(Cert, Password, Url("/RegistryStoredQueryService"), Url("/ProvideAndRegisterDocumentSetService"),
                Url("/RetrieveDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"), "https://localhost:" + (44311 + StubServers.Shift), false, null, null);
            service.ReqModelAddDocumentIS = new AddDocumentISRequestObject { CDAXml = new[] { cda }, MPIId = mpi, SourceId = Sender, ReqInfo = Req };
            service.AddDocumentIS(true);
            service.ReqModelGetImageStudy = new GetImageStudyRequestObject { KosUid = kosUid, MPIId = mpi };
            service.GetImageStudy(true);

            using (var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(service.RespModelGetImageStudy))))
                Assert.Equal(kosUid + "/KOS.dcm", zip.Entries.Single().FullName);
        }

        [Fact]
        public void GetNotificationInfoER_WithoutInstitutionOid_AnswersTheMissingParameter()
        {
            var service = new EmergencyExchangeService(Cert, Password, Url("/ProvideAndRegisterDocumentSetService"), Url("/RegisterService/Register/AddNotificationInfo"), false, null, null);
            Assert.Contains("IsNullOrEmptyParameter: institutionOid", Assert.Throws<ArgumentException>(() =>
                service.GetNotificationInfoER(Url("/PullerService/Puller/GetNotificationInfo?transferMode=2"), Cert, Password)).Message);
        }
    }
}
