using System;
using Xunit;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IHE.MSG;
using VS = zaldeVan.GLOBAL.ValueSet.CDA;

namespace zaldeVan.Tests.Stubs
{
    // The patient identifier and consent jobs through 011's ConsentService and PatientInfoService (as 012's business
    // logic calls them) against the stand-ins: PIX Manager (ITI-44/45), consent registry and repository, and the
    // SupportCommon institution check.
    [Collection("Stubs")]
    public class PixManagerTests
    {
        const string Org = "1.2.410.100110.10.41000001", Cert = "/etc/hie-test/client.pfx", Password = "hie-test";
        const string MpiIdPattern = @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^&1\.2\.410\.100110\.40\.1\.3\.1&ISO$";
        static readonly ReqInfo Req = new ReqInfo { InstitutionOid = Org, UserId = "tester", VendorName = "Vendor", APPName = "EMR", APPVersion = "1.0" };
        static readonly Random Random = new Random();
        readonly StubServers stubs;
        public PixManagerTests(StubServers stubs) { this.stubs = stubs; }

        ConsentService Consent()
        {
            return new ConsentService(Cert, Password, stubs.Url(44310, "/PIXManagerService"), stubs.Url(44310, "/RegistryStoredQueryConsentService"),
                stubs.Url(44310, "/ProvideAndRegisterConsentService"), false, null, null, "localhost:" + (44313 + StubServers.Shift));
        }

        PatientInfoService PatientInfo(PIXGenerateRequestObject request)
        {
            request.ReqInfo = Req;
            return new PatientInfoService(Cert, Password, stubs.Url(44310, "/PIXManagerService"), false, null, null, "localhost:" + (44313 + StubServers.Shift)) { ReqModel = request };
        }

        // A patient the PIX Manager has not seen (new local id and SSN) with a consent document.
        static AddConsentRequestObject NewPatient()
        {
            string local = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            return new AddConsentRequestObject
            {
                LocalPatientId = local, SourceId = Org, FullName = "Hong|Gildong", Gender = "M", Birth = "19900101", SSN = "900101" + Random.Next(1000000, 10000000), ReqInfo = Req,
                CDAObjects = new[] { new CDAObject {
                    DocumentInformation = new DocumentInformationObject { DocumentType = VS.DocumentType.CONSENT_DOCUMENT.Code, Title = "개인정보 제공 동의서" },
                    Author = new AuthorObject { DepartmentCode = "0100" }, Custodian = new CustodianObject { Id = "41000001", Name = "서울중앙병원" },
                    Patient = new PatientObject { LocalId = local, DateOfBirth = "19900101" }, Consent = new ConsentObject { ConsentTime = "20240101" } } }
            };
        }

        string AddConsent(AddConsentRequestObject patient)
        {
            ConsentService service = Consent();
            service.ReqModelAddConsent = patient;
            service.AddConsent();
            Assert.Equal("Success", service.RespModelAddConsent.ResponseStatus);
            return service.RespModelAddConsent.MPIId;
        }

        GetConsentStatusResponseObject GetConsentStatus(string localId, string ssn)
        {
            ConsentService service = Consent();
            service.ReqModelGetConsentStatus = new GetConsentStatusRequestObject
            {
                LocalPatientId = localId, OrganizationId = Org, SSN = ssn, FullName = "Hong|Gildong", Gender = "M", Birth = "19900101", ReqInfo = Req
            };
            service.GetConsentStatus();
            return service.RespModelGetConsentStatus;
        }

        string GetMPIId(string localId)
        {
            PatientInfoService service = PatientInfo(new GetMPIIdRequestObject { LocalPatientId = localId, OrganizationId = Org });
            service.GetMPIId();
            return service.RespModel;
        }

        [Fact]
        public void AddConsent_NewPatient_IsFedAndGetsAnMpiId()
        {
            AddConsentRequestObject patient = NewPatient();
            Assert.Matches(MpiIdPattern, AddConsent(patient));
        }

        [Fact]
        public void GetMPIId_ReturnsThePatientsMpiId()
        {
            AddConsentRequestObject patient = NewPatient();
            Assert.Equal(AddConsent(patient), GetMPIId(patient.LocalPatientId));
        }

        [Fact]
        public void AddConsentTemp_NewPatient_IsFedAndGetsAnMpiId()
        {
            AddConsentRequestObject patient = NewPatient();
            ConsentService service = Consent();
            service.ReqModelAddConsentTemp = patient;
            service.AddConsentTemp();
            Assert.Equal("Success", service.RespModelAddConsentTemp.ResponseStatus);
            Assert.Equal(GetMPIId(patient.LocalPatientId), service.RespModelAddConsentTemp.MPIId);
        }

        [Fact]
        public void GetConsentStatus_AfterAddConsent_ReadsTheConsent()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            GetConsentStatusResponseObject status = GetConsentStatus(patient.LocalPatientId, patient.SSN);
            Assert.Equal(mpiId, status.MPIId);
            Assert.Equal(VS.PrivacyPolicyType.ENTIRE_CONSENT.Code, status.ConsentStatus);
        }

        // Local id unknown, SSN known: the MPI id is found by SSN and the new local id is fed to it.
        [Fact]
        public void GetConsentStatus_NewLocalIdOfPatientKnownBySsn_LinksTheLocalId()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            string newLocalId = "Q" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Assert.Equal(mpiId, GetConsentStatus(newLocalId, patient.SSN).MPIId);
            Assert.Equal(mpiId, GetMPIId(newLocalId));
        }

        [Fact]
        public void GetMPIIdBySSN_ReturnsThePatientsMpiId()
        {
            AddConsentRequestObject patient = NewPatient();
            string mpiId = AddConsent(patient);
            PatientInfoService service = PatientInfo(new GetMPIIdBySSNRequestObject { SSN = patient.SSN });
            service.GetMPIIdBySSN();
            Assert.Equal(mpiId, service.RespModel);
        }

        [Fact]
        public void GetSSN_ReturnsThePatientsSsn()
        {
            AddConsentRequestObject patient = NewPatient();
            PatientInfoService service = PatientInfo(new GetSSNRequestObject { MPIId = AddConsent(patient) });
            service.GetSSN();
            Assert.Equal(patient.SSN, service.RespModel);
        }

        [Fact]
        public void GetPatientId_ReturnsTheOrganizationsLocalId()
        {
            AddConsentRequestObject patient = NewPatient();
            PatientInfoService service = PatientInfo(new GetPatientIdRequestObject { MPIId = AddConsent(patient), OrganizationId = Org });
            service.GetPatientId();
            Assert.Equal(patient.LocalPatientId, service.RespModel);
        }

        [Fact]
        public void UnknownPatient_IsNotFound()
        {
            Assert.Equal("NF", GetMPIId("UNKNOWN-" + Guid.NewGuid().ToString("N")));
            PatientInfoService service = PatientInfo(new GetSSNRequestObject { MPIId = Guid.NewGuid() + "^^^&1.2.410.100110.40.1.3.1&ISO" });
            service.GetSSN();
            Assert.Equal("NF", service.RespModel);
            Assert.Equal("NOTREGISTERED", GetConsentStatus("UNKNOWN-" + Guid.NewGuid().ToString("N"), "8001011234567").ConsentStatus);
        }
    }
}
