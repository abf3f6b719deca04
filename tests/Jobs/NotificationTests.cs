/*
 * Exercises NotificationServiceBL, DocumentSummaryServiceBL and EmergencyHIESupportServiceBL. Each
 * test registers a notification, referral status or document, then reads it back through a query
 * string or request object. Referral builds a generated CDA whose problem code, problem name and
 * allergy text all derive from one argument, so later assertions can trace section values back to
 * it. Submission wraps a CDA with a small PDF attachment under the instance's req, and each
 * instance has a fresh mpi and user id. The emergency test instead makes a registered patient
 * through PatientTests' helpers.
 */
using System;
using System.Linq;
using System.Text;
using Xunit;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using VS = zaldeVan.GLOBAL.ValueSet.CDA;

namespace zaldeVan.Tests.Jobs
{
    // The notification, referral status, summary (CdaMerger) and emergency support jobs through 012's business logic (as
    // 013 calls it) against the stand-ins; each test uses a new patient.
    [Collection("Jobs")]
    public class NotificationTests
    {
        /// <summary>
        /// Sender submits and owns req; Recipient is the institution whose notification query must
        /// find what Sender added.
        /// </summary>
        const string Sender = "1.2.410.100110.10.41000001", Recipient = "1.2.410.100110.10.41000002";
        readonly StandIns stubs;
        /// <summary>
        /// A fresh user id per instance, so StandIns.Audits sees only this test's audit records.
        /// </summary>
        readonly ReqInfo req = new ReqInfo { InstitutionOid = Sender, UserId = "user-" + Guid.NewGuid().ToString("N") };
        /// <summary>
        /// today, in yyyyMMdd form, serves as both begin and end date of the notification and
        /// medical-history queries.
        /// </summary>
        readonly string mpi = Guid.NewGuid() + "^^^&1.2.410.100110.40.1.3.1&ISO", today = DateTime.Now.ToString("yyyyMMdd");
        readonly NotificationServiceBL notifications = new NotificationServiceBL();

        public NotificationTests(StandIns stubs) { this.stubs = stubs; }

        // A referral note (015's generator) from the sender to the recipient, with a problem and an allergy.
        static string Referral(string problem, string localId = "EZ001")
        {
            // Every section value follows from problem. For example, "N18.9" gives ProblemName
            // "Problem N18.9" and allergy "Codeine N18.9", the values the summary test asserts.
            // localId only matters where it must match a registered patient.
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

        AddDocumentRequestObject Submission(string mpiId, string cda)
        {
            // The attachment is the ASCII text "%PDF-1.4", base64-encoded and named scan.pdf; both
            // AddNotificationInfo and AddDocumentLogic take this request.
            return new AddDocumentRequestObject { CDAXml = new[] { cda }, MPIId = mpiId, SourceId = Sender, ReqInfo = req,
                Attachments = new[] { new AttachmentObject { FileName = "scan.pdf", Attachment = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4")) } } };
        }

        void AddDocument(string mpiId, string cda)
        {
            // Asserts Success so a failed submission stops the test here rather than at a later
            // lookup.
            Assert.Equal("Success", new DocumentExchangeServiceBL().AddDocumentLogic("T", Submission(mpiId, cda)).ResponseStatus);
        }

        [Fact]
        public void AddNotificationInfo_ThenTheRecipientGetsItsNotificationAndAttachment()
        {
            // AddNotificationInfo takes the request first and "T" second, the reverse of the
            // document calls.
            notifications.AddNotificationInfo(Submission(mpi, Referral("N18.9")), "T");
            // Asks as Recipient with transferMode=1 over today's date; mpi is escaped because it
            // contains "^" and "&".
            Notification_INOUT notification = notifications.GetNotificationInfo("?beginDate=" + today + "&endDate=" + today + "&institutionOid=" + Recipient +
                "&transferMode=1&mpiId=" + Uri.EscapeDataString(mpi)).Single();
            // The title comes from Referral, and the docType is expected to be "57133-1" for the
            // referral-note document type.
            Assert.Equal(("진료의뢰서", "57133-1"), (notification.title, notification.docType));
            // GetAttachment takes the notification's id in strNotificationIDs and lists the
            // attachment under its file name.
            Assert.Equal("scan.pdf", notifications.GetAttachment("?strNotificationIDs=" + notification.id).Single().title);
        }

        [Fact]
        public void AddReferralStatus_ThenCurrentStatusAndHistory()
        {
            // A new GUID in the referral id limits status and history to this test's single entry.
            string referral = "1.2.410.100110.40.2.1.1." + Guid.NewGuid().ToString("N");
            notifications.AddReferralStatus(new ReferralStatus { ReferralDocumentUniqueId = referral, RepositoryId = "1.2.410.100110.40.1.4.2", Status = "Approved",
                TaskStatusInfo = new[] { new TaskStatus { TaskValue = "REQUEST", StatusValue = "CONFIRMED", RequestInstitutionOid = Sender, RecipientInstitutionOid = Recipient } } });

            // After one add, both the current status and the history hold just the one task.
            Assert.Equal("REQUEST", notifications.GetCurrentReferralStatus("?documentUid=" + referral).TaskStatusInfo.Single().TaskValue);
            Assert.Equal("REQUEST", notifications.GetReferralStatusHistory("?documentUid=" + referral).TaskStatusInfo.Single().TaskValue);
        }

        // The medical history's audit goes to the audit record repository that Config names.
        [Fact]
        public void GetMedicalHistoryAndSelfHealthCareInformation_AnswerThePatientsSections_AndAuditTheHistory()
        {
            // The summaries read documents already submitted under this mpi, so one is added
            // first.
            AddDocument(mpi, Referral("N18.9"));
            var summaries = new DocumentSummaryServiceBL();
            // TypeCodes selects the Problems section, while Sender and today narrow the history
            // request.
            var history = summaries.GetMedicalHistory(new GetMedicalHistoryRequestObject { ReqInfo = req, MedicalHistoryRequestModel = new MedicalHistoryRequestModel
                { MPIId = mpi, InstitutionOid = Sender, BeginDate = today, EndDate = today, TypeCodes = new[] { "Problems" } } }, "T").MedicalHistoryResponseModel;
            // Filtered by document type "57133-1" (the referral's) and one section code, and the
            // allergy assertion below expects that selection to yield the allergies.
            var self = summaries.GetSelfHealthCareInformation(new GetSelfHealthCareInformationRequestObject { ReqInfo = req,
                SelfHealthCareInformationRequestModel = new SelfHealthCareInformationRequestModel { MPIId = mpi, DocumentTypes = new[] { "57133-1" }, TypeCodes = new[] { "48765-2" } } }, "T")
                .SelfHealthCareInformationResponseModel;

            Assert.Equal("N18.9", history.Problems.Single().ProblemCode);
            Assert.Equal("Codeine N18.9", self.Allergies.Single().Allergy);
            // Waits for two of this user's audits and expects the medical history's "KHIE-01
            // 110112" among them.
            Assert.Contains("KHIE-01 110112", stubs.Audits(req.UserId, 2));
        }

        [Fact]
        public void GetEmergencyDocumentMetaInfo_ThenGetSummaryMedicalHistory()
        {
            AddConsentRequestObject patient = PatientTests.NewPatient();
            // The document is filed under the MPI id AddConsent returns, with the CDA's local id
            // set to the patient's, so the emergency lookup by local PatientID can reach it.
            AddDocument(PatientTests.AddConsent(patient), Referral("I21.9", patient.LocalPatientId));

            var support = new EmergencyHIESupportServiceBL();
            // Looks up by local id, organization and reason code; selecting text/xml excludes the
            // PDF attachment, and Single fails if more than one CDA comes back.
            var entry = support.GetEmergencyDocumentMetaInfoLogic(new GetEmergencyDocumentMetaInfoRequestObject { PatientID = patient.LocalPatientId,
                OrganizationId = Sender, ReasonCode = "01", UserId = "er-doctor" }).DocumentEntryList.Single(e => e.MimeType == "text/xml");
            // Reads the Problems section from the documents named by unique id and repository id.
            GetSummaryMedicalHistoryResponseObject summary = support.GetSummaryMedicalHistoryLogic(new GetSummaryMedicalHistoryRequestObject { SectionType = "Problems",
                DocumentRequestModelList = new[] { new DocumentRequestModel { DocumentUniqueId = entry.DocumentUniqueId, RepositoryUniqueId = entry.RepositoryID } } });

            // The problem code traces back to Referral("I21.9").
            Assert.Equal("I21.9", summary.Problems.Single().ProblemCode);
        }
    }
}
