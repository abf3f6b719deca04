// Stand-ins for the outside servers (stubs/): one program that hosts them all on loopback.
// Usage: mono Servers.exe [DATA_FOLDER] (default stubs/data/). Each stand-in keeps what it receives
// under the data folder and answers from it. HTTP stand-ins are served over HTTPS by one HttpListener
// per port (https://localhost:PORT/; the certificate is Mono's ~/.config/.mono/httplistener/PORT.cer/.pvk,
// written here from the test CA's localhost.pfx when missing); each request goes to the handler whose
// path prefix is the longest match. TLS stand-ins (not HTTP) get each connection as an SslStream.
// A new stand-in is one file under src/ and one line in Table below (ports as in 013's Web.config).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

public class Stub
{
    public int Port;
    public string Path;                         // HTTP: path prefix served
    public Action<HttpListenerContext> Handle;  // HTTP: answers one request
    public Action<SslStream, string> Serve;     // TLS: serves one connection (stream, client certificate subject)

    public static Stub Http(int port, string path, Action<HttpListenerContext> handle) { return new Stub { Port = port, Path = path, Handle = handle }; }
    public static Stub Tls(int port, Action<SslStream, string> serve) { return new Stub { Port = port, Serve = serve }; }
}

public static class Servers
{
    static readonly Stub[] Table =
    {
        Stub.Http(44312, "/TransLogService.svc", TransLog.Handle),   // Endpoint_TransLog
        Stub.Tls(44313, AuditRepository.Serve),                      // AUDIT_ARREndpoint
        Stub.Http(44310, "/RegistryStoredQueryService", Xds.Documents.Handle),            // Endpoint_RegistrySQSVC (ITI-18)
        Stub.Http(44310, "/UpdateDocumentSetService", Xds.Documents.Handle),              // Endpoint_RegistryUpdateSVC (ITI-57)
        Stub.Http(44310, "/ProvideAndRegisterDocumentSetService", Xds.Documents.Handle),  // Endpoint_RepositoryPnRSVC (ITI-41)
        Stub.Http(44310, "/RetrieveDocumentSetService", Xds.Documents.Handle),            // Endpoint_RepositoryRetSVC (ITI-43)
        Stub.Http(44310, "/RegistryStoredQueryConsentService", Xds.Consent.Handle),       // Endpoint_ConsentRegistrySQSVC
        Stub.Http(44310, "/ProvideAndRegisterConsentService", Xds.Consent.Handle),        // Endpoint_ConsentRepositoryPnRSVC
        Stub.Http(44310, "/RetrieveConsentService", Xds.Consent.Handle),                  // Endpoint_ConsentRepositoryRetSVC
        Stub.Http(44310, "/PIXManagerService", PixManager.Handle),   // Endpoint_GW_DomainPort + Endpoint_PIXManagerSVC
        Stub.Http(44310, "/api/SupportCommon", SupportCommon.Handle),            // Endpoint_SupportCommonSVC (and the PACS viewer token)
        Stub.Http(44310, "/api/GetGatewayEndpoint", SupportCommon.Handle),       // GatewayEndpoint.xml reqHostUrl
        Stub.Http(44310, "/apisim/GetGatewayEndpoint", SupportCommon.Handle),    // the same, as asked from a site port not ending in 1
        Stub.Http(44310, "/api/RadiologyLinkage/", RadiologyLinkage.Handle),     // Endpoint_RadiologyLinkageSVC
        Stub.Http(44310, "/RegisterService/Register", Puller.Handle),                 // Endpoint_RegisterSVC (AddNotificationInfo)
        Stub.Http(44310, "/PullerService/Puller", Puller.Handle),                     // Endpoint_PullerSVC
        Stub.Http(44310, "/ReferralStatusService/ReferralStatus", Puller.Handle),     // Endpoint_ReferralStatusSVC
        Stub.Http(44310, "/api/CdaMergerService", CdaMerger.Handle),                  // Endpoint_CdaMergerSVC
        Stub.Http(44310, "/api/EmergencyHIESupport", CdaMerger.Handle),               // Endpoint_EmergencyHIESupportSVC
        Stub.Http(44311, "/dcm/kos/", Irm.Handle),                                    // Endpoint_IRM_DomainPortSVC's host (image study zip)
    };

    public const string CertPath = "/etc/hie-test/localhost.pfx", CertPassword = "hie-test"; // made by stubs/certs.sh
    public static string DataFolder;

    static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : DefaultDataFolder(), 0);
        Thread.Sleep(Timeout.Infinite);
    }

    static string DefaultDataFolder()
    {
        for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (d.Name == "stubs") return System.IO.Path.Combine(d.FullName, "data");
        return "data";
    }

    // Starts every stand-in, each on its port + portShift (tests use a shift to stay clear of a running copy).
    public static IDisposable Start(string dataFolder, int portShift)
    {
        DataFolder = System.IO.Path.GetFullPath(dataFolder);
        Directory.CreateDirectory(DataFolder);
        var cert = new X509Certificate2(CertPath, CertPassword, X509KeyStorageFlags.Exportable);
        var stops = new List<Action>();
        foreach (var port in Table.Where(s => s.Handle != null).Select(s => s.Port).Distinct())
        {
            var routes = Table.Where(s => s.Port == port && s.Handle != null).OrderByDescending(s => s.Path.Length).ToArray();
            InstallListenerCertificate(cert, port + portShift);
            var listener = new HttpListener();
            listener.Prefixes.Add("https://localhost:" + (port + portShift) + "/");
            listener.Start();
            stops.Add(listener.Close);
            Loop(() => { var c = listener.GetContext(); ThreadPool.QueueUserWorkItem(_ => Dispatch(c, routes)); });
        }
        foreach (var stub in Table.Where(s => s.Serve != null))
        {
            var listener = new TcpListener(IPAddress.Loopback, stub.Port + portShift);
            listener.Start();
            stops.Add(listener.Stop);
            Loop(() => { var c = listener.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Accept(c, cert, stub)); });
        }
        Console.WriteLine("Stand-ins on " + string.Join(", ", Table.Select(s => (s.Port + portShift) + (s.Path ?? " (TLS)"))) + "; data in " + DataFolder);
        return new Stopper(stops);
    }

    static void Loop(Action next)
    {
        new Thread(() => { try { while (true) next(); } catch (Exception) { } }) { IsBackground = true }.Start(); // ends when its listener closes
    }

    static void Dispatch(HttpListenerContext c, Stub[] routes)
    {
        c.Response.KeepAlive = false; // HttpListener drops idle connections after 15 s, clients reuse them up to 100 s: a call sent as one drops is aborted
        try
        {
            var stub = routes.FirstOrDefault(s => c.Request.Url.AbsolutePath.StartsWith(s.Path, StringComparison.OrdinalIgnoreCase));
            if (stub == null) Reply(c, 404, "text/plain", "No stand-in serves " + c.Request.Url.AbsolutePath);
            else stub.Handle(c);
        }
        catch (Exception e)
        {
            Console.WriteLine(c.Request.Url + ": " + e);
            try { Reply(c, 500, "text/plain", e.Message); } catch (Exception) { }
        }
    }

    static void Accept(TcpClient client, X509Certificate2 cert, Stub stub)
    {
        try
        {
            using (client)
            using (var ssl = new SslStream(client.GetStream(), false, (s, c, ch, e) => true)) // client certificate requested, any accepted
            {
                ssl.AuthenticateAsServer(cert, true, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                stub.Serve(ssl, ssl.RemoteCertificate == null ? "-" : ssl.RemoteCertificate.Subject);
            }
        }
        catch (Exception e) { Console.WriteLine("port " + stub.Port + ": " + e.Message); }
    }

    // Helpers for the stand-ins.
    public static string ReadBody(HttpListenerContext c)
    {
        using (var r = new StreamReader(c.Request.InputStream, c.Request.ContentEncoding ?? Encoding.UTF8)) return r.ReadToEnd();
    }

    public static void Reply(HttpListenerContext c, int status, string contentType, string body)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        c.Response.StatusCode = status;
        c.Response.ContentType = contentType;
        c.Response.ContentLength64 = bytes.Length;
        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
        c.Response.Close();
    }

    static readonly object FileLock = new object();
    // Appends text to a file under the data folder (made when missing).
    public static void Append(string file, string text)
    {
        string path = System.IO.Path.Combine(DataFolder, file);
        lock (FileLock)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            File.AppendAllText(path, text);
        }
    }

    // Mono's HttpListener takes its certificate from PORT.cer (DER) and PORT.pvk (PVK header + CAPI private key blob).
    static void InstallListenerCertificate(X509Certificate2 cert, int port)
    {
        string dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config/.mono/httplistener");
        string cer = System.IO.Path.Combine(dir, port + ".cer");
        if (File.Exists(cer) && File.ReadAllBytes(cer).SequenceEqual(cert.RawData)) return;
        Directory.CreateDirectory(dir);
        byte[] blob = ((RSACryptoServiceProvider)cert.PrivateKey).ExportCspBlob(true);
        using (var w = new BinaryWriter(File.Create(System.IO.Path.Combine(dir, port + ".pvk"))))
        {
            foreach (uint v in new uint[] { 0xb0b5f11e, 0, 1, 0, 0, (uint)blob.Length }) w.Write(v); // magic, reserved, key exchange, not encrypted, no salt, length
            w.Write(blob);
        }
        File.WriteAllBytes(cer, cert.RawData);
    }

    class Stopper : IDisposable
    {
        readonly List<Action> stops;
        public Stopper(List<Action> stops) { this.stops = stops; }
        public void Dispose() { stops.ForEach(s => s()); }
    }
}
