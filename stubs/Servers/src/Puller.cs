// Stand-in for the gateway's notification services: Register (Endpoint_RegisterSVC + /AddNotificationInfo), Puller
// (Endpoint_PullerSVC + /GetNotificationInfo, /GetAttachment) and ReferralStatus (Endpoint_ReferralStatusSVC +
// /AddReferralStatus, /GetCurrentReferralStatus, /GetReferralStatusHistory); JSON over HTTPS as 006's RESTCall sends it
// (TRST_ID header, client certificate), answered in 007's data contracts.
// - AddNotificationInfo: the body is the ITI-41 message (ProvideAndRegisterDocumentSetRequest, bare or in its SOAP
//   envelope) as a JSON string. For each CDA entry (text/xml) and each intended recipient it keeps a notification
//   (Notifications.json under the data folder) with the entry's metadata and the submission's other entries as
//   attachments. Recipients: the submission set's intendedRecipient slot (XON|XCN|XTN, the OID in XON.10), the entry's
//   referenceIdList recipients (urn:mohw:iti:emergency:2019:recipient, AddDocumentER's TransferMode 2: transferMode
//   "2"), else the CDA's informationRecipient organisations. Entry UUID and repository come from the XDS stand-in when
//   it holds the document. Study UIDs (urn:ihe:iti:xds:2016:studyInstanceUID) are registered with the IRM stand-in.
// - GetNotificationInfo?institutionOid=(required)&beginDate&endDate(yyyyMMdd, on regDate)&transferMode&patientName
//   (part of)&classCode&mpiId: the recipient's notifications; GetAttachment?strNotificationIDs=1,2: their attachments.
// - AddReferralStatus keeps the posted task statuses under the referral document (ReferralStatus.json), numbered and
//   stamped; GetCurrentReferralStatus?documentUid= answers its status with the last task, GetReferralStatusHistory
//   with all of them (null when none was kept).
// Errors: 400 (404 for an unknown action) with {"Message": ...}. Each request is logged to Puller.log.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web;
using System.Xml.Linq;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;

public static class Puller
{
    static readonly XNamespace Rim = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0", Hl7 = "urn:hl7-org:v3";
    const string EntryPatientId = "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427", EntryUniqueId = "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab",
        ClassCode = "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a", Author = "urn:uuid:93606bcf-9494-43ec-9b4e-a7748d1a838d",
        Recipient = "urn:mohw:iti:emergency:2019:recipient", Study = "urn:ihe:iti:xds:2016:studyInstanceUID", Referral = "urn:ihe:iti:xds:2013:referral";
    static readonly object KeepLock = new object();

    public static void Handle(HttpListenerContext c)
    {
        string action = c.Request.Url.Segments.Last().Trim('/');
        NameValueCollection query = HttpUtility.ParseQueryString(c.Request.Url.Query);
        string body = c.Request.HttpMethod == "POST" ? Servers.ReadBody(c) : "";
        Servers.Append("Puller.log", DateTime.Now.ToString("o") + " TRST_ID=" + c.Request.Headers["TRST_ID"] + " " + c.Request.HttpMethod + " " +
            c.Request.Url.PathAndQuery + (body.Length > 0 ? " " + (body.Length > 2000 ? body.Substring(0, 2000) + "..." : body) : "") + "\n");
        try
        {
            switch (action)
            {
                case "AddNotificationInfo": Reply(c, AddNotificationInfo(Read<string>(body))); break;
                case "GetNotificationInfo": Reply(c, GetNotificationInfo(query)); break;
                case "GetAttachment": Reply(c, GetAttachment(query)); break;
                case "AddReferralStatus": Reply(c, AddReferralStatus(Read<ReferralStatus>(body))); break;
                case "GetCurrentReferralStatus": Reply(c, GetReferralStatus(query, true)); break;
                case "GetReferralStatusHistory": Reply(c, GetReferralStatus(query, false)); break;
                default: Error(c, 404, "No such action: " + action); break;
            }
        }
        catch (ArgumentException e) { Error(c, 400, e.Message); }
    }

    static string AddNotificationInfo(string message)
    {
        XElement request;
        try { request = XElement.Parse(message ?? ""); } catch (Exception e) { throw new ArgumentException("InvalidRequest: not an ITI-41 message: " + e.Message); }
        XElement list = request.DescendantsAndSelf(Rim + "RegistryObjectList").FirstOrDefault();
        if (list == null) throw new ArgumentException("InvalidRequest: no RegistryObjectList in the ITI-41 message");
        XElement[] objects = list.Elements().ToArray();
        Func<XElement, IEnumerable<XElement>> classifications = o => o.Elements(Rim + "Classification")
            .Concat(objects.Where(x => x.Name == Rim + "Classification" && (string)x.Attribute("classifiedObject") == (string)o.Attribute("id")));
        XElement[] entries = objects.Where(o => o.Name == Rim + "ExtrinsicObject").ToArray();
        XElement set = objects.FirstOrDefault(o => o.Name == Rim + "RegistryPackage" && Xds.External(o, "urn:uuid:6b5aea1a-874d-4603-a4bc-96a0a7b38446") != null);
        XElement[] cdas = entries.Where(e => (string)e.Attribute("mimeType") == "text/xml").ToArray();
        if (cdas.Length == 0) throw new ArgumentException("InvalidRequest: no CDA (text/xml) document entry in the ITI-41 message");
        Dictionary<string, XElement> registered = Xds.Documents.StoredEntries().GroupBy(e => Xds.External(e, EntryUniqueId)).ToDictionary(g => g.Key ?? "", g => g.Last());
        Func<XElement, XElement> stored = e => registered.ContainsKey(Xds.External(e, EntryUniqueId) ?? "") ? registered[Xds.External(e, EntryUniqueId)] : e;
        Func<XElement, string> entryUuid = e => (string)stored(e).Attribute("id"), repository = e => Xds.SlotValue(stored(e), "repositoryUniqueId");
        string now = DateTime.Now.ToString("yyyyMMddHHmmss");
        Attachment_INOUT[] attachments = entries.Except(cdas).Select(e => new Attachment_INOUT
        {
            entryUuid = entryUuid(e), regDate = now, repositoryUniqueId = repository(e), size = Xds.SlotValue(stored(e), "size"), title = Name(e),
            type = (string)e.Attribute("mimeType"), uniqueId = Xds.External(e, EntryUniqueId)
        }).ToArray();

        var notifications = new List<Notification_INOUT>();
        foreach (XElement entry in cdas)
        {
            string[] references = Slots(entry, "urn:ihe:iti:xds:2013:referenceIdList").ToArray();
            Func<string, string[]> ids = kind => references.Where(r => r.EndsWith("^^^^" + kind)).Select(r => r.Split('^')[0]).ToArray();
            string[] author = classifications(entry).Where(cl => (string)cl.Attribute("classificationScheme") == Author)
                .Select(cl => new[] { Xds.SlotValue(cl, "authorPerson") ?? "", Xds.SlotValue(cl, "authorInstitution") ?? "" }).FirstOrDefault() ?? new[] { "", "" };
            string[] person = author[0].Split('^'), institution = author[1].Split('^');
            string patientName = Slots(entry, "sourcePatientInfo").Where(v => v.StartsWith("PID-5|")).Select(v => v.Substring(6).Replace("^", "")).FirstOrDefault();
            string document = request.Descendants().Where(d => d.Name.LocalName == "Document" && (string)d.Attribute("id") == (string)entry.Attribute("id"))
                .Select(d => Encoding.UTF8.GetString(Convert.FromBase64String(d.Value))).FirstOrDefault();
            string[] studies = ids(Study);
            foreach (string study in studies) Irm.Register(study, (Xds.External(entry, EntryPatientId) ?? "").Split('^')[0]);
            foreach (Notification_INOUT n in Recipients(set, ids(Recipient), document))
            {
                n.uniqueID = Xds.External(entry, EntryUniqueId);
                n.documentEntryUuid = entryUuid(entry);
                n.repositoryUniqueId = repository(entry);
                n.pid = Xds.External(entry, EntryPatientId);
                n.ptname = patientName;
                n.title = Name(entry);
                n.docType = classifications(entry).Where(cl => (string)cl.Attribute("classificationScheme") == ClassCode).Select(cl => (string)cl.Attribute("nodeRepresentation")).FirstOrDefault();
                n.regDate = now;
                n.reqDr = person[0];
                n.reqDrNm = person.Length > 2 ? person[1] + person[2] : null;
                n.reqInstituteNm = institution[0];
                n.reqInstitute = institution.Length > 9 ? institution[9] : null;
                n.referralDocumentUniqueId = ids(Referral).FirstOrDefault();
                n.kosInstanceUidArray = studies.Length > 0 ? studies : null;
                n.kosUniqueID = studies.FirstOrDefault();
                n.deprecatedYN = "N";
                n.downloadYN = "N";
                n.attachments = attachments;
                notifications.Add(n);
            }
        }
        Keep<Notification_INOUT, int>("Notifications.json", kept =>
        {
            foreach (Notification_INOUT n in notifications) { n.id = kept.Count + 1; kept.Add(n); }
            return kept.Count;
        });
        return "Success";
    }

    // One notification (recipient fields only) for each intended recipient of a CDA entry.
    static IEnumerable<Notification_INOUT> Recipients(XElement set, string[] listed, string document)
    {
        var found = new List<Notification_INOUT>();
        foreach (string value in set == null ? new string[0] : Slots(set, "intendedRecipient"))
        {
            string[] parts = value.Split('|'), xon = parts[0].Split('^'), xcn = (parts.Length > 1 ? parts[1] : "").Split('^');
            string[] dept = xcn.Last().Split('&');
            if (xon.Length > 9 && xon[9] != "")
                found.Add(new Notification_INOUT { intendedRecipientOID = xon[9], intendedRecipientONM = xon[0], intendedRecipientID = xcn[0],
                    intendedRecipientNM = xcn.Length > 2 ? xcn[1] + xcn[2] : null, intendedRecipientDeptId = dept[0], intendedRecipientDeptNm = dept.Length > 1 ? dept[1] : null, transferMode = "1" });
        }
        found.AddRange(listed.Select(oid => new Notification_INOUT { intendedRecipientOID = oid, transferMode = "2" }));
        if (found.Count == 0 && document != null)
            foreach (XElement organization in XElement.Parse(document).Elements(Hl7 + "informationRecipient").Select(r => r.Element(Hl7 + "intendedRecipient")?.Element(Hl7 + "receivedOrganization")).Where(o => o != null))
            {
                XElement whole = organization.Element(Hl7 + "asOrganizationPartOf")?.Element(Hl7 + "wholeOrganization") ?? organization;
                found.Add(new Notification_INOUT { intendedRecipientOID = (string)whole.Element(Hl7 + "id")?.Attribute("root"), intendedRecipientONM = (string)whole.Element(Hl7 + "name"),
                    intendedRecipientDeptId = (string)organization.Element(Hl7 + "id")?.Attribute("extension"), intendedRecipientDeptNm = (string)organization.Element(Hl7 + "name"), transferMode = "1" });
            }
        return found.Where(n => !string.IsNullOrEmpty(n.intendedRecipientOID)).GroupBy(n => n.intendedRecipientOID).Select(g => g.First());
    }

    static Notification_INOUT[] GetNotificationInfo(NameValueCollection q)
    {
        string institution = Required(q, "institutionOid"), begin = Date(q, "beginDate"), end = Date(q, "endDate");
        return Keep<Notification_INOUT, Notification_INOUT[]>("Notifications.json", kept => kept.Where(n => n.intendedRecipientOID == institution
            && (begin == null || string.CompareOrdinal(n.regDate.Substring(0, 8), begin) >= 0) && (end == null || string.CompareOrdinal(n.regDate.Substring(0, 8), end) <= 0)
            && Equal(q["transferMode"], n.transferMode) && Equal(q["classCode"], n.docType) && Equal(q["mpiId"], n.pid)
            && (string.IsNullOrEmpty(q["patientName"]) || (n.ptname ?? "").Contains(q["patientName"]))).ToArray());
    }

    static Attachment_INOUT[] GetAttachment(NameValueCollection q)
    {
        int id;
        int[] ids = Required(q, "strNotificationIDs").Split(',').Select(s => int.TryParse(s.Trim(), out id) ? id : throw new ArgumentException("InvalidParameter: strNotificationIDs: " + s)).ToArray();
        return Keep<Notification_INOUT, Attachment_INOUT[]>("Notifications.json", kept => kept.Where(n => ids.Contains(n.id)).SelectMany(n => n.attachments ?? new Attachment_INOUT[0]).ToArray());
    }

    static ReferralStatus AddReferralStatus(ReferralStatus posted)
    {
        if (posted == null || string.IsNullOrEmpty(posted.ReferralDocumentUniqueId)) throw new ArgumentException("IsNullOrEmptyParameter: ReferralDocumentUniqueId");
        if (posted.TaskStatusInfo == null || posted.TaskStatusInfo.Length == 0 || posted.TaskStatusInfo.Any(t => t == null || string.IsNullOrEmpty(t.TaskValue) || string.IsNullOrEmpty(t.StatusValue)))
            throw new ArgumentException("IsNullOrEmptyParameter: TaskStatusInfo (TaskValue, StatusValue)");
        string now = DateTime.Now.ToString("yyyyMMddHHmmss");
        return Keep<ReferralStatus, ReferralStatus>("ReferralStatus.json", kept =>
        {
            ReferralStatus referral = kept.FirstOrDefault(r => r.ReferralDocumentUniqueId == posted.ReferralDocumentUniqueId);
            if (referral == null) kept.Add(referral = new ReferralStatus { ReferralDocumentUniqueId = posted.ReferralDocumentUniqueId, TaskStatusInfo = new TaskStatus[0] });
            int taskId = kept.Sum(r => r.TaskStatusInfo.Length);
            foreach (TaskStatus t in posted.TaskStatusInfo)
            {
                t.TaskId = ++taskId;
                t.ReferralStatusId = kept.IndexOf(referral) + 1;
                t.Sequence = referral.TaskStatusInfo.Length + 1;
                t.RegDate = now;
                t.Status = t.Status ?? posted.Status;
                t.DocumentUniqueId = t.DocumentUniqueId ?? posted.ReferralDocumentUniqueId;
                t.RepositoryId = t.RepositoryId ?? posted.RepositoryId;
                referral.TaskStatusInfo = referral.TaskStatusInfo.Concat(new[] { t }).ToArray();
            }
            referral.RepositoryId = posted.RepositoryId ?? referral.RepositoryId;
            referral.Status = posted.Status ?? referral.Status;
            return new ReferralStatus { ReferralDocumentUniqueId = referral.ReferralDocumentUniqueId, RepositoryId = referral.RepositoryId, Status = referral.Status, TaskStatusInfo = posted.TaskStatusInfo };
        });
    }

    static ReferralStatus GetReferralStatus(NameValueCollection q, bool current)
    {
        string documentUid = Required(q, "documentUid");
        ReferralStatus referral = Keep<ReferralStatus, ReferralStatus>("ReferralStatus.json", kept => kept.FirstOrDefault(r => r.ReferralDocumentUniqueId == documentUid));
        if (referral != null && current) referral.TaskStatusInfo = referral.TaskStatusInfo.Skip(referral.TaskStatusInfo.Length - 1).ToArray();
        return referral;
    }

    static string Required(NameValueCollection q, string name)
    {
        if (string.IsNullOrWhiteSpace(q[name])) throw new ArgumentException("IsNullOrEmptyParameter: " + name);
        return q[name].Trim();
    }

    static string Date(NameValueCollection q, string name)
    {
        string date = (q[name] ?? "").Replace("-", "").Trim();
        if (date.Length == 0) return null;
        DateTime parsed;
        if (!DateTime.TryParseExact(date, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out parsed)) throw new ArgumentException("InvalidParameter: " + name + " format is 'yyyyMMdd'");
        return date;
    }

    static bool Equal(string wanted, string value) { return string.IsNullOrEmpty(wanted) || wanted == value; }

    // Metadata of a registry object (rim: slots, names, external identifiers).
    public static IEnumerable<string> Slots(XElement o, string name)
    {
        return o.Elements(Rim + "Slot").Where(s => (string)s.Attribute("name") == name).SelectMany(s => s.Descendants(Rim + "Value")).Select(v => v.Value);
    }
    static string Name(XElement o) { return o.Elements(Rim + "Name").Elements(Rim + "LocalizedString").Select(s => (string)s.Attribute("value")).FirstOrDefault(); }

    // JSON in 007's data contracts, as RESTCall reads and Newtonsoft writes them.
    public static T Read<T>(string json)
    {
        try { return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json))); }
        catch (Exception e) { throw new ArgumentException("InvalidRequest: " + e.Message); }
    }
    static string Write<T>(T value)
    {
        var data = new MemoryStream();
        new DataContractJsonSerializer(typeof(T)).WriteObject(data, value);
        return Encoding.UTF8.GetString(data.ToArray());
    }
    public static void Reply<T>(HttpListenerContext c, T value) { Servers.Reply(c, 200, "application/json; charset=utf-8", Write(value)); }
    public static void Error(HttpListenerContext c, int status, string message)
    {
        Seed.Reply(c, new XElement("root", new XAttribute("type", "object"), Seed.Field("Message", message)), status);
    }

    // Runs change on the records kept in FILE (a JSON array under the data folder, made when missing) and saves them.
    public static R Keep<T, R>(string file, Func<List<T>, R> change)
    {
        string path = Path.Combine(Servers.DataFolder, file);
        lock (KeepLock)
        {
            List<T> kept = File.Exists(path) ? Read<List<T>>(File.ReadAllText(path)) : new List<T>();
            R result = change(kept);
            File.WriteAllText(path, Write(kept));
            return result;
        }
    }
}
