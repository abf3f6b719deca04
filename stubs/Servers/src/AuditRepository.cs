// Stand-in for the ATNA audit record repository (AUDIT_ARREndpoint "host:port"): syslog over TLS (RFC 5425) as
// 002's AUDIT_MSG_TRANS sends it. Each frame "LENGTH SP MESSAGE" read from a connection, until the sender closes
// it, is appended to Audit.log in the data folder with the time and the sender's certificate subject.
using System;
using System.IO;
using System.Net.Security;
using System.Text;

public static class AuditRepository
{
    public static void Serve(SslStream ssl, string client)
    {
        var data = new MemoryStream();
        ssl.CopyTo(data);
        byte[] bytes = data.ToArray();
        for (int i = 0; i < bytes.Length;)
        {
            int space = Array.IndexOf(bytes, (byte)' ', i);
            int length = int.Parse(Encoding.ASCII.GetString(bytes, i, space - i));
            Servers.Append("Audit.log", "=== " + DateTime.Now.ToString("o") + " from " + client + "\n" +
                Encoding.UTF8.GetString(bytes, space + 1, length) + "\n");
            i = space + 1 + length;
        }
    }
}
