/*
 * Checks that RESTCall.RESTGetCall refuses an HTTPS server with a self-signed certificate unless
 * the chain-error flag is set. A minimal server on a background thread uses the certificate from
 * AuditManagerTests.MakePfx and answers every request with "{}". Serve loops over connections
 * until listener.Stop in finally makes AcceptTcpClient throw, which ends the thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Xunit;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.Tests.Util
{
    public class RESTCallTests
    {
        // An HTTPS server on localhost whose certificate is self-signed, from no trusted CA, answering "{}": a call with
        // the default arguments refuses it; a caller that allows certificate chain errors gets the answer.
        [Fact]
        public void RESTGetCall_RefusesAnUntrustedServer_UnlessTheCallerAllowsChainErrors()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            try
            {
                var cert = new X509Certificate2(AuditManagerTests.MakePfx(dir), "secret");
                listener.Start();
                // A background thread cannot keep the test process alive if the loop never ends.
                new Thread(() => Serve(listener, cert)) { IsBackground = true }.Start();
                string url = "https://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";

                // With the default arguments, the certificate chain error makes the call throw a
                // WebException.
                Assert.IsType<WebException>(Record.Exception(() => RESTCall.RESTGetCall(url, null, null, "T")));
                // The fifth argument, true, allows chain errors, so the body "{}" comes back as
                // the result.
                Assert.Equal("{}", RESTCall.RESTGetCall(url, null, null, "T", true));
            }
            finally
            {
                listener.Stop();
                Directory.Delete(dir, true);
            }
        }

        static void Serve(TcpListener listener, X509Certificate2 cert)
        {
            try
            {
                while (true)
                    using (var client = listener.AcceptTcpClient())
                    using (var ssl = new SslStream(client.GetStream()))
                    {
                        try
                        {
                            ssl.AuthenticateAsServer(cert);
                            var request = new StreamReader(ssl);
                            // Reads header lines up to the blank line or the end of the stream;
                            // any request body is ignored.
                            while (!string.IsNullOrEmpty(request.ReadLine())) { }
                            // Content-Length 2 matches the two bytes of "{}", and Connection:
                            // close ends the exchange after one answer.
                            byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: 2\r\nConnection: close\r\n\r\n{}");
                            ssl.Write(answer, 0, answer.Length);
                        }
                        catch (IOException) { }
                        catch (System.Security.Authentication.AuthenticationException) { }
                    }
            }
            catch (SocketException) { } // stopped
            catch (ObjectDisposedException) { }
        }
    }
}
