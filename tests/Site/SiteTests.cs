/*
 * Starts the gateway site in a separate mono host process and drives it over plain HTTP and HTTPS.
 * The Served fixture copies the service folder without its src, obj, Logs and HIElog folders. It
 * rewrites Web.config and the gateway endpoint cache through StandIns.Shifted, turns auto-setting
 * on, and starts the host. It then blocks until the host prints a line starting with "Serving".
 * The tests read the fixture's Folder to inspect the endpoint cache and the site's log files, and
 * they use StandIns to read the records the TransLog service received.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.SVC.SoapServices;
using zaldeVan.Tests.Jobs;

namespace zaldeVan.Tests.Site
{
    // The site as the start command serves it (stubs/Host), from a copy of 013's folder whose Web.config and gateway
    // endpoint cache name the stand-ins' ports, with the gateway endpoint auto-setting on; on the site's ports + Shift.
    [Collection("Jobs")]
    public class SiteTests : IClassFixture<SiteTests.Served>
    {
        /// <summary>
        /// xUnit builds one Served for all tests of the class and disposes it after the last one,
        /// so every test shares one host process and one copied folder.
        /// </summary>
        public class Served : IDisposable
        {
            /// <summary>
            /// The GUID in "N" format gives 32 hex digits without hyphens, so each run gets its own
            /// folder under the temp path.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
            readonly Process host;

            public Served()
            {
                string site = StandIns.Root("zaldeVan.HIE.IXVIVIK.SVC");
                // Each path is made relative by cutting the root and one separator. The filter
                // looks only at the first segment split on '/', so only top-level src, obj, Logs
                // and HIElog are skipped, and the copy starts with no old logs.
                foreach (string file in Directory.GetFiles(site, "*", SearchOption.AllDirectories).Select(f => f.Substring(site.Length + 1))
                    .Where(f => !new[] { "src", "obj", "Logs", "HIElog" }.Contains(f.Split('/')[0])))
                {
                    // File.Copy and WriteAllText do not create folders, so each file's parent
                    // folder is made first; this does nothing when the folder already exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Folder, file)));
                    // Only these two files are rewritten. The Replace matches the exact attribute
                    // text, so any other spacing or casing leaves the setting as the source has
                    // it.
                    if (file == "Web.config" || file == "GatewayEndpoint/GatewayEndpoint.xml")
                        File.WriteAllText(Path.Combine(Folder, file), StandIns.Shifted(File.ReadAllText(Path.Combine(site, file)))
                            .Replace("\"EndpointAutoSettingEnabled\" value=\"False\"", "\"EndpointAutoSettingEnabled\" value=\"True\""));
                    else File.Copy(Path.Combine(site, file), Path.Combine(Folder, file));
                }
                // The listener looks up certificate files named by port number in this folder.
                // Copying with overwrite set to true lets a rerun replace an earlier copy.
                string certificates = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config/.mono/httplistener/");
                foreach (string part in new[] { ".cer", ".pvk" })  // the stand-ins' localhost certificate for the site's HTTPS port
                    File.Copy(certificates + (44310 + StandIns.Shift) + part, certificates + (44300 + StandIns.Shift) + part, true);
                // The host gets three arguments: the copied folder, the HTTPS base URL and the
                // HTTP base URL. Standard output is redirected so the loop below can wait for the
                // ready line.
                host = Process.Start(new ProcessStartInfo("mono", StandIns.Root("stubs/Host/bin/Host.exe") + " " + Folder + " " +
                    StandIns.Url(44300, "/") + " http://localhost:" + (44380 + StandIns.Shift) + "/") { UseShellExecute = false, RedirectStandardOutput = true });
                string line;
                // If the host exits before printing "Serving", ReadLine returns null and the loop
                // ends without an error, so the tests then fail on connecting.
                while ((line = host.StandardOutput.ReadLine()) != null && !line.StartsWith("Serving")) { }
            }

            public void Dispose()
            {
                // WaitForExit after Kill lets the process let go of the folder's files before the
                // folder is deleted.
                host.Kill();
                host.WaitForExit();
                Directory.Delete(Folder, true);
            }
        }

        readonly Served site;
        readonly StandIns stubs;
        /// <summary>
        /// Auto-redirect is off so the Swagger test sees the 302 and its Location header rather
        /// than the page it points to.
        /// </summary>
        readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://localhost:" + (44380 + StandIns.Shift) + "/") };
        /// <summary>
        /// The base address ends in a slash, so relative actions such as
        /// "ConsentService/AddConsent" are appended to it rather than replacing "xave".
        /// </summary>
        readonly HttpClient https = new HttpClient { BaseAddress = new Uri(StandIns.Url(44300, "/api/xave/")) };
        public SiteTests(Served site, StandIns stubs) { this.site = site; this.stubs = stubs; }

        /// <summary>
        /// The InstitutionOid header is sent only when an institution is given, so calls without
        /// one reach the site with no header.
        /// </summary>
        Task<HttpResponseMessage> Post(string action, object body, string institution = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, action) { Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json") };
            if (institution != null) request.Headers.Add("InstitutionOid", institution);
            return https.SendAsync(request);
        }

        [Fact]
        public async Task HomePage_ShowsTheGateway_AndItsSwaggerLinkRedirects()
        {
            Assert.Contains("<h1>HIE Gateway</h1>", await http.GetStringAsync(""));
            HttpResponseMessage swagger = await http.GetAsync("Home/Swagger");
            Assert.Equal((HttpStatusCode.Found, "/swagger"), (swagger.StatusCode, swagger.Headers.Location.OriginalString));
        }

        [Fact]
        public async Task Help_ListsTheWebApiActions_AndShowsEachOnesDetail()
        {
            Assert.Contains(">POST api/xave/DocumentExchangeService/ValidateCDA</a>", await http.GetStringAsync("Help"));
            string detail = await http.GetStringAsync("Help/Api/POST-api-xave-DocumentExchangeService-ValidateCDA");
            // The newline and twelve spaces match the help page's exact HTML layout; a change in
            // the template's indentation fails this check.
            Assert.Contains("<td>obj</td>\n            <td>ValidateCDARequestObject</td>", detail);
            Assert.Contains("<p>ValidateCDAResponseObject</p>", detail);
            Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync("Help/Api/POST-api-xave-DocumentExchangeService-Nothing")).StatusCode);
        }

        [Fact]
        public async Task PlainHttp_IsRefusedByRequireHttps()
        {
            HttpResponseMessage response = await http.PostAsync("api/xave/DocumentExchangeService/ValidateCDA", new StringContent("{}", Encoding.UTF8, "application/json"));
            // The body is a JSON string, so the quotes are part of the expected text.
            Assert.Equal((HttpStatusCode.Forbidden, "\"HTTPS Required\""), (response.StatusCode, await response.Content.ReadAsStringAsync()));
        }

        // The gateway endpoint auto-setting (README): a Web API call's InstitutionOid header has GatewayEndpointBL ask the
        // stand-in for the institution's gateway and the service on it (cached in GatewayEndpoint/GatewayEndpoint.xml), and
        // the call is made there; an institution the stand-in does not know is refused. The calls are the Example's
        // (README): AddConsent feeds a new patient, GetMPIId asks its MPI id.
        [Fact]
        public async Task AutoSetting_CallsTheInstitutionsGateway_AndRefusesOneNotJoined()
        {
            AddConsentRequestObject patient = PatientTests.NewPatient();
            var query = new GetMPIIdRequestObject { LocalPatientId = patient.LocalPatientId, OrganizationId = PatientTests.Org, ReqInfo = patient.ReqInfo };

            // The AddConsent answer is parsed as a JSON object, and its MPIId is the value
            // GetMPIId must return.
            JToken consent = JToken.Parse(await (await Post("ConsentService/AddConsent", patient, PatientTests.Org)).Content.ReadAsStringAsync());
            // GetMPIId answers with a JSON string, so it is deserialized to drop the quotes before
            // the comparison.
            Assert.Equal((string)consent["MPIId"], JsonConvert.DeserializeObject<string>(await (await Post("PatientInfoService/GetMPIId", query, PatientTests.Org)).Content.ReadAsStringAsync()));
            // After the calls, the endpoint cache in the copied folder holds an entry for the
            // institution.
            Assert.Contains("institutionOID=\"" + PatientTests.Org + "\"", File.ReadAllText(Path.Combine(site.Folder, "GatewayEndpoint/GatewayEndpoint.xml")));
            HttpResponseMessage denied = await Post("PatientInfoService/GetMPIId", query, "1.2.410.999");
            Assert.Equal(HttpStatusCode.BadRequest, denied.StatusCode);
            Assert.EndsWith("|DeniedInstitution: 1.2.410.999", await denied.Content.ReadAsStringAsync());
        }

        // Each Web API call is logged, with its request and answer, to the TransLog service (Endpoint_TransLog).
        [Fact]
        public async Task WebApiCall_IsLoggedToTheTransLogService()
        {
            var cda = Cda.CdaTests.Referral();
            // A fresh 12-hex-digit LocalId makes the TransLog record of this call the only one
            // holding that LocalId tag.
            cda.Patient.LocalId = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Assert.Equal(HttpStatusCode.OK, (await Post("DocumentExchangeService/GenerateCDA", new { CDAObject = cda })).StatusCode);
            // At least one of the matching records must hold all three lines: the action name, the
            // response object and the Success status.
            Assert.Contains(stubs.Records("TransLog.log", "<LocalId>" + cda.Patient.LocalId + "</LocalId>", 2),
                r => r.Contains("bizId: GenerateCDA\n") && r.Contains("repMessage: <GenerateCDAResponseObject>") && r.Contains("status: Success\n"));
        }

        // The SOAP services as the site serves them (.svc): a PACS viewer token is answered, and its logs (the TransLog
        // service's and the site's files) hold the answer without the token.
        [Fact]
        public void SoapGetPACSViewerToken_AnswersTheToken_ThatNoLogHolds()
        {
            // The ticks make the kos_uid unique per run, so records and log files can be matched
            // to this call alone.
            string kos = "1.2.3." + DateTime.Now.Ticks;
            // BasicHttpBinding with Transport security sends the SOAP call over HTTPS to the
            // site's .svc endpoint.
            GetPACSViewerTokenResponseObject token = ChannelFactory<ISupportCommonService>.CreateChannel(new BasicHttpBinding(BasicHttpSecurityMode.Transport),
                new EndpointAddress(StandIns.Url(44300, "/SupportCommonService.svc"))).GetPACSViewerToken(new GetPACSViewerTokenRequestObject
                { institution_uid = PatientTests.Org, kos_uid = kos, user_id = "D10001" });
            Assert.NotEmpty(token.access_token);
            // Gathers the TransLog records holding this kos_uid and the text of every site log
            // file that mentions it.
            string[] logs = stubs.Records("TransLog.log", "<kos_uid>" + kos + "</kos_uid>", 2).Concat(Directory.GetFiles(Path.Combine(site.Folder, "Logs"), "*",
                SearchOption.AllDirectories).Select(File.ReadAllText).Where(l => l.Contains(kos))).ToArray();
            // Exactly two of the gathered texts must hold the bearer token type, which shows that
            // the answer was logged.
            Assert.Equal(2, logs.Count(l => l.Contains("<token_type>bearer</token_type>")));
            // No gathered text may contain the access token itself.
            Assert.DoesNotContain(logs, l => l.Contains(token.access_token));
        }
    }
}
