/*
 * Exercises ConsentServiceBL and PatientInfoServiceBL. Each test makes a new patient with
 * NewPatient, usually registers its consent with AddConsent to obtain an MPI id, then looks the
 * patient up by local id, SSN or MPI id. NewPatient and AddConsent are internal static so the
 * document and notification tests reuse them. Each NewPatient call has its own local id and a user
 * id derived from it, so StandIns.Audits sees only that patient's transactions. GetConsentStatus
 * and GetMPIId ask under yet another fresh user.
 */
using System;
using System.Linq;
using Xunit;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using VS = zaldeVan.GLOBAL.ValueSet.CDA;

namespace zaldeVan.Tests.Jobs
{
    // The consent and patient identifier jobs through 012's ConsentServiceBL and PatientInfoServiceBL (as 013 calls
    // them) against the stand-ins: PIX Manager (ITI-44/45), consent registry and repository, audit record repository.
    [Collection("Jobs")]
    public class PatientTests
    {
        /// <summary>
        /// Org is the source, the organization and the requesting institution in every request
        /// here.
        /// </summary>
        internal const string Org = "1.2.410.100110.10.41000001";
        /// <summary>
        /// An MPI id must be a lowercase, hyphenated GUID followed by the literal
        /// "^^^&amp;1.2.410.100110.40.1.3.1&amp;ISO"; the backslashes escape "^" and ".".
        /// </summary>
        const string MpiIdPattern = @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^&1\.2\.410\.100110\.40\.1\.3\.1&ISO$";
        /// <summary>
        /// One shared instance, so successive SSN suffixes come from a single sequence.
        /// </summary>
        static readonly Random Random = new Random();
        readonly StandIns stubs;
        readonly PatientInfoServiceBL patientInfo = new PatientInfoServiceBL();
        public PatientTests(StandIns stubs) { this.stubs = stubs; }

        // A patient the PIX Manager has not seen (new local id and SSN) with a consent document, asked by a user of its own.
        internal static AddConsentRequestObject NewPatient()
        {
            // "P" plus the first 12 hex characters of a new GUID, so the local id is 13 characters
            // long.
            string local = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // SSN is "900101" plus Random.Next(1000000, 10000000), a 7-digit number, so it always
            // has 13 digits. The user id is "user-" + local, which ties audits to this patient.
            return new AddConsentRequestObject
            {
                LocalPatientId = local, SourceId = Org, FullName = "Hong|Gildong", Gender = "M", Birth = "19900101", SSN = "900101" + Random.Next(1000000, 10000000),
                ReqInfo = new ReqInfo { InstitutionOid = Org, UserId = "user-" + local, VendorName = "Vendor", APPName = "EMR", APPVersion = "1.0" },
                CDAObjects = new[] { new CDAObject {
                    // The only CDA is typed as a consent document, which AddConsentLogic requires
                    // of every CDA in the request.
                    DocumentInformation = new DocumentInformationObject { DocumentType = VS.DocumentType.CONSENT_DOCUMENT.Code, Title = "개인정보 제공 동의서" },
                    Author = new AuthorObject { DepartmentCode = "0100" }, Custodian = new CustodianObject { Id = "41000001", Name = "서울중앙병원" },
                    Patient = new PatientObject { LocalId = local, DateOfBirth = "19900101" }, Consent = new ConsentObject { ConsentTime = "20240101" } } }
            };
        }

        internal static string AddConsent(AddConsentRequestObject patient)
        {
            // Passes "T-" plus the local id as the first argument, asserts Success, and returns
            // the MPI id the response carries.
            AddConsentResponseObject response = new ConsentServiceBL().AddConsentLogic("T-" + patient.LocalPatientId, patient);
            Assert.Equal("Success", response.ResponseStatus);
            return response.MPIId;
        }

        GetConsentStatusResponseObject GetConsentStatus(string localId, string ssn)
        {
            // Uses the demographics NewPatient sets, under a fresh user; only the local id and SSN
            // vary between calls.
            return new ConsentServiceBL().GetConsentStatusLogic("T", new GetConsentStatusRequestObject
                { LocalPatientId = localId, OrganizationId = Org, SSN = ssn, FullName = "Hong|Gildong", Gender = "M", Birth = "19900101", ReqInfo = NewPatient().ReqInfo });
        }

        string GetMPIId(string localId)
        {
            // Asks under a fresh user's ReqInfo, so its audits never count toward the patient's
            // own user.
            return patientInfo.GetMPIIdLogic("T", new GetMPIIdRequestObject { LocalPatientId = localId, OrganizationId = Org, ReqInfo = NewPatient().ReqInfo });
        }

        // The new patient is fed (ITI-44) and queried (ITI-45) for its new MPI id, under which the consent is registered
        // (ITI-41); each transaction is audited with its ATNA event (Patient Record, Query, Export).
        [Fact]
        public void AddConsent_NewPatient_IsFedAndGetsAnMpiId_WithEachTransactionAudited()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            // The returned MPI id must match MpiIdPattern.
            Assert.Matches(MpiIdPattern, mpiId);
            // The local id now resolves to the same MPI id.
            Assert.Equal(mpiId, GetMPIId(patient.LocalPatientId));
            // Waits for four of the patient user's audits. GetMPIId ran under another user, so
            // both ITI-45 entries come from the consent call itself; sorted, they follow ITI-41
            // and ITI-44.
            Assert.Equal(new[] { "ITI-41 110106", "ITI-44 110110", "ITI-45 110112", "ITI-45 110112" }, stubs.Audits(patient.ReqInfo.UserId, 4).OrderBy(a => a));
        }

        // Every CDA of the request must be a consent document, not only the last one.
        [Fact]
        public void AddConsent_ReferralNoteBeforeTheConsent_IsRefused()
        {
            AddConsentRequestObject patient = NewPatient();
            CDAObject consent = patient.CDAObjects[0];
            // Puts a referral note ahead of the consent, reusing its author, custodian and
            // patient, so only the document type differs.
            patient.CDAObjects = new[] { new CDAObject {
                DocumentInformation = new DocumentInformationObject { DocumentType = VS.DocumentType.REFERRAL_NOTE.Code, Title = "진료의뢰서" },
                Author = consent.Author, Custodian = consent.Custodian, Patient = consent.Patient }, consent };
            // The call must throw an ArgumentException whose message contains "is not consent
            // CDAObjects".
            Assert.Contains("is not consent CDAObjects", Assert.Throws<ArgumentException>(() => new ConsentServiceBL().AddConsentLogic("T", patient)).Message);
        }

        [Fact]
        public void AddConsentTemp_NewPatient_IsFedAndGetsAnMpiId()
        {
            AddConsentRequestObject patient = NewPatient();
            // Takes the same request as AddConsentLogic; the returned MPI id must match what
            // GetMPIId later finds for the local id.
            AddConsentResponseObject response = new ConsentServiceBL().AddConsentTempLogic("T", patient);
            Assert.Equal("Success", response.ResponseStatus);
            Assert.Equal(GetMPIId(patient.LocalPatientId), response.MPIId);
        }

        [Fact]
        public void GetConsentStatus_AfterAddConsent_ReadsTheConsent()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            GetConsentStatusResponseObject status = GetConsentStatus(patient.LocalPatientId, patient.SSN);
            // With the SSN NewPatient made, the status names the same MPI id and the
            // entire-consent code.
            Assert.Equal((mpiId, VS.PrivacyPolicyType.ENTIRE_CONSENT.Code), (status.MPIId, status.ConsentStatus));
        }

        // Local id unknown, SSN known: the MPI id is found by SSN and the new local id is fed to it.
        [Fact]
        public void GetConsentStatus_NewLocalIdOfPatientKnownBySsn_LinksTheLocalId()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            // The "Q" prefix keeps the new local id distinct from NewPatient's "P" ids.
            string newLocalId = "Q" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Assert.Equal(mpiId, GetConsentStatus(newLocalId, patient.SSN).MPIId);
            // After the status call, the new local id resolves to the same MPI id on its own.
            Assert.Equal(mpiId, GetMPIId(newLocalId));
        }

        [Fact]
        public void GetMPIIdBySSN_ReturnsThePatientsMpiId()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            // Looking up by the SSN NewPatient generated returns the MPI id AddConsent got.
            Assert.Equal(mpiId, patientInfo.GetMPIIdBySSNLogic("T", new GetMPIIdBySSNRequestObject { SSN = patient.SSN, ReqInfo = patient.ReqInfo }));
        }

        [Fact]
        public void GetSSN_ReturnsThePatientsSsn()
        {
            AddConsentRequestObject patient = NewPatient();
            // The MPI id from AddConsent leads back to the generated SSN.
            Assert.Equal(patient.SSN, patientInfo.GetSSNLogic("T", new GetSSNRequestObject { MPIId = AddConsent(patient), ReqInfo = patient.ReqInfo }));
        }

        [Fact]
        public void GetPatientId_ReturnsTheOrganizationsLocalId()
        {
            AddConsentRequestObject patient = NewPatient();
            // The MPI id plus Org leads back to the local id NewPatient made.
            Assert.Equal(patient.LocalPatientId, patientInfo.GetPatientIdLogic("T", new GetPatientIdRequestObject { MPIId = AddConsent(patient), OrganizationId = Org, ReqInfo = patient.ReqInfo }));
        }

        [Fact]
        public void UnknownPatient_IsNotFound()
        {
            // An unknown local id or MPI id answers "NF" rather than throwing, and an unknown
            // patient's consent status is "NOTREGISTERED".
            Assert.Equal("NF", GetMPIId("UNKNOWN-" + Guid.NewGuid().ToString("N")));
            Assert.Equal("NF", patientInfo.GetSSNLogic("T", new GetSSNRequestObject { MPIId = Guid.NewGuid() + "^^^&1.2.410.100110.40.1.3.1&ISO", ReqInfo = NewPatient().ReqInfo }));
            Assert.Equal("NOTREGISTERED", GetConsentStatus("UNKNOWN-" + Guid.NewGuid().ToString("N"), "8001011234567").ConsentStatus);
        }
    }
}
