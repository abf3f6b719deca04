using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;

namespace zaldeVan.Tests.Stubs
{
    [Collection("Stubs")]
    public class SinksTests
    {
        readonly StubServers stubs;
        public SinksTests(StubServers stubs) { this.stubs = stubs; }

        const string ProvideAndRegister =
            "<ProvideAndRegisterDocumentSetRequest xmlns:rim=\"urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0\"><rim:RegistryPackage>" +
            "<rim:ExternalIdentifier identificationScheme=\"urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427\" value=\"P77^^^&amp;1.2.410.100.9&amp;ISO\"/>" +
            "</rim:RegistryPackage></ProvideAndRegisterDocumentSetRequest>";

        // A job's two outside calls, as the site makes them: ControllerBase's LogString to the TransLog service and
        // AuditManager's syslog audit over TLS with the client certificate, both to the stand-ins.
        [Fact]
        public void JobCalls_ReachTransLogAndAuditRepository()
        {
            typeof(ControllerBase).GetField("Endpoint_TransLog", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, stubs.Url(44312, "/TransLogService.svc"));
            string id = Guid.NewGuid().ToString();
            ControllerBase.TransLogStringAsync<string, string>(new ControllerBase.TransLogStringModel
            {
                transactionID = id, bizId = "AddDocument", level = 1, applicationName = "DocumentExchangeService", reqIP = "127.0.0.1",
                transTime = DateTime.Now, reqObj = "<Request><MpiId>MPI-1</MpiId></Request>", reqStatus = "Success",
                respObj = "<Response>OK</Response>", message = "", status = "Success"
            });
            AuditManager.ExecuteAudit("ITI-41", ProvideAndRegister, "<RegistryResponse status=\"Success\"/>", "Document Source", "R", "0",
                "HIE_GW", "https://localhost:44310/ProvideAndRegisterDocumentSetService", "/etc/hie-test/client.pfx", "hie-test",
                Path.Combine(stubs.Data, "err"), null, "localhost:" + (44313 + StubServers.Shift), "GW-NODE-1", id, "1.2.410.100.9");

            string translog = File.ReadAllText(Path.Combine(stubs.Data, "TransLog.log"));
            Assert.Contains("transactionID: " + id + "\nbizId: AddDocument\nlevel: 1\n", translog);
            Assert.Contains("applicationName: DocumentExchangeService\n", translog);
            Assert.Contains("reqMessage: <Request><MpiId>MPI-1</MpiId></Request>\nreqStatus: Success\nrepMessage: <Response>OK</Response>\n", translog);
            string audit = Path.Combine(stubs.Data, "Audit.log");
            for (int i = 0; i < 200 && !(File.Exists(audit) && File.ReadAllText(audit).Contains(id)); i++) Thread.Sleep(100);
            Assert.True(File.Exists(audit) && File.ReadAllText(audit).Contains(id), "no audit received");
            string message = File.ReadAllText(audit).Split(new[] { "=== " }, StringSplitOptions.None).Single(m => m.Contains(id));
            Assert.Contains("CN=client", message);
            Assert.Contains("csd-code=\"ITI-41\"", message);
            Assert.Contains("P77^^^&amp;1.2.410.100.9&amp;ISO", message);
        }
    }
}
