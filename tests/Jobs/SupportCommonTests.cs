/*
 * Runs the support jobs through the static calls of SupportCommonServiceBL, plus
 * EmergencyExchangeServiceBL and RadiologyLinkageServiceBL, and checks the answers against records
 * the StandIns fixture seeds. Each lookup answer is serialized with Json.NET and searched for one
 * expected property-and-value fragment, so only that fragment's exact text matters. Tests that add
 * something use a fresh Guid-based user, parameter or MPI, so reruns against data already stored
 * still find their own rows. The SMS and token tests read SupportCommon.json in the fixture's Data
 * folder to see each request as the service stored it.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Xunit;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using BL = zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic.SupportCommonServiceBL;

namespace zaldeVan.Tests.Jobs
{
    // The gateway REST jobs (SupportCommon lookups, emergency rooms, PACS viewer token, SMS, radiology linkage) through the
    // 012 business logic that 013 calls, against the stand-ins and their seed data.
    [Collection("Jobs")]
    public class SupportCommonTests
    {
        /// <summary>
        /// Query values that must match seeded records; the repository lookups below tie
        /// BusanRepository to the Busan institution in both directions.
        /// </summary>
        const string Seoul = "1.2.410.100110.10.41000001", Busan = "1.2.410.100110.10.41000002", BusanRepository = "1.2.410.100110.40.1.4.3";
        /// <summary>
        /// Fixture shared by the Jobs collection; its Data folder is where SupportCommon.json is
        /// read from.
        /// </summary>
        readonly StandIns stubs;
        public SupportCommonTests(StandIns stubs) { this.stubs = stubs; }

        // Each lookup: the query it sends (its action named by the method) and a field of the answer it reads back.
        public static TheoryData<string, Func<object>> Lookups => new TheoryData<string, Func<object>>
        {
            { "\"MDINS_NM\":\"해운대연세의원\"", () => BL.GetMedicalInstitution("?classCode=31") },
            { "\"MedicalInstitutionOid\":\"" + Busan + "\"", () => BL.GetMedicalInstitution2("?classCode=31") },
            { "\"deptCode\":\"23\"", () => BL.GetMedDept("?medicalInstitutionOid=" + Busan) },
            { "\"hpid\":\"D20001\"", () => BL.GetMedicalStaff("?medicalInstitutionOid=" + Busan + "&deptCode=23") },
            { "\"RPST_NM\":\"부산 문서저장소\"", () => BL.GetRepository("?medicalInstitutionOid=" + Busan) },
            { "\"MDINS_OID\":\"" + Busan + "\"", () => BL.GetMedicalInstitutionByRepository("?repositoryOid=" + BusanRepository) },
            { "\"" + StandIns.Url(44310, "/ImageStudy/" + BusanRepository + "/viewer") + "\"", () => BL.GetRepositoryEndpoint("?repositoryOid=" + BusanRepository) },
            { "\"EXPO_INF_URL\":\"" + StandIns.Url(44310, "/PIXManagerService") + "\"", () => BL.GetServiceEndpoint("?serviceCode=PIXManagerService") },
            { "\"MDINS_OID\":\"" + Busan + "\"", () => BL.GetFavoriteMedicalInstitution("?medicalInstitutionOid=" + Seoul) },
            { "\"HIRA_INTF_YN\":\"Y\"", () => BL.GetMedicalInstitutionForHiraIntf("?documentClassCode=57133-1&requestInstitutionOid=" + Busan + "&recipientInstitutionOid=" + Seoul) },
            { "\"sickName\":\"고관절 골절\"", () => BL.GetStrongPointList("?locationSido=" + HttpUtility.UrlEncode("경기")) },
            { "\"NoticeTitle\":\"진료정보교류 서비스 점검 안내\"", () => BL.GetNoticeListForHospital("?mdinsOid=" + Busan + "&userId=U1") },
            { "\"NoticeTitle\":\"영상조회 서비스 개시\"", () => BL.GetNoticeDetailForHospital("?noticeId=N0002&mdinsOid=" + Seoul + "&userId=U1") },
            { "\"kostomName\":\"천식\"", () => BL.GetKostomTerminology(new KostomTerminologyQueryParam { HospitalOid = Seoul, ParamArray = new[] { new KostomTerminologyParam { KcdCode = "J45", EngName = "asthma" } } }) },
            { "\"atcCode\":\"N02BA01\"", () => BL.GetEdiAtcMappingCode(new EdiAtcMappingCodeQueryParam { HospitalOid = Seoul, ParamArray = new[] { new EdiAtcMappingCodeParam { EdiCode = "111101430" } } }) },
            { "\"DutyName\":\"강남성모병원\"", () => new EmergencyExchangeServiceBL().GetEgytListInfoInqire("?orgName=" + HttpUtility.UrlEncode("강남")) },
        };

        /// <summary>
        /// Passes when the serialized answer contains the fragment anywhere; a number written
        /// without quotes, or the value under another property name, would not match.
        /// </summary>
        [Theory]
        [MemberData(nameof(Lookups))]
        public void Lookup_AnswersTheRecordsOfItsQuery(string field, Func<object> lookup)
        {
            // The Func runs here rather than when the rows are built, so each call and any
            // exception it throws stay inside its own test case.
            Assert.Contains(field, JsonConvert.SerializeObject(lookup()));
        }

        [Fact]
        public void GetCommonCode_AnswersTheGroupsCodeRows()
        {
            // Single requires the group query to answer exactly one group; its commCODEMgmtList
            // holds that group's rows.
            CommonCodeMgmt[] rows = BL.GetCommonCode("?grpCode=MDINS_CLS").Single().commCODEMgmtList;
            // Each row becomes "code name" and the rows are compared in order, so they must come
            // back as 01, 11, 31 with no extra codes.
            Assert.Equal(new[] { "01 상급종합병원", "11 종합병원", "31 의원" }, rows.Select(r => r.COMN_CD + " " + r.COMN_CD_NM));
        }

        [Fact]
        public void AddNoticeForHospitalHistory_IsTheHistoryTheNoticeDetailShows()
        {
            // A new user each run, so the history row added below cannot be one an earlier run
            // left for the same notice.
            string user = "&mdinsOid=" + Seoul + "&userId=U" + Guid.NewGuid().ToString("N");
            // C# evaluates arguments left to right, so the history is added before the detail is
            // read; the detail for the same notice, institution and user must report the returned
            // id as SavedHistoryId.
            Assert.Equal(BL.AddNoticeForHospitalHistory("?noticeId=N0001" + user), BL.GetNoticeDetailForHospital("?noticeId=N0001" + user).SavedHistoryId);
        }

        // The messages and token requests the service keeps, as the business logic sent them.
        [Fact]
        public void AddSMSMessage_SendsTheMessage()
        {
            // A unique PARAM lets the file check below find this call's message among earlier
            // ones.
            string user = "U" + Guid.NewGuid().ToString("N");
            Assert.StartsWith("SMS", BL.AddSMSMessage(new SMSMessageModel { CALL_TO = "01012345678", MSG_ID = "IMAGESTUDY_EXCHANGE", PARAM = user, SMSAcceptance = "Y" }));
            // The stored JSON must have PARAM directly after MSG_ID, so this check depends on the
            // property order of the stored message.
            Assert.Contains("\"MSG_ID\":\"IMAGESTUDY_EXCHANGE\",\"PARAM\":\"" + user + "\"", File.ReadAllText(Path.Combine(stubs.Data, "SupportCommon.json")));
        }

        [Fact]
        public void GetPACSViewerToken_IsIssuedForTheStudyAndUser()
        {
            GetPACSViewerTokenResponseObject token = BL.GetPACSViewerToken(new GetPACSViewerTokenRequestObject { institution_uid = Seoul, kos_uid = "1.2.3.4.5", user_id = "D10001" });
            // The tuple compares both fields in one assertion; expires_in is the string "3600",
            // not a number.
            Assert.Equal(("bearer", "3600"), (token.token_type, token.expires_in));
            // The stored request must hold the issued access_token, then a client_id this request
            // object never set, then the three request fields, in that order.
            Assert.Contains("\"access_token\":\"" + token.access_token + "\",\"client_id\":\"YOUR_CLIENT_ID\",\"institution_uid\":\"" + Seoul + "\",\"kos_uid\":\"1.2.3.4.5\",\"user_id\":\"D10001\"",
                File.ReadAllText(Path.Combine(stubs.Data, "SupportCommon.json")));
        }

        [Fact]
        public void RadiologyLinkage_KeepsTheListsAndMappingsItIsGiven()
        {
            // A fresh MPI so the list query below sees only the two rows added here.
            string mpi = "MPI-" + Guid.NewGuid().ToString("N");
            // Add answers the count of rows stored, as a string: two rows give "2".
            Assert.Equal("2", RadiologyLinkageServiceBL.AddRadiologyLinkageList(new[] {
                new RadiologyLinkage_INOUT { C_MPI = mpi, C_ACC_NUM = mpi + "-1", C_KOS_UID = "1.2.3.1" },
                new RadiologyLinkage_INOUT { C_MPI = mpi, C_ACC_NUM = mpi + "-2", C_KOS_UID = "1.2.3.2" } }));
            // Updating by one accession number answers "1"; the list read next still holds both
            // rows, so the update does not remove a row from the MPI's list.
            Assert.Equal("1", RadiologyLinkageServiceBL.UpdateRadiologyLinkageList(new[] { mpi + "-2" }));
            // Both KOS UIDs come back, in the order they were added.
            Assert.Equal(new[] { "1.2.3.1", "1.2.3.2" }, RadiologyLinkageServiceBL.GetRadiologyLinkageList("?C_MPI=" + mpi).Select(r => r.C_KOS_UID));
            // A patient number mapped to the MPI is then found again by that number.
            Assert.Equal("1", RadiologyLinkageServiceBL.AddPatientIdMapping(new PatientIdMapping_INOUT { C_MPI = mpi, C_PT_NO = "PT-" + mpi }));
            Assert.Equal(mpi, RadiologyLinkageServiceBL.GetPatientIdMapping("?C_PT_NO=PT-" + mpi).C_MPI);
        }
    }
}
