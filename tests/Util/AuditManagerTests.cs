/*
 * Tests AuditManager.ExecuteAudit against a TLS listener on a free loopback port, which reads what
 * the audit client sends and checks it as an octet-counted syslog frame around an XML audit
 * message. Receive runs the listener for one connection and returns null when the handshake fails.
 * MakePfx builds a self-signed .pfx with openssl, and RESTCallTests uses it too. ErrLog gathers
 * the audit error folder's files into failure messages. Each test makes its own temp folder and
 * deletes it in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.Tests.Util
{
    public class AuditManagerTests
    {
        /// <summary>
        /// Both values are placed in the request XML, and the tests expect them back as participant
        /// object IDs.
        /// </summary>
        const string SubmissionSetUid = "1.2.410.100.1.20260101.77";
        const string PatientId = "P123^^^&1.2.410.100.9&ISO";

        /// <summary>
        /// The '&amp;' in PatientId is escaped as &amp;amp; for the XML attribute. The parser
        /// restores it, so the test compares against the unescaped PatientId.
        /// </summary>
        static readonly string ProvideAndRegister =
            "<ProvideAndRegisterDocumentSetRequest xmlns:rim=\"urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0\"><rim:RegistryPackage>" +
            "<rim:ExternalIdentifier identificationScheme=\"urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8\" value=\"" + SubmissionSetUid + "\"/>" +
            "<rim:ExternalIdentifier identificationScheme=\"urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427\" value=\"" + PatientId.Replace("&", "&amp;") + "\"/>" +
            "</rim:RegistryPackage></ProvideAndRegisterDocumentSetRequest>";

        // A self-signed certificate and key made by openssl in the test's temp dir, as a .pfx with the
        // old algorithms Mono reads (CN=localhost, no CA's).
        internal static string MakePfx(string dir)
        {
            string pfx = Path.Combine(dir, "node.pfx");
            // -nodes writes the key unencrypted so the pkcs12 step can read it without a
            // passphrase; the certificate is valid for one day.
            Run("req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=localhost -keyout " + dir + "/node.key -out " + dir + "/node.crt");
            Run("pkcs12 -export -in " + dir + "/node.crt -inkey " + dir + "/node.key -out " + pfx +
                " -passout pass:secret -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            return pfx;
        }

        static void Run(string args)
        {
            // Standard error is redirected and read to the end before WaitForExit, so a full pipe
            // cannot stall openssl. A nonzero exit fails the test.
            var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true });
            p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
        }

        // The audit that a listener on localhost receives over TLS with the .pfx's certificate (AUDIT_MSG_TRANS's client
        // certificate too); null when the audit client refuses the listener's certificate.
        static string Receive(string pfx, string password, string result, string dir)
        {
            // Port 0 lets the system pick a free port, which is read back after Start.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            try
            {
                var serverCert = new X509Certificate2(pfx, password);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;

                // The .pfx and its password go to the audit client as well, and "localhost:" plus
                // the port is its target. The polling below means the test does not rely on a
                // connection being made before this call returns.
                AuditManager.ExecuteAudit("ITI-41", ProvideAndRegister, "<RegistryResponse status=\"Success\"/>", "Document Source", "R", result,
                    "HIE_GW", "https://localhost:9443/XDSb/Repository", pfx, password, Path.Combine(dir, "err"),
                    null, "localhost:" + port, "GW-NODE-1", "doctor01", "1.2.410.100.9");

                // Waits up to 200 × 100 ms, that is 20 seconds, for the audit client to connect.
                for (int i = 0; i < 200 && !listener.Pending(); i++)
                    System.Threading.Thread.Sleep(100);
                // On failure, the message carries whatever the audit client wrote to its error
                // folder.
                Assert.True(listener.Pending(), "no audit connection; error log: " + ErrLog(dir));
                using (var client = listener.AcceptTcpClient())
                using (var ssl = new SslStream(client.GetStream()))
                {
                    // 20000 ms bounds each read in the copy below.
                    client.ReceiveTimeout = 20000;
                    try
                    {
                        // Acts as the TLS server with no client certificate required, TLS 1.0 to
                        // 1.2, and no revocation check. If the client refuses this certificate,
                        // the handshake throws one of the two exceptions caught below, and Receive
                        // returns null.
                        ssl.AuthenticateAsServer(serverCert, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                    }
                    catch (Exception e) when (e is IOException || e is AuthenticationException)
                    {
                        return null;
                    }
                    var buffer = new MemoryStream();
                    // CopyTo reads until the client closes the stream, so the result is everything
                    // sent on this one connection.
                    ssl.CopyTo(buffer);
                    return Encoding.UTF8.GetString(buffer.ToArray());
                }
            }
            finally
            {
                // Stopping in finally frees the port even when an assert or exception ends the
                // method early.
                listener.Stop();
            }
        }

        [Theory]
        [InlineData("0", 14)] // user-level (1) * 8 + informational (6)
        [InlineData("4", 12)] // warning
        [InlineData("8", 11)] // error
        public void ExecuteAudit_SendsSyslogAuditOverTls(string result, int priority)
        {
            string dir = Path.Combine(Path.GetTempPath(), "atna-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string received = Receive(Servers.CertPath, Servers.CertPassword, result, dir); // the test CA's localhost certificate
                Assert.NotNull(received);

                // RFC 5425 frame: octet count, space, RFC 5424 message.
                Match frame = Regex.Match(received, @"^(\d+) (<(\d+)>1 \S+ \S+ HIE_GW \d+ \S+ - )", RegexOptions.Singleline);
                // The received text is the failure message, so a mismatch shows what actually
                // arrived.
                Assert.True(frame.Success, received);
                // The octet count must equal the UTF-8 bytes that follow it. For example, with
                // "123 <14>1 ...", the whole text minus the 3 digits and 1 space must be 123
                // bytes.
                Assert.Equal(int.Parse(frame.Groups[1].Value), Encoding.UTF8.GetByteCount(received) - frame.Groups[1].Length - 1);
                // Group 3 is the number inside the angle brackets, checked against the expected
                // priority.
                Assert.Equal(priority, int.Parse(frame.Groups[3].Value));

                // The match ends after the "- " that follows the message ID, so the rest of the
                // text must be the XML audit message alone.
                XElement audit = XElement.Parse(received.Substring(frame.Length));
                XElement ev = audit.Element("EventIdentification");
                Assert.Equal("R", (string)ev.Attribute("EventActionCode"));
                // The outcome indicator must echo the result code passed to ExecuteAudit.
                Assert.Equal(result, (string)ev.Attribute("EventOutcomeIndicator"));
                Assert.Equal("110106", (string)ev.Element("EventID").Attribute("csd-code"));
                Assert.Equal("ITI-41", (string)ev.Element("EventTypeCode").Attribute("csd-code"));
                Assert.Equal("Provide and Register Document Set-b", (string)ev.Element("EventTypeCode").Attribute("originalText"));
                // The repository URL must appear as a participant with this role code, and the
                // user ID "doctor01" as another.
                Assert.Contains(audit.Elements("ActiveParticipant"), p => (string)p.Attribute("UserID") == "https://localhost:9443/XDSb/Repository"
                    && (string)p.Element("RoleIDCode").Attribute("csd-code") == "110152");
                Assert.Contains(audit.Elements("ActiveParticipant"), p => (string)p.Attribute("UserID") == "doctor01");
                Assert.Equal("1.2.410.100.9", (string)audit.Element("AuditSourceIdentification").Attribute("AuditEnterpriseSiteID"));
                Assert.Contains(audit.Elements("ParticipantObjectIdentification"), o => (string)o.Attribute("ParticipantObjectID") == PatientId);
                // The submission set UID must come back with object role "20", and the patient ID
                // as another object.
                Assert.Contains(audit.Elements("ParticipantObjectIdentification"), o => (string)o.Attribute("ParticipantObjectID") == SubmissionSetUid
                    && (string)o.Attribute("ParticipantObjectTypeCodeRole") == "20");
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A listener whose certificate is self-signed, from no trusted CA, is refused: no audit reaches it.
        [Fact]
        public void ExecuteAudit_ListenerWithASelfSignedCertificate_GetsNoAudit()
        {
            string dir = Path.Combine(Path.GetTempPath(), "atna-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // MakePfx gives a certificate no CA signed, so the client must refuse it and
                // Receive must return null.
                Assert.Null(Receive(MakePfx(dir), "secret", "0", dir));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // An endpoint without a port leaves the port to the fallback; the caller's request does not fail.
        [Fact]
        public void ExecuteAudit_EndpointWithoutPort_DoesNotFailTheCaller()
        {
            // Record.Exception returns null when nothing is thrown. Here the endpoint is
            // "localhost" with no port, and the certificate path and password are empty.
            Assert.Null(Record.Exception(() => AuditManager.ExecuteAudit("ITI-41", ProvideAndRegister, "<RegistryResponse status=\"Success\"/>", "Document Source", "R", "0",
                "HIE_GW", "https://localhost:9443/XDSb/Repository", "", "", null, null, "localhost")));
        }

        /// <summary>
        /// Returns an empty string when the audit client made no error folder.
        /// </summary>
        static string ErrLog(string dir)
        {
            var sb = new StringBuilder();
            if (Directory.Exists(Path.Combine(dir, "err")))
                foreach (var f in Directory.GetFiles(Path.Combine(dir, "err"), "*", SearchOption.AllDirectories))
                    sb.Append(File.ReadAllText(f));
            return sb.ToString();
        }
    }
}
