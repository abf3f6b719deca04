// Stand-in for the XDS.b document registry and repository (Endpoint_RegistrySQSVC, RegistryUpdateSVC,
// RepositoryPnRSVC, RepositoryRetSVC) and, as a second store at its own endpoints, the consent registry and
// repository (Endpoint_ConsentRegistrySQSVC, ConsentRepositoryPnRSVC, ConsentRepositoryRetSVC). SOAP 1.2 with
// WS-Addressing as 001's RegistryServiceLibrary and RepositoryServiceLibrary send it; the repository's requests
// arrive as MTOM (multipart/related, XOP) and are answered in that form, retrieved documents as binary parts.
// - ITI-41: checks the submission (one submission set, patient ids, unique ids, a document for each entry and an
//   entry for each document, resolvable references), gives symbolic ids UUIDs, adds size, hash and
//   repositoryUniqueId to each entry, keeps the documents under DATA/<store>/documents/ and the metadata (entries,
//   submission sets, folders, associations, with their slots, classifications and external identifiers) in
//   DATA/<store>/registry.xml with status Approved.
// - ITI-18: FindDocuments (patient id, status, codes, creation/service times), GetDocuments,
//   GetDocumentsAndAssociations (with the submission sets holding the entries, which 001's extractor reads),
//   GetSubmissionSetAndContents; answered from registry.xml as LeafClass or ObjectRef.
// - ITI-43: the stored documents by repository unique id and document unique id.
// - ITI-57: UpdateAvailabilityStatus associations change a document entry's status (original status checked).
// Errors are answered as status Failure with a RegistryErrorList. The TRST_ID header is accepted and not used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

public class Xds
{
    // Repository unique ids as 013's Web.config (MyRepositoryUniqueId) and 012's Config (ConsentRepositoryUniqueId) give them.
    public static readonly Xds Documents = new Xds("Xds", "1.2.410.100110.40.1.4.2"), Consent = new Xds("Consent", "1.2.410.100110.40.1.4.1");

    static readonly XNamespace S = "http://www.w3.org/2003/05/soap-envelope", Wsa = "http://www.w3.org/2005/08/addressing",
        Rim = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0", Rs = "urn:oasis:names:tc:ebxml-regrep:xsd:rs:3.0",
        Lcm = "urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0", Query = "urn:oasis:names:tc:ebxml-regrep:xsd:query:3.0",
        XdsB = "urn:ihe:iti:xds-b:2007", Xop = "http://www.w3.org/2004/08/xop/include";
    const string Status = "urn:oasis:names:tc:ebxml-regrep:StatusType:", ResponseStatus = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:",
        ErrorSeverity = "urn:oasis:names:tc:ebxml-regrep:ErrorSeverityType:Error", HasMember = "urn:oasis:names:tc:ebxml-regrep:AssociationType:HasMember",
        UpdateAvailabilityStatus = "urn:ihe:iti:2010:AssociationType:UpdateAvailabilityStatus",
        EntryPatientId = "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427", EntryUniqueId = "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab",
        SetPatientId = "urn:uuid:6b5aea1a-874d-4603-a4bc-96a0a7b38446", SetUniqueId = "urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8",
        SubmissionSetNode = "urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd",
        FindDocuments = "urn:uuid:14d4debf-8f97-4251-9a74-a90016b0af0d", GetDocuments = "urn:uuid:5c4f972b-d56b-40ac-a5fc-c8ca9b40b9d4",
        GetDocumentsAndAssociations = "urn:uuid:bab9529a-4a10-40b3-a01f-f68a615d247a", GetSubmissionSetAndContents = "urn:uuid:e8e3cb2c-e39c-46b9-99e4-c12f57260b83";
    // FindDocuments code parameters and the classification scheme each one matches.
    static readonly Dictionary<string, string> CodeSchemes = new Dictionary<string, string>
    {
        { "$XDSDocumentEntryClassCode", "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a" }, { "$XDSDocumentEntryTypeCode", "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983" },
        { "$XDSDocumentEntryFormatCode", "urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d" }, { "$XDSDocumentEntryPracticeSettingCode", "urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead" },
        { "$XDSDocumentEntryHealthcareFacilityTypeCode", "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1" }, { "$XDSDocumentEntryEventCodeList", "urn:uuid:2c6b8cb7-8b2a-4051-b291-b1ae6a575ef4" },
        { "$XDSDocumentEntryConfidentialityCode", "urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f" },
    };
    static readonly string[] References = { "id", "classifiedObject", "registryObject", "sourceObject", "targetObject" };
    static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1"); // bytes <-> chars one to one, for the MIME parts

    readonly string name, repositoryId;
    readonly object gate = new object();
    XElement registry;   // the stored ExtrinsicObject, RegistryPackage and Association elements
    string loadedFrom;

    Xds(string name, string repositoryId) { this.name = name; this.repositoryId = repositoryId; }

    string Folder { get { return Path.Combine(Servers.DataFolder, name); } }

    public void Handle(HttpListenerContext c)
    {
        bool mtom = (c.Request.ContentType ?? "").StartsWith("multipart/related", StringComparison.OrdinalIgnoreCase);
        string action = "http://www.w3.org/2005/08/addressing/soap/fault", messageId = null;
        XElement answer;
        try
        {
            XElement envelope = ReadEnvelope(c), header = envelope.Element(S + "Header");
            action = header == null ? null : (string)header.Element(Wsa + "Action");
            messageId = header == null ? null : (string)header.Element(Wsa + "MessageID");
            XElement request = envelope.Element(S + "Body").Elements().First();
            lock (gate)
            {
                string file = Path.Combine(Folder, "registry.xml");
                Load();
                // Only these four actions are answered. Register Document Set-b (ITI-42), which an
                // XDS.b repository sends to its registry, is not one of them: ITI-41 here writes
                // straight into this same registry.xml, so repository and registry are one store.
                if (action == "urn:ihe:iti:2007:RegistryStoredQuery") answer = StoredQuery(request);
                else if (action == "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-b") answer = ProvideAndRegister(request);
                else if (action == "urn:ihe:iti:2007:RetrieveDocumentSet") answer = Retrieve(request);
                else if (action == "urn:ihe:iti:2010:UpdateDocumentSet") answer = Update(request);
                else throw new ArgumentException("Action not supported: " + action);
                Directory.CreateDirectory(Folder);
                registry.Save(file);
            }
            action += "Response";
        }
        catch (Exception e)
        {
            Console.WriteLine(name + " " + c.Request.Url.AbsolutePath + ": " + e);
            answer = new XElement(S + "Fault", new XElement(S + "Code", new XElement(S + "Value", "s:Sender")),
                new XElement(S + "Reason", new XElement(S + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), e.Message)));
            action = "http://www.w3.org/2005/08/addressing/soap/fault";
        }
        var reply = new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "a", Wsa),
            new XAttribute(XNamespace.Xmlns + "rim", Rim), new XAttribute(XNamespace.Xmlns + "rs", Rs),
            new XElement(S + "Header", new XElement(Wsa + "Action", new XAttribute(S + "mustUnderstand", "1"), action),
                messageId == null ? null : new XElement(Wsa + "RelatesTo", messageId)),
            new XElement(S + "Body", answer));
        Send(c, answer.Name == S + "Fault" ? 500 : 200, reply, mtom);
    }

    // ITI-41: the repository keeps the documents, the registry their metadata.
    XElement ProvideAndRegister(XElement request)
    {
        List<XElement> objects = request.Element(Lcm + "SubmitObjectsRequest").Element(Rim + "RegistryObjectList").Elements()
            .Where(o => o.Name != Rim + "ObjectRef").ToList();
        Dictionary<string, string> uuids = objects.Select(o => (string)o.Attribute("id")).Where(id => id != null && !id.StartsWith("urn:uuid:"))
            .Distinct().ToDictionary(id => id, id => "urn:uuid:" + Guid.NewGuid());
        foreach (XAttribute a in objects.SelectMany(o => o.DescendantsAndSelf()).Attributes().Where(a => References.Contains(a.Name.LocalName) && uuids.ContainsKey(a.Value)))
            a.Value = uuids[a.Value];
        Dictionary<string, byte[]> documents = request.Elements(XdsB + "Document").ToDictionary(
            d => uuids.ContainsKey((string)d.Attribute("id")) ? uuids[(string)d.Attribute("id")] : (string)d.Attribute("id"), d => Convert.FromBase64String(d.Value));

        var errors = new List<XElement>();
        foreach (XElement classification in objects.Where(o => o.Name == Rim + "Classification").ToList())
        {
            XElement owner = objects.FirstOrDefault(o => Id(o) == (string)classification.Attribute("classifiedObject"));
            if (owner == null) { errors.Add(Error("XDSRegistryMetadataError", "Classification " + Id(classification) + " classifies an object not in the submission")); continue; }
            XElement before = owner.Element(Rim + "ExternalIdentifier");
            if (before != null) before.AddBeforeSelf(classification); else owner.Add(classification);
            objects.Remove(classification);
        }
        List<XElement> entries = objects.Where(o => o.Name == Rim + "ExtrinsicObject").ToList();
        List<XElement> sets = objects.Where(o => o.Name == Rim + "RegistryPackage" && o.Elements(Rim + "Classification").Any(cl => (string)cl.Attribute("classificationNode") == SubmissionSetNode)).ToList();
        string setPatient = sets.Count == 1 ? External(sets[0], SetPatientId) : null;
        if (sets.Count != 1) errors.Add(Error("XDSRegistryMetadataError", "A submission carries one submission set, not " + sets.Count));
        else if (NoPatient(setPatient)) errors.Add(Error("XDSUnknownPatientId", "The submission set has no patient id"));
        var known = new HashSet<string>(registry.Elements().Select(Id).Concat(objects.Select(Id)));
        var uniqueIds = new HashSet<string>();
        foreach (XElement entry in entries)
        {
            string id = Id(entry), uniqueId = External(entry, EntryUniqueId), patient = External(entry, EntryPatientId);
            if (NoPatient(patient)) errors.Add(Error("XDSUnknownPatientId", "Document entry " + id + " has no patient id"));
            else if (setPatient != null && patient != setPatient) errors.Add(Error("XDSPatientIdDoesNotMatch", "Document entry " + id + " is for " + patient + ", its submission set for " + setPatient));
            if (string.IsNullOrEmpty(uniqueId)) errors.Add(Error("XDSRegistryMetadataError", "Document entry " + id + " has no uniqueId"));
            else if (!uniqueIds.Add(uniqueId)) errors.Add(Error("XDSRegistryDuplicateUniqueIdInMessage", "uniqueId " + uniqueId + " is given twice"));
            else if (Entries().Any(e => External(e, EntryUniqueId) == uniqueId)) errors.Add(Error("XDSDuplicateUniqueIdInRegistry", "uniqueId " + uniqueId + " is already registered"));
            if (string.IsNullOrEmpty((string)entry.Attribute("mimeType"))) errors.Add(Error("XDSRegistryMetadataError", "Document entry " + id + " has no mimeType"));
            if (!documents.ContainsKey(id)) errors.Add(Error("XDSMissingDocument", "No document for entry " + id));
        }
        foreach (string id in documents.Keys.Where(d => entries.All(e => Id(e) != d)))
            errors.Add(Error("XDSMissingDocumentMetadata", "No document entry for document " + id));
        foreach (XElement association in objects.Where(o => o.Name == Rim + "Association"))
            foreach (string end in new[] { (string)association.Attribute("sourceObject"), (string)association.Attribute("targetObject") }.Where(end => !known.Contains(end)))
                errors.Add(Error("XDSRegistryMetadataError", "Association " + Id(association) + " refers to " + end + ", which is neither submitted nor registered"));
        if (errors.Count > 0) return Response(Rs + "RegistryResponse", errors);

        Directory.CreateDirectory(Path.Combine(Folder, "documents"));
        foreach (XElement entry in entries)
        {
            byte[] content = documents[Id(entry)];
            string hash;
            using (var sha1 = SHA1.Create()) hash = BitConverter.ToString(sha1.ComputeHash(content)).Replace("-", "").ToLowerInvariant();
            SetSlot(entry, "repositoryUniqueId", repositoryId);
            SetSlot(entry, "hash", hash);
            SetSlot(entry, "size", content.Length.ToString());
            File.WriteAllBytes(DocumentFile(External(entry, EntryUniqueId)), content);
        }
        foreach (XElement o in objects) o.SetAttributeValue("status", Status + "Approved");
        registry.Add(objects);
        return Response(Rs + "RegistryResponse", errors);
    }

    // ITI-18 stored queries, answered from the registry.
    XElement StoredQuery(XElement request)
    {
        XElement option = request.Element(Query + "ResponseOption"), query = request.Element(Rim + "AdhocQuery");
        bool leafClass = option == null || (string)option.Attribute("returnType") != "ObjectRef";
        // All slots of one name are merged into one list, so any of their values matches. ITI-18
        // instead ANDs repeated $XDSDocumentEntryEventCodeList and
        // $XDSDocumentEntryConfidentialityCode slots, ORing only the values within one slot.
        Dictionary<string, List<string>> p = query.Elements(Rim + "Slot").GroupBy(s => (string)s.Attribute("name"))
            .ToDictionary(g => g.Key, g => g.SelectMany(s => s.Descendants(Rim + "Value")).SelectMany(v => Values(v.Value)).ToList());
        Func<string, List<string>> param = n => p.ContainsKey(n) ? p[n] : new List<string>();
        var errors = new List<XElement>();
        var found = new List<XElement>();
        string queryId = (string)query.Attribute("id");
        // ITI-18 defines more stored queries, such as FindSubmissionSets, FindFolders, GetAll and
        // GetAssociations. Only these four are run; any other is answered XDSUnknownStoredQuery.
        if (queryId == FindDocuments)
        {
            foreach (string required in new[] { "$XDSDocumentEntryPatientId", "$XDSDocumentEntryStatus" }.Where(n => param(n).Count == 0))
                errors.Add(Error("XDSStoredQueryParamNumber", "FindDocuments needs " + required));
            if (errors.Count == 0)
                found.AddRange(Entries().Where(e => External(e, EntryPatientId) == param("$XDSDocumentEntryPatientId")[0]
                    && param("$XDSDocumentEntryStatus").Contains((string)e.Attribute("status")) && Matches(e, param)));
        }
        else if (queryId == GetDocuments || queryId == GetDocumentsAndAssociations)
        {
            List<string> uniqueIds = param("$XDSDocumentEntryUniqueId"), uuids = param("$XDSDocumentEntryEntryUUID");
            if (uniqueIds.Count + uuids.Count == 0) errors.Add(Error("XDSStoredQueryParamNumber", "Either $XDSDocumentEntryUniqueId or $XDSDocumentEntryEntryUUID is needed"));
            found.AddRange(Entries().Where(e => uniqueIds.Contains(External(e, EntryUniqueId)) || uuids.Contains(Id(e))));
            if (queryId == GetDocumentsAndAssociations)
            {
                var ids = new HashSet<string>(found.Select(Id));
                List<XElement> associations = Associations().Where(a => ids.Contains((string)a.Attribute("sourceObject")) || ids.Contains((string)a.Attribute("targetObject"))).ToList();
                var holders = new HashSet<string>(associations.Where(a => (string)a.Attribute("associationType") == HasMember).Select(a => (string)a.Attribute("sourceObject")));
                // ITI-18's GetDocumentsAndAssociations answers the entries and their associations
                // only; the submission sets added here go beyond it.
                found.AddRange(registry.Elements(Rim + "RegistryPackage").Where(s => holders.Contains(Id(s))));
                found.AddRange(associations);
            }
        }
        else if (queryId == GetSubmissionSetAndContents)
        {
            List<string> uniqueIds = param("$XDSSubmissionSetUniqueId"), uuids = param("$XDSSubmissionSetEntryUUID");
            XElement set = registry.Elements(Rim + "RegistryPackage").FirstOrDefault(s => uniqueIds.Contains(External(s, SetUniqueId)) || uuids.Contains(Id(s)));
            if (uniqueIds.Count + uuids.Count == 0) errors.Add(Error("XDSStoredQueryParamNumber", "Either $XDSSubmissionSetUniqueId or $XDSSubmissionSetEntryUUID is needed"));
            else if (set != null)
            {
                List<XElement> members = Associations().Where(a => (string)a.Attribute("sourceObject") == Id(set) && (string)a.Attribute("associationType") == HasMember).ToList();
                var targets = new HashSet<string>(members.Select(a => (string)a.Attribute("targetObject")));
                List<XElement> contents = registry.Elements().Where(o => o.Name != Rim + "Association" && targets.Contains(Id(o))
                    && (o.Name != Rim + "ExtrinsicObject" || Matches(o, n => n == "$XDSDocumentEntryFormatCode" || n == "$XDSDocumentEntryConfidentialityCode" ? param(n) : new List<string>()))).ToList();
                var ids = new HashSet<string>(contents.Select(Id)) { Id(set) };
                found.Add(set);
                found.AddRange(contents);
                found.AddRange(Associations().Where(a => ids.Contains((string)a.Attribute("sourceObject")) && ids.Contains((string)a.Attribute("targetObject"))));
            }
        }
        else errors.Add(Error("XDSUnknownStoredQuery", "Stored query " + queryId + " is not supported"));

        XElement response = Response(Query + "AdhocQueryResponse", errors);
        response.Add(new XElement(Rim + "RegistryObjectList", errors.Count > 0 ? null
            : found.Select(o => leafClass ? new XElement(o) : new XElement(Rim + "ObjectRef", new XAttribute("id", Id(o))))));
        return response;
    }

    // ITI-57: availability status updates of registered document entries.
    XElement Update(XElement request)
    {
        List<XElement> objects = request.Element(Rim + "RegistryObjectList").Elements().ToList();
        List<XElement> updates = objects.Where(o => o.Name == Rim + "Association" && (string)o.Attribute("associationType") == UpdateAvailabilityStatus).ToList();
        var errors = new List<XElement>();
        // ITI-57 also replaces a document entry's metadata with a new version. Here only
        // UpdateAvailabilityStatus associations that target document entries are applied, and the
        // request's other objects serve only to find the submission set.
        if (updates.Count == 0) errors.Add(Error("XDSMetadataUpdateOperationError", "Only UpdateAvailabilityStatus associations are supported"));
        foreach (XElement update in updates)
        {
            XElement entry = Entries().FirstOrDefault(e => Id(e) == (string)update.Attribute("targetObject"));
            string original = SlotValue(update, "OriginalStatus"), status = SlotValue(update, "NewStatus"), set = (string)update.Attribute("sourceObject");
            if (entry == null) errors.Add(Error("XDSRegistryMetadataError", "No document entry " + update.Attribute("targetObject")));
            else if (original != (string)entry.Attribute("status")) errors.Add(Error("XDSMetadataUpdateError", "Document entry " + Id(entry) + " is " + entry.Attribute("status").Value + ", not " + original));
            if (status != Status + "Approved" && status != Status + "Deprecated") errors.Add(Error("XDSMetadataUpdateError", "NewStatus " + status + " is not Approved or Deprecated"));
            if (!registry.Elements(Rim + "RegistryPackage").Concat(objects).Any(o => Id(o) == set)) errors.Add(Error("XDSRegistryMetadataError", "No submission set " + set));
        }
        if (errors.Count == 0)
            foreach (XElement update in updates)
                Entries().First(e => Id(e) == (string)update.Attribute("targetObject")).SetAttributeValue("status", SlotValue(update, "NewStatus"));
        return Response(Rs + "RegistryResponse", errors);
    }

    // ITI-43: the stored documents.
    XElement Retrieve(XElement request)
    {
        var errors = new List<XElement>();
        var documents = new List<XElement>();
        foreach (XElement wanted in request.Elements(XdsB + "DocumentRequest"))
        {
            string repository = (string)wanted.Element(XdsB + "RepositoryUniqueId"), uniqueId = (string)wanted.Element(XdsB + "DocumentUniqueId");
            XElement entry = Entries().FirstOrDefault(e => External(e, EntryUniqueId) == uniqueId);
            if (repository != repositoryId) errors.Add(Error("XDSUnknownRepositoryId", "Repository " + repository + " is unknown here (this is " + repositoryId + ")"));
            else if (entry == null || !File.Exists(DocumentFile(uniqueId))) errors.Add(Error("XDSDocumentUniqueIdError", "No document " + uniqueId));
            else documents.Add(new XElement(XdsB + "DocumentResponse", wanted.Element(XdsB + "HomeCommunityId"),
                new XElement(XdsB + "RepositoryUniqueId", repository), new XElement(XdsB + "DocumentUniqueId", uniqueId),
                new XElement(XdsB + "mimeType", (string)entry.Attribute("mimeType")),
                new XElement(XdsB + "Document", Convert.ToBase64String(File.ReadAllBytes(DocumentFile(uniqueId))))));
        }
        XElement status = Response(Rs + "RegistryResponse", errors);
        if (errors.Count > 0 && documents.Count > 0) status.SetAttributeValue("status", "urn:ihe:iti:2007:ResponseStatusType:PartialSuccess");
        return new XElement(XdsB + "RetrieveDocumentSetResponse", status, documents);
    }

    // FindDocuments filters: each code parameter matches one of its values ("code^^scheme"), times as ebXML compares them (From inclusive, To exclusive).
    static bool Matches(XElement entry, Func<string, List<string>> param)
    {
        foreach (var scheme in CodeSchemes)
        {
            List<string> codes = param(scheme.Key);
            if (codes.Count > 0 && !codes.Any(code => entry.Elements(Rim + "Classification").Any(cl => (string)cl.Attribute("classificationScheme") == scheme.Value
                && (string)cl.Attribute("nodeRepresentation") == code.Split('^')[0]
                && (!code.Contains("^^") || SlotValue(cl, "codingScheme") == code.Substring(code.IndexOf("^^") + 2)))))
                return false;
        }
        foreach (string time in new[] { "creationTime", "serviceStartTime", "serviceStopTime" })
        {
            string prefix = "$XDSDocumentEntry" + char.ToUpper(time[0]) + time.Substring(1), value = (SlotValue(entry, time) ?? "").PadRight(14, '0');
            List<string> from = param(prefix + "From"), to = param(prefix + "To");
            if (from.Count > 0 && (SlotValue(entry, time) == null || string.CompareOrdinal(value, from[0].PadRight(14, '0')) < 0)) return false;
            if (to.Count > 0 && (SlotValue(entry, time) == null || string.CompareOrdinal(value, to[0].PadRight(14, '0')) >= 0)) return false;
        }
        return true;
    }

    // The values of a query slot: 'text', ('a','b') or a number.
    static IEnumerable<string> Values(string value)
    {
        return Regex.Matches(value.Trim().TrimStart('(').TrimEnd(')'), @"'((?:[^']|'')*)'|([^,'\s]+)").Cast<Match>()
            .Select(m => m.Groups[1].Success ? m.Groups[1].Value.Replace("''", "'") : m.Groups[2].Value);
    }

    // registry.xml of the current data folder, read once (under gate).
    void Load()
    {
        if (loadedFrom == Folder) return;
        string file = Path.Combine(Folder, "registry.xml");
        registry = File.Exists(file) ? XElement.Load(file) : new XElement("Registry");
        loadedFrom = Folder;
    }

    // For the stand-ins that read what this one holds (CdaMerger.cs, Puller.cs): a copy of the document entries,
    // and the text of an entry's document.
    public List<XElement> StoredEntries() { lock (gate) { Load(); return Entries().Select(e => new XElement(e)).ToList(); } }
    public string DocumentText(XElement entry) { return File.ReadAllText(DocumentFile(External(entry, EntryUniqueId))); }

    IEnumerable<XElement> Entries() { return registry.Elements(Rim + "ExtrinsicObject"); }
    IEnumerable<XElement> Associations() { return registry.Elements(Rim + "Association"); }
    string DocumentFile(string uniqueId) { return Path.Combine(Folder, "documents", Uri.EscapeDataString(uniqueId)); }
    static string Id(XElement o) { return (string)o.Attribute("id"); }
    static bool NoPatient(string cx) { return string.IsNullOrWhiteSpace(cx) || cx.StartsWith("^"); }

    public static string External(XElement o, string scheme)
    {
        return o.Elements(Rim + "ExternalIdentifier").Where(e => (string)e.Attribute("identificationScheme") == scheme).Select(e => (string)e.Attribute("value")).FirstOrDefault();
    }

    public static string SlotValue(XElement o, string slot)
    {
        return o.Elements(Rim + "Slot").Where(s => (string)s.Attribute("name") == slot).SelectMany(s => s.Descendants(Rim + "Value")).Select(v => v.Value).FirstOrDefault();
    }

    static void SetSlot(XElement o, string slot, string value)
    {
        foreach (XElement old in o.Elements(Rim + "Slot").Where(s => (string)s.Attribute("name") == slot).ToList()) old.Remove();
        o.AddFirst(new XElement(Rim + "Slot", new XAttribute("name", slot), new XElement(Rim + "ValueList", new XElement(Rim + "Value", value))));
    }

    static XElement Error(string code, string context)
    {
        return new XElement(Rs + "RegistryError", new XAttribute("errorCode", code), new XAttribute("codeContext", context),
            new XAttribute("severity", ErrorSeverity), new XAttribute("location", ""));
    }

    static XElement Response(XName name, List<XElement> errors)
    {
        return new XElement(name, new XAttribute("status", ResponseStatus + (errors.Count > 0 ? "Failure" : "Success")),
            errors.Count > 0 ? new XElement(Rs + "RegistryErrorList", new XAttribute("highestSeverity", ErrorSeverity), errors) : null);
    }

    // The SOAP envelope of a request: the body as sent, or the root part of an MTOM package with each xop:Include
    // replaced by its part's content in base64.
    static XElement ReadEnvelope(HttpListenerContext c)
    {
        var bytes = new MemoryStream();
        c.Request.InputStream.CopyTo(bytes);
        string type = c.Request.ContentType ?? "", raw = Latin1.GetString(bytes.ToArray());
        if (!type.StartsWith("multipart/related", StringComparison.OrdinalIgnoreCase))
            return XElement.Parse(Encoding.UTF8.GetString(bytes.ToArray()).TrimStart('\uFEFF'));
        if (Parameter(type, "boundary") == null) // Mono's client sends the package's MIME headers (with the boundary) at the top of the body
            type = Regex.Match(raw.Substring(0, raw.IndexOf("\r\n\r\n", StringComparison.Ordinal)), @"Content-Type:\s*([^\r\n]*)", RegexOptions.IgnoreCase).Groups[1].Value;
        string boundary = Parameter(type, "boundary"), start = Parameter(type, "start"), root = null;
        var parts = new Dictionary<string, string>();
        foreach (string part in raw.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1).TakeWhile(p => !p.StartsWith("--")))
        {
            int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string head = part.Substring(0, split), content = part.Substring(split + 4);
            content = content.EndsWith("\r\n") ? content.Substring(0, content.Length - 2) : content;
            string id = Regex.Match(head, @"Content-ID:\s*<?([^>\r\n]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            if (root == null && (start == null || start.Trim('<', '>') == id)) root = content; else parts[id] = content;
        }
        XElement envelope = XElement.Parse(Encoding.UTF8.GetString(Latin1.GetBytes(root)).TrimStart('\uFEFF'));
        foreach (XElement include in envelope.Descendants(Xop + "Include").ToList())
            include.ReplaceWith(Convert.ToBase64String(Latin1.GetBytes(parts[Uri.UnescapeDataString(((string)include.Attribute("href")).Substring(4))])));
        return envelope;
    }

    static string Parameter(string contentType, string name)
    {
        Match m = Regex.Match(contentType, ";\\s*" + name + "=(\"([^\"]*)\"|[^;\\s]*)", RegexOptions.IgnoreCase);
        return !m.Success ? null : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[1].Value;
    }

    // The reply: plain SOAP 1.2, or (to an MTOM request) an MTOM package whose xds-b Document contents go as binary parts.
    static void Send(HttpListenerContext c, int status, XElement envelope, bool mtom)
    {
        if (!mtom) { Servers.Reply(c, status, "application/soap+xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting)); return; }
        string boundary = "uuid:" + Guid.NewGuid(), start = "root.message@localhost";
        var parts = new List<KeyValuePair<string, byte[]>>();
        foreach (XElement document in envelope.Descendants(XdsB + "Document").ToList())
        {
            string id = (parts.Count + 1) + "." + Guid.NewGuid().ToString("N") + "@localhost";
            parts.Add(new KeyValuePair<string, byte[]>(id, Convert.FromBase64String(document.Value)));
            document.ReplaceNodes(new XElement(Xop + "Include", new XAttribute(XNamespace.Xmlns + "xop", Xop), new XAttribute("href", "cid:" + Uri.EscapeDataString(id))));
        }
        var body = new MemoryStream();
        Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); };
        write("--" + boundary + "\r\nContent-ID: <" + start + ">\r\nContent-Transfer-Encoding: 8bit\r\n" +
            "Content-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\n\r\n" + envelope.ToString(SaveOptions.DisableFormatting));
        foreach (var part in parts)
        {
            write("\r\n--" + boundary + "\r\nContent-ID: <" + part.Key + ">\r\nContent-Transfer-Encoding: binary\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(part.Value, 0, part.Value.Length);
        }
        write("\r\n--" + boundary + "--\r\n");
        c.Response.StatusCode = status;
        c.Response.ContentType = "multipart/related; type=\"application/xop+xml\"; start=\"<" + start + ">\"; start-info=\"application/soap+xml\"; boundary=\"" + boundary + "\"";
        c.Response.ContentLength64 = body.Length;
        body.WriteTo(c.Response.OutputStream);
        c.Response.Close();
    }
}
