/*
 * Drives the site's document jobs end to end inside the test process. PostJson runs the site's Web
 * API configuration in an in-memory HttpServer, posts a JSON body to an api/xave route and parses
 * the answer. SoapServices_GenerateValidateAndGetPACSInfo instead opens the two WCF services on a
 * local port and calls them through channels. Both paths first generate a referral note as CDA XML
 * and then send that XML to ValidateCDA and GetPACSInfo, so those checks also depend on
 * GenerateCDA working.
 */
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.SVC;
using zaldeVan.HIE.IXVIVIK.SVC.SoapServices;

namespace zaldeVan.Tests.Site
{
    // The jobs the site answers without an outside server, through its own Web API route and controllers (in the "Jobs"
    // collection: they reach 012's Config).
    [Collection("Jobs")]
    public class DocumentJobsTests
    {
        /// <summary>
        /// Each call builds a fresh HttpConfiguration and registers the site's routes, so no state
        /// carries between requests; HttpClient over HttpServer passes the request straight into
        /// the Web API pipeline without a socket.
        /// </summary>
        static async Task<JToken> PostJson(string path, object body)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // No network is used, so the host only has to form a valid URI; the path after
                // api/xave/ selects the controller action.
                var response = await client.PostAsync("https://localhost/api/xave/" + path, new StringContent(JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json"));
                // Any status other than 200 fails here, before the body is parsed.
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                return JToken.Parse(await response.Content.ReadAsStringAsync());
            }
        }

        // The CDA tests' referral note (its radiology test has a PACS viewer link), by the given department, of the given patient.
        static CDAObject Referral(string departmentCode = "0100", string patientId = "EZ001")
        {
            CDAObject cda = Cda.CdaTests.Referral();
            // These two fields are the ones the ValidateCDA rows vary.
            cda.Author.DepartmentCode = departmentCode;
            cda.Patient.LocalId = patientId;
            return cda;
        }

        static async Task<string> GenerateCda(CDAObject cda)
        {
            // The answer's Document property holds the CDA as an XML string.
            return (string)(await PostJson("DocumentExchangeService/GenerateCDA", new { CDAObject = cda }))["Document"];
        }

        [Fact]
        public async Task GenerateCDA_AnswersTheClinicalDocument()
        {
            // Parsing proves the answer is well-formed XML; Value joins all text nodes, so "Chest
            // PA" may sit anywhere in the document.
            var root = System.Xml.Linq.XElement.Parse(await GenerateCda(Referral()));
            Assert.Equal("{urn:hl7-org:v3}ClinicalDocument", root.Name.ToString());
            Assert.Contains("Chest PA", root.Value);
        }

        // A patient id must not be a resident registration number.
        [Theory]
        [InlineData("0100", "EZ001", "0", null)]
        [InlineData("01A0", "EZ001", "1", "진료의 진료과 코드는 숫자 이어야 합니다.")]
        [InlineData("0100", "800101-1234567", "1", "주민등록번호가 아닌 환자 ID를 입력해주시기 바랍니다.")]
        public async Task ValidateCDA_AnswersResultAndRuleMessages(string departmentCode, string patientId, string result, string message)
        {
            // Each row validates a freshly generated document.
            var cdaXml = await GenerateCda(Referral(departmentCode, patientId));
            var validated = (await PostJson("DocumentExchangeService/ValidateCDA", new { CDAXml = cdaXml }))["ValidatedCDAResult"];
            // Result "0" means no rule failed and "1" that one did; a department code containing a
            // letter and a patient id shaped like a resident number each fail with their rule's
            // message.
            Assert.Equal(result, (string)validated["Result"]);
            // With no ErrorMessages, SelectToken gives null and the cast keeps it null, which is
            // what the passing row expects.
            Assert.Equal(message, (string)validated.SelectToken("ErrorMessages[0].ErrorMessage"));
        }

        [Fact]
        public async Task GetPACSInfo_AnswersTheViewerLinksOfTheDocument()
        {
            var cdaXml = await GenerateCda(Referral());
            // The anonymous object's member name becomes the JSON property cdaXml; Single requires
            // exactly one viewer link in the answer.
            var row = (await PostJson("SupportCommonService/GetPACSInfo", new { cdaXml })).Single();
            // The five properties are read by name and compared in this order.
            Assert.Equal(new[] { "Radiology", "Chest PA", "https://localhost/viewer", "ACC1", "1.2.3.4" },
                new[] { "labType", "testName", "webPacsBaseURL", "accessionNumber", "kosUid" }.Select(k => (string)row[k]));
        }

        // The same jobs through the SOAP services' contracts (the site serves them as DocumentExchangeService.svc and
        // SupportCommonService.svc; here on a service host of their own).
        [Fact]
        public void SoapServices_GenerateValidateAndGetPACSInfo()
        {
            // The port, between 44700 and 44799, comes from the process id, so test processes
            // running at once on one machine are less likely to clash.
            var address = "http://localhost:" + (44700 + System.Diagnostics.Process.GetCurrentProcess().Id % 100) + "/";
            using (var documents = new ServiceHost(typeof(DocumentExchangeService), new System.Uri(address + "DocumentExchangeService.svc")))
            using (var support = new ServiceHost(typeof(SupportCommonService), new System.Uri(address + "SupportCommonService.svc")))
            {
                // Raises the message size limit above WCF's 65536-byte default so a whole CDA
                // document fits; hosts and channels share this binding so both sides agree.
                var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
                documents.AddServiceEndpoint(typeof(IDocumentExchangeService), binding, "");
                support.AddServiceEndpoint(typeof(ISupportCommonService), binding, "");
                // Both hosts must be open before the channels send to them; leaving the using
                // block disposes and closes them.
                documents.Open();
                support.Open();
                var exchange = ChannelFactory<IDocumentExchangeService>.CreateChannel(binding, new EndpointAddress(address + "DocumentExchangeService.svc"));
                var cdaXml = exchange.GenerateCDA(new GenerateCDARequestObject { CDAObject = Referral() }).Document;
                // The generated referral passes validation over SOAP just as it does over JSON.
                Assert.Equal("0", exchange.ValidateCDA(new ValidateCDARequestObject { CDAXml = cdaXml }).ValidatedCDAResult.Result);
                var pacs = ChannelFactory<ISupportCommonService>.CreateChannel(binding, new EndpointAddress(address + "SupportCommonService.svc"))
                    .GetPACSInfo(new GetPACSInfoRequestObject { cdaXml = cdaXml });
                Assert.Equal("1.2.3.4", pacs.Single().kosUid);
            }
        }
    }
}
