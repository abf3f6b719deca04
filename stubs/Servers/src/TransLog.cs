// Stand-in for the TransLog service (Endpoint_TransLog; 013's TransLogService/Reference.cs is its contract):
// SOAP 1.1 as BasicHttpBinding sends it. Each LogString (or LogWithTime/LogCollection) it receives is appended,
// field by field, to TransLog.log in the data folder; the answer is the operation's empty response envelope.
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

public static class TransLog
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/";

    public static void Handle(HttpListenerContext c)
    {
        XElement operation = XDocument.Parse(Servers.ReadBody(c)).Root.Element(Soap + "Body").Elements().First();
        var record = new StringBuilder("=== " + operation.Name.LocalName + "\n");
        foreach (XElement field in operation.Elements())
            record.Append(field.Name.LocalName).Append(": ").Append(field.Value).Append('\n');
        Servers.Append("TransLog.log", record.ToString());

        var reply = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap),
            new XElement(Soap + "Body", new XElement(Tempuri + (operation.Name.LocalName + "Response"))));
        Servers.Reply(c, 200, "text/xml; charset=utf-8", reply.ToString(SaveOptions.DisableFormatting));
    }
}
