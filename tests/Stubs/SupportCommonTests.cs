using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Xunit;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;

namespace zaldeVan.Tests.Stubs
{
    // The gateway REST jobs of 012's business logic (SupportCommon lookups, gateway endpoint lookup, PACS viewer token,
    // radiology linkage, emergency room list) against the stand-ins of stubs/Servers and their seed data.
    [Collection("Stubs")]
    public class SupportCommonTests
    {
        const string Seoul = "1.2.410.100110.10.41000001", Busan = "1.2.410.100110.10.41000002", Gyeonggi = "1.2.410.100.9";
        readonly StubServers stubs;

        // 012's Config as 013's Web.config sets it, on the stand-ins' test ports (before any call: Mono takes static
        // readonly fields as constants in the code it compiles after their class is set up).
        public SupportCommonTests(StubServers stubs)
        {
            this.stubs = stubs;
            Type config = typeof(SupportCommonServiceBL).Assembly.GetType("zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic.Config");
            foreach (var setting in new (string, object)[] { ("TransLogFileWriteEnable", false),
                ("Endpoint_SupportCommonSVC", stubs.Url(44310, "/api/SupportCommon")), ("Endpoint_RadiologyLinkageSVC", stubs.Url(44310, "/api/RadiologyLinkage/")),
                ("SenderCertPath", "/etc/hie-test/client.pfx"), ("SenderCertPassword", "hie-test") })
                config.GetField(setting.Item1, BindingFlags.Public | BindingFlags.Static).SetValue(null, setting.Item2);
        }

        [Fact]
        public void SupportCommonLookups_AnswerTheSeedRecordsOfTheQuery_AndKeepWhatIsAdded()
        {
            Assert.Equal(new[] { Busan }, SupportCommonServiceBL.GetMedicalInstitution("?classCode=31").Select(h => h.MDINS_OID));
            Assert.Equal(new[] { Seoul, Gyeonggi }, SupportCommonServiceBL.GetMedicalInstitution("?repositoryOid=1.2.410.100110.40.1.4.2").Select(h => h.MDINS_OID));
            Assert.Equal(new[] { "01", "CV" }, SupportCommonServiceBL.GetMedDept("?medicalInstitutionOid=" + Seoul).Select(d => d.deptCode));
            Assert.Equal("D10001", SupportCommonServiceBL.GetMedicalStaff("?medicalInstitutionOid=" + Seoul + "&deptCode=CV").Single().hpid);
            Assert.Equal("3", SupportCommonServiceBL.GetCommonCode("?grpCode=ELDERICT").Single().verSn);
            Assert.Equal(stubs.Url(44310, "/PIXManagerService"), SupportCommonServiceBL.GetServiceEndpoint("?serviceCode=PIXManagerService").Single().EXPO_INF_URL);
            MedicalInstitutionResponseModel page = SupportCommonServiceBL.GetMedicalInstitution2("?isEmergencyYn=Y&pageNo=2&numOfRows=1");
            Assert.Equal(("2", Gyeonggi), (page.TotalCount, page.Items.Single().MedicalInstitutionOid));
            Assert.Equal("N", SupportCommonServiceBL.GetMedicalInstitutionForHiraIntf("?documentClassCode=34133-9&requestInstitutionOid=" + Busan + "&recipientInstitutionOid=" + Gyeonggi).HIRA_INTF_YN);
            Assert.Equal("N02BA01", SupportCommonServiceBL.GetEdiAtcMappingCode(new EdiAtcMappingCodeQueryParam { HospitalOid = Seoul, ParamArray = new[] { new EdiAtcMappingCodeParam { EdiCode = "111101430" } } }).Single().atcCode);

            string user = "U" + Guid.NewGuid().ToString("N"), notice = "&mdinsOid=" + Seoul + "&userId=" + user;
            string history = SupportCommonServiceBL.AddNoticeForHospitalHistory("?noticeId=N0002" + notice);
            Assert.Equal(history, SupportCommonServiceBL.GetNoticeDetailForHospital("?noticeId=N0002" + notice).SavedHistoryId);
            Assert.Equal(new[] { "N0001 N", "N0002 Y" }, SupportCommonServiceBL.GetNoticeListForHospital("?" + notice.Substring(1)).Select(n => n.NoticeId + " " + n.IsReceivedYn));
            Assert.StartsWith("SMS", SupportCommonServiceBL.AddSMSMessage(new SMSMessageModel { CALL_TO = "01012345678", MSG_ID = "IMAGESTUDY_EXCHANGE", PARAM = user, SMSAcceptance = "Y" }));
            Assert.Contains("\"MSG_ID\":\"IMAGESTUDY_EXCHANGE\",\"PARAM\":\"" + user + "\"", File.ReadAllText(Path.Combine(stubs.Data, "SupportCommon.json")));
        }

        [Fact]
        public void MissingRequiredQueryParameter_AnswersItsError()
        {
            Assert.Contains("IsNullOrEmptyParameter: grpCode", Assert.ThrowsAny<Exception>(() => SupportCommonServiceBL.GetCommonCode("?grpCode=")).Message);
        }

        // GatewayEndpointBL (what SupportCommonServiceBL and the other BLs ask when EndpointAutoSettingEnabled) asks the
        // lookup for the institution's gateway, then for the service on it, and writes both to its GatewayEndpoint.xml.
        [Fact]
        public void GatewayEndpointLookup_ResolvesTheInstitutionsServices_AndRefusesOneNotJoined()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GatewayEndpoint"), file = Path.Combine(folder, "GatewayEndpoint.xml");
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "<GatewayEndpoint reqHostUrl=\"" + stubs.Url(44310, "/api/GetGatewayEndpoint?medicalInstitutionOid=") +
                "\" reqServiceUrl=\"/api/SupportCommon/GetServiceEndpoint?serviceCode=\" />");
            MethodInfo lookup = typeof(SupportCommonServiceBL).Assembly.GetType("zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic.GatewayEndpointBL").GetMethod("GetMyGatewayServiceEndpoint");
            Func<string, string, string> endpoint = (oid, service) =>
            {
                try { return (string)lookup.Invoke(null, new object[] { oid, service }); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            };
            try
            {
                Assert.Equal(stubs.Url(44310, "/api/SupportCommon"), endpoint(Busan, "SupportCommonService"));
                Assert.Equal(stubs.Url(44310, "/PIXManagerService"), endpoint(Seoul, "PIXManagerService"));
                string cache = File.ReadAllText(file);
                Assert.Contains("institutionOID=\"" + Busan + "\" gatewayEndpoint=\"" + stubs.Url(44310, "/") + "\"", cache);
                Assert.Contains("serviceName=\"SupportCommonService\" endpoint=\"/api/SupportCommon\"", cache);
                Assert.Contains("serviceName=\"PIXManagerService\" endpoint=\"/PIXManagerService\"", cache);
                Assert.Contains("DeniedInstitution", Assert.Throws<ArgumentException>(() => endpoint("1.2.410.999", "SupportCommonService")).Message);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PACSViewerToken_IsIssuedForTheStudyAndUser()
        {
            GetPACSViewerTokenResponseObject token = SupportCommonServiceBL.GetPACSViewerToken(new GetPACSViewerTokenRequestObject { institution_uid = Seoul, kos_uid = "1.2.3.4.5", user_id = "D10001" });
            Assert.Equal(("bearer", "3600"), (token.token_type, token.expires_in));
            Assert.Contains("\"access_token\":\"" + token.access_token + "\",\"client_id\":\"YOUR_CLIENT_ID\",\"institution_uid\":\"" + Seoul + "\",\"kos_uid\":\"1.2.3.4.5\",\"user_id\":\"D10001\"",
                File.ReadAllText(Path.Combine(stubs.Data, "SupportCommon.json")));
        }

        [Fact]
        public void RadiologyLinkage_KeepsTheListsAndMappingsItIsGiven()
        {
            string mpi = "MPI-" + Guid.NewGuid().ToString("N");
            Assert.Equal("2", RadiologyLinkageServiceBL.AddRadiologyLinkageList(new[] {
                new RadiologyLinkage_INOUT { C_MPI = mpi, C_ACC_NUM = mpi + "-1", C_KOS_UID = "1.2.3.1" },
                new RadiologyLinkage_INOUT { C_MPI = mpi, C_ACC_NUM = mpi + "-2", C_KOS_UID = "1.2.3.2" } }));
            Assert.Equal("1", RadiologyLinkageServiceBL.UpdateRadiologyLinkageList(new[] { mpi + "-2" }));
            Assert.Equal(new[] { "1.2.3.1 N", "1.2.3.2 Y" }, RadiologyLinkageServiceBL.GetRadiologyLinkageList("?C_MPI=" + mpi).Select(r => r.C_KOS_UID + " " + r.C_TR_YN));
            Assert.Equal("1", RadiologyLinkageServiceBL.AddPatientIdMapping(new PatientIdMapping_INOUT { C_MPI = mpi, C_PT_NO = "PT-" + mpi }));
            Assert.Equal(mpi, RadiologyLinkageServiceBL.GetPatientIdMapping("?C_PT_NO=PT-" + mpi).C_MPI);
        }

        // The site logs each radiology linkage call (ControllerBase.TransLogStringAsync on a pool thread): the models'
        // dictionary member, which XmlSerializer refuses, is logged in the data contract form instead of ending the site.
        [Fact]
        public void RadiologyLinkageLog_IsWrittenInTheDataContractForm()
        {
            Assert.Contains("<C_MPI>MPI-1</C_MPI>", GLOBAL.COM.UTIL.XmlSerializer<RadiologyLinkage_INOUT[]>.ObjectToXmlString(new[] { new RadiologyLinkage_INOUT { C_MPI = "MPI-1" } }));
        }

        [Fact]
        public void EmergencyRoomList_PagesTheRoomsOfTheArea()
        {
            EgytListInfoInqireResponseModel page = new EmergencyExchangeServiceBL().GetEgytListInfoInqire("?sido=" + HttpUtility.UrlEncode("서울") + "&pageNo=2&numOfRows=1");
            Assert.Equal(("2", "2", "강남성모병원"), (page.TotalCount, page.Items.Single().Rnum, page.Items.Single().DutyName));
        }
    }
}
