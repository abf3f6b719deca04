// Stand-in for the PIX Manager (Endpoint_GW_DomainPort + Endpoint_PIXManagerSVC; 004's IPIXManagerService is its
// contract): HL7 v3 over SOAP 1.2 with WS-Addressing. ITI-44 feed (PRPA_IN201301UV02, revise 201302): the patient's
// ids (patient/id, the SSN under asOtherIDs) join the patient one of them already names, or a new patient with a
// new MPI id (a GUID under the MPI OID); answer MCCI_IN000002UV01 "CA", or "CE" with the reason. ITI-45 query
// (PRPA_IN201309UV02): answer PRPA_IN201310UV02 with the patient's other ids (MPI id first, then the SSN, then local
// ids), OK, or NF when the id is unknown. A queried extension in CX form ("id^^^&root&ISO", as GetSSN and
// GetPatientId send an MPI id) names the id, and a query root other than its own asks for the ids under that root.
// The ids are kept in memory and appended as "mpiId<TAB>root<TAB>extension" lines to PIXManager.txt in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

public static class PixManager
{
    const string MpiOid = "1.2.410.100110.40.1.3.1", SsnOid = "1.2.410.100110.40.1.3.1.1"; // 013's Web.config MPI_OID, SSN_OID
    static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope", Wsa = "http://www.w3.org/2005/08/addressing", V3 = "urn:hl7-org:v3";
    static readonly Dictionary<string, string> MpiOf = new Dictionary<string, string>();          // "root|extension" -> MPI id
    static readonly Dictionary<string, List<XElement>> IdsOf = new Dictionary<string, List<XElement>>(); // MPI id -> its ids
    static string loadedFrom;

    public static void Handle(HttpListenerContext c)
    {
        XDocument request = XDocument.Parse(Servers.ReadBody(c));
        XElement message = request.Root.Element(Soap + "Body").Elements().First();
        XElement reply;
        lock (MpiOf)
        {
            Load();
            if (message.Name == V3 + "PRPA_IN201309UV02") reply = Query(message);
            else if (message.Name == V3 + "PRPA_IN201301UV02" || message.Name == V3 + "PRPA_IN201302UV02") reply = Feed(message);
            else reply = Ack(message, "MCCI_IN000002UV01", "CE", "Unsupported interaction " + message.Name.LocalName);
        }
        var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XAttribute(XNamespace.Xmlns + "a", Wsa),
            new XElement(Soap + "Header",
                new XElement(Wsa + "Action", new XAttribute(Soap + "mustUnderstand", "1"), "urn:hl7-org:v3:" + reply.Name.LocalName),
                new XElement(Wsa + "RelatesTo", (string)request.Root.Element(Soap + "Header")?.Element(Wsa + "MessageID"))),
            new XElement(Soap + "Body", reply));
        Servers.Reply(c, 200, "application/soap+xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
    }

    static XElement Feed(XElement message)
    {
        XElement patient = message.Descendants(V3 + "registrationEvent").Elements(V3 + "subject1").Elements(V3 + "patient").FirstOrDefault();
        var ids = (patient?.Elements(V3 + "id") ?? Enumerable.Empty<XElement>())
            .Concat(patient?.Descendants(V3 + "asOtherIDs").Elements(V3 + "id") ?? Enumerable.Empty<XElement>())
            .Where(id => !string.IsNullOrEmpty((string)id.Attribute("root")) && !string.IsNullOrEmpty((string)id.Attribute("extension")))
            .Select(id => Id((string)id.Attribute("root"), (string)id.Attribute("extension"))).ToList();
        if (ids.Count == 0) return Ack(message, "MCCI_IN000002UV01", "CE", "No patient id (root and extension) in " + message.Name.LocalName);
        var known = ids.Select(Key).Where(MpiOf.ContainsKey).Select(k => MpiOf[k]).Distinct().ToList();
        if (known.Count > 1) return Ack(message, "MCCI_IN000002UV01", "CE", "The ids name different patients: " + string.Join(", ", known));
        if (message.Name.LocalName == "PRPA_IN201302UV02" && known.Count == 0) return Ack(message, "MCCI_IN000002UV01", "CE", "Unknown patient");
        string mpi = known.Count == 1 ? known[0] : Guid.NewGuid().ToString();
        if (known.Count == 0) ids.Insert(0, Id(MpiOid, mpi));
        foreach (XElement id in ids.Where(id => !MpiOf.ContainsKey(Key(id))))
        {
            Add(mpi, id);
            Servers.Append("PIXManager.txt", mpi + "\t" + id.Attribute("root").Value + "\t" + id.Attribute("extension").Value + "\n");
        }
        return Ack(message, "MCCI_IN000002UV01", "CA", null);
    }

    static XElement Query(XElement message)
    {
        XElement value = message.Descendants(V3 + "patientIdentifier").Elements(V3 + "value").FirstOrDefault();
        if (value == null) return Ack(message, "PRPA_IN201310UV02", "CE", "No patientIdentifier in the query");
        string root = (string)value.Attribute("root"), extension = (string)value.Attribute("extension") ?? "", domain = null;
        string[] cx = extension.Split('^');
        if (cx.Length == 4 && cx[3].Split('&').Length == 3) // "id^^^&root&ISO"
        {
            extension = cx[0];
            if (cx[3].Split('&')[1] != root) { domain = root; root = cx[3].Split('&')[1]; }
        }
        string mpi;
        var found = MpiOf.TryGetValue(root + "|" + extension, out mpi)
            ? IdsOf[mpi].Where(id => Key(id) != root + "|" + extension && (domain == null || (string)id.Attribute("root") == domain))
                .OrderBy(id => (string)id.Attribute("root") == MpiOid ? 0 : (string)id.Attribute("root") == SsnOid ? 1 : 2).ToList()
            : new List<XElement>();

        XElement reply = Ack(message, "PRPA_IN201310UV02", "AA", null);
        reply.Add(new XElement(V3 + "controlActProcess", new XAttribute("classCode", "CACT"), new XAttribute("moodCode", "EVN"),
            new XElement(V3 + "code", new XAttribute("code", "PRPA_TE201310UV02")),
            found.Count == 0 ? null : new XElement(V3 + "subject", new XAttribute("typeCode", "SUBJ"),
                new XElement(V3 + "registrationEvent", new XAttribute("classCode", "REG"), new XAttribute("moodCode", "EVN"),
                    new XElement(V3 + "statusCode", new XAttribute("code", "active")),
                    new XElement(V3 + "subject1", new XAttribute("typeCode", "SBJ"),
                        new XElement(V3 + "patient", new XAttribute("classCode", "PAT"), found.Select(id => new XElement(id)),
                            new XElement(V3 + "statusCode", new XAttribute("code", "active")),
                            new XElement(V3 + "patientPerson", new XAttribute("classCode", "PSN"), new XAttribute("determinerCode", "INSTANCE"),
                                new XElement(V3 + "name", new XAttribute("nullFlavor", "NA"))))),
                    new XElement(V3 + "custodian", new XAttribute("typeCode", "CST"),
                        new XElement(V3 + "assignedEntity", new XAttribute("classCode", "ASSIGNED"), Id(MpiOid, null))))),
            new XElement(V3 + "queryAck",
                new XElement(message.Descendants(V3 + "queryId").FirstOrDefault() ?? new XElement(V3 + "queryId")),
                new XElement(V3 + "queryResponseCode", new XAttribute("code", found.Count == 0 ? "NF" : "OK"))),
            message.Descendants(V3 + "queryByParameter").FirstOrDefault()));
        return reply;
    }

    // The reply's transmission wrapper and acknowledgement of the request (detail text for an error).
    static XElement Ack(XElement request, string interaction, string code, string detail)
    {
        Func<string, XElement> device = side => new XElement(V3 + "device", new XAttribute("classCode", "DEV"), new XAttribute("determinerCode", "INSTANCE"),
            request.Element(V3 + side)?.Element(V3 + "device")?.Elements(V3 + "id").Select(id => new XElement(id)));
        return new XElement(V3 + interaction, new XAttribute("ITSVersion", "XML_1.0"),
            Id(Guid.NewGuid().ToString(), null),
            new XElement(V3 + "creationTime", new XAttribute("value", DateTime.Now.ToString("yyyyMMddHHmmss"))),
            new XElement(V3 + "interactionId", new XAttribute("root", "2.16.840.1.113883.1.6"), new XAttribute("extension", interaction)),
            new XElement(V3 + "processingCode", new XAttribute("code", "P")),
            new XElement(V3 + "processingModeCode", new XAttribute("code", "T")),
            new XElement(V3 + "acceptAckCode", new XAttribute("code", "NE")),
            new XElement(V3 + "receiver", new XAttribute("typeCode", "RCV"), device("sender")),
            new XElement(V3 + "sender", new XAttribute("typeCode", "SND"), device("receiver")),
            new XElement(V3 + "acknowledgement",
                new XElement(V3 + "typeCode", new XAttribute("code", code)),
                new XElement(V3 + "targetMessage", request.Element(V3 + "id") == null ? null : new XElement(request.Element(V3 + "id"))),
                detail == null ? null : new XElement(V3 + "acknowledgementDetail", new XAttribute("typeCode", "E"), new XElement(V3 + "text", detail))));
    }

    static XElement Id(string root, string extension)
    {
        return new XElement(V3 + "id", new XAttribute("root", root), extension == null ? null : new XAttribute("extension", extension));
    }

    static string Key(XElement id) { return id.Attribute("root").Value + "|" + id.Attribute("extension").Value; }

    static void Add(string mpi, XElement id)
    {
        MpiOf[Key(id)] = mpi;
        if (!IdsOf.ContainsKey(mpi)) IdsOf[mpi] = new List<XElement>();
        IdsOf[mpi].Add(id);
    }

    // Reads the registry back from the data folder's file (again when the folder changes).
    static void Load()
    {
        if (loadedFrom == Servers.DataFolder) return;
        MpiOf.Clear();
        IdsOf.Clear();
        string file = Path.Combine(Servers.DataFolder, "PIXManager.txt");
        if (File.Exists(file))
            foreach (string[] f in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                Add(f[0], Id(f[1], f[2]));
        loadedFrom = Servers.DataFolder;
    }
}
