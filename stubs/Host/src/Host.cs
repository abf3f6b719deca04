// Stand-in for IIS (stubs/): serves an ASP.NET site folder under Mono on the URL prefixes given.
// Usage: mono Host.exe SITE_FOLDER PREFIX... (e.g. https://localhost:44300/ http://localhost:44380/). The site runs in its own ASP.NET app domain, made by
// ApplicationHost (this assembly is copied into the site's bin/ for that); an HttpListener in that
// domain hands each request to HttpRuntime through a SimpleWorkerRequest. The HTTPS certificate of the
// port is Mono's ~/.config/.mono/httplistener/PORT.cer/.pvk (stubs/certs.sh puts it there).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

public class Host : MarshalByRefObject
{
    static void Main(string[] args)
    {
        string site = Path.GetFullPath(args[0]);
        File.Copy(typeof(Host).Assembly.Location, Path.Combine(site, "bin", "Host.exe"), true);
        Directory.SetCurrentDirectory(site);
        while (true) // a new app domain after each recycle of the site (e.g. bin/ or Web.config changed)
        {
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
            try { host.Serve(args.Skip(1).ToArray()); }
            catch (AppDomainUnloadedException) { }
            catch (HttpListenerException) { } // closed when the domain unloads
        }
    }

    public override object InitializeLifetimeService() { return null; }

    static readonly ConcurrentDictionary<string, SemaphoreSlim> Services = new ConcurrentDictionary<string, SemaphoreSlim>();

    public void Serve(string[] prefixes)
    {
        ThreadPool.SetMinThreads(64, 64); // each .svc call holds a pool thread until WCF replies: bursts must not starve the pool
        var listener = new HttpListener();
        foreach (var prefix in prefixes) listener.Prefixes.Add(prefix);
        listener.Start();
        Thread.GetDomain().DomainUnload += (s, e) => listener.Close();
        Console.WriteLine("Serving " + HttpRuntime.AppDomainAppPath + " on " + string.Join(" ", prefixes));
        while (true)
        {
            var context = listener.GetContext();
            var request = new Request(context);
            if (!context.Request.Url.LocalPath.EndsWith(".svc", StringComparison.OrdinalIgnoreCase))
                ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(request));
            else // Mono's SvcHttpHandler keeps each call's reply handle in a Dictionary without a lock: one call of a .svc at a time
                (request.Turn = Services.GetOrAdd(context.Request.Url.LocalPath, _ => new SemaphoreSlim(1))).WaitAsync().ContinueWith(_ => HttpRuntime.ProcessRequest(request));
        }
    }

    class Request : SimpleWorkerRequest
    {
        readonly HttpListenerContext c;
        public SemaphoreSlim Turn;
        public Request(HttpListenerContext c) : base(c.Request.Url.LocalPath.TrimStart('/'), c.Request.Url.Query.TrimStart('?'), null) { this.c = c; }
        public override string GetHttpVerbName() { return c.Request.HttpMethod; }
        public override string GetUriPath() { return c.Request.Url.LocalPath; }
        public override string GetRawUrl() { return c.Request.RawUrl; }
        public override string GetQueryString() { return c.Request.Url.Query.TrimStart('?'); }
        public override string GetRemoteAddress() { return c.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return c.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return c.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return c.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return c.Request.Url.Host; }
        public override bool IsSecure() { return c.Request.IsSecureConnection; }
        public override string GetKnownRequestHeader(int index) { return c.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return c.Request.Headers[name]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            return c.Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0)
                .Select(k => new[] { k, c.Request.Headers[k] }).ToArray();
        }
        public override int ReadEntityBody(byte[] buffer, int size) { return c.Request.InputStream.Read(buffer, 0, size); }
        public override void SendStatus(int statusCode, string statusDescription)
        {
            c.Response.StatusCode = statusCode;
            c.Response.StatusDescription = statusDescription;
        }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name == "Content-Length") c.Response.ContentLength64 = long.Parse(value);
            else if (name == "Content-Type") c.Response.ContentType = value;
            else if (name == "Transfer-Encoding") c.Response.SendChunked = true;
            else if (name != "Server" && name != "Date") c.Response.AddHeader(name, value);
        }
        public override void SendResponseFromMemory(byte[] data, int length) { c.Response.OutputStream.Write(data, 0, length); }
        public override void FlushResponse(bool finalFlush) { c.Response.OutputStream.Flush(); }
        public override void EndOfRequest()
        {
            c.Response.Close();
            if (Turn != null) Turn.Release();
        }
    }
}
