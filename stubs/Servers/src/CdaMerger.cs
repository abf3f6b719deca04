// Stand-in for the gateway's CdaMerger REST service (Endpoint_CdaMergerSVC + /GetMedicalHistory,
// /GetSelfHealthCareInformation) and its emergency HIE support service (Endpoint_EmergencyHIESupportSVC +
// /AddReasonEmergencyQuery, /GetSummaryMedicalHistory); JSON over HTTPS as 006's RESTCall posts it, answered in 007's
// data contracts. The documents are the ones the XDS stand-in (Xds.cs) holds, read through Xds.Documents. Each CDA
// is read back with 015's CdaExtractorLibrary and the chosen sections are merged (concatenated, in creation order)
// into a CdaMergeResponseModel. Sections are named as its members or by their LOINC section codes (Problems
// 11450-4, Medications 10160-0, LaboratoryTests 30954-2, Allergies 48765-2, Procedures 47519-4, Immunizations
// 11369-6, VitalSigns 8716-3, Infections 56838-6, Assessments 51848-0).
// - GetMedicalHistory: the patient's (MPIId) approved CDA entries created from BeginDate to EndDate (yyyyMMdd, each
//   optional), the sections in TypeCodes. GetSelfHealthCareInformation: the same, of the entries whose class or type
//   code or CDA document type is in DocumentTypes.
// - GetSummaryMedicalHistory: the listed documents (DocumentUniqueId in RepositoryUniqueId), the sections in
//   SectionType (one or more, comma-separated).
// - AddReasonEmergencyQuery: keeps the reason record (EmergencyQueryReason.json; MPIId, ReasonCode and UserId needed)
//   and answers the number kept, "1".
// Errors: 400 (404 for an unknown action) with {"Message": ...}. Each request is logged to CdaMerger.log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml.Linq;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService;
using zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;

public static class CdaMerger
{
    static readonly XNamespace Rim = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0";
    const string EntryPatientId = "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427", EntryUniqueId = "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab";
    static readonly Dictionary<string, string> Sections = new Dictionary<string, string>
    {
        { "Problems", "11450-4" }, { "Medications", "10160-0" }, { "LaboratoryTests", "30954-2" }, { "Allergies", "48765-2" }, { "Procedures", "47519-4" },
        { "Immunizations", "11369-6" }, { "VitalSigns", "8716-3" }, { "Infections", "56838-6" }, { "Assessments", "51848-0" },
    };

    public static void Handle(HttpListenerContext c)
    {
        string action = c.Request.Url.Segments.Last().Trim('/'), body = Servers.ReadBody(c);
        Servers.Append("CdaMerger.log", DateTime.Now.ToString("o") + " TRST_ID=" + c.Request.Headers["TRST_ID"] + " " + c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + " " + body + "\n");
        try
        {
            switch (action)
            {
                case "GetMedicalHistory":
                    var history = Puller.Read<MedicalHistoryRequestModel>(body);
                    Puller.Reply(c, Merge(new MedicalHistoryResponseModel(), Documents(history.MPIId, history.BeginDate, history.EndDate, null), history.TypeCodes, "TypeCodes"));
                    break;
                case "GetSelfHealthCareInformation":
                    var self = Puller.Read<SelfHealthCareInformationRequestModel>(body);
                    if (self.DocumentTypes == null || self.DocumentTypes.Length == 0) throw new ArgumentException("IsNullOrEmptyParameter: DocumentTypes");
                    Puller.Reply(c, Merge(new SelfHealthCareInformationResponseModel(), Documents(self.MPIId, self.BeginDate, self.EndDate, self.DocumentTypes), self.TypeCodes, "TypeCodes"));
                    break;
                case "GetSummaryMedicalHistory":
                    var summary = Puller.Read<GetSummaryMedicalHistoryRequestObject>(body);
                    if (summary.DocumentRequestModelList == null || summary.DocumentRequestModelList.Length == 0) throw new ArgumentException("IsNullOrEmptyParameter: DocumentRequestModelList");
                    List<XElement> entries = Xds.Documents.StoredEntries();
                    CDAObject[] documents = summary.DocumentRequestModelList.Select(d => entries.FirstOrDefault(e => Xds.External(e, EntryUniqueId) == d.DocumentUniqueId
                        && Xds.SlotValue(e, "repositoryUniqueId") == d.RepositoryUniqueId) ?? throw new ArgumentException("XDSDocumentUniqueIdError: no document " + d.DocumentUniqueId + " in repository " + d.RepositoryUniqueId))
                        .Select(Extract).ToArray();
                    Puller.Reply(c, Merge(new GetSummaryMedicalHistoryResponseObject { TRST_ID = summary.TRST_ID }, documents, (summary.SectionType ?? "").Split(','), "SectionType"));
                    break;
                case "AddReasonEmergencyQuery":
                    var reason = Puller.Read<ReasonEmergencyQueryModel>(body);
                    string missing = new[] { "MPIId", "ReasonCode", "UserId" }.FirstOrDefault(f => string.IsNullOrEmpty((string)typeof(ReasonEmergencyQueryModel).GetProperty(f).GetValue(reason)));
                    if (missing != null) throw new ArgumentException("IsNullOrEmptyParameter: " + missing);
                    reason.SearchDate = string.IsNullOrEmpty(reason.SearchDate) ? DateTime.Now.ToString("yyyyMMddHHmmss") : reason.SearchDate;
                    Puller.Keep<ReasonEmergencyQueryModel, int>("EmergencyQueryReason.json", kept => { kept.Add(reason); return 1; });
                    Puller.Reply(c, "1");
                    break;
                default:
                    Puller.Error(c, 404, "No such action: " + action);
                    break;
            }
        }
        catch (ArgumentException e) { Puller.Error(c, 400, e.Message); }
    }

    // The patient's approved CDA entries created in the date range (and of the document types given), read back in creation order.
    static CDAObject[] Documents(string mpiId, string begin, string end, string[] documentTypes)
    {
        if (string.IsNullOrEmpty(mpiId)) throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
        string from = Day(begin, "BeginDate"), to = Day(end, "EndDate");
        return Xds.Documents.StoredEntries().Where(e => Xds.External(e, EntryPatientId) == mpiId && ((string)e.Attribute("status") ?? "").EndsWith(":Approved") && (string)e.Attribute("mimeType") == "text/xml")
            .Select(e => new { Entry = e, Day = (Xds.SlotValue(e, "creationTime") ?? "").PadRight(8, '0').Substring(0, 8) })
            .Where(d => (from == null || string.CompareOrdinal(d.Day, from) >= 0) && (to == null || string.CompareOrdinal(d.Day, to) <= 0))
            .OrderBy(d => Xds.SlotValue(d.Entry, "creationTime")).Select(d => new { d.Entry, Cda = Extract(d.Entry) })
            .Where(d => documentTypes == null || documentTypes.Any(t => t == d.Cda.DocumentInformation?.DocumentType
                || d.Entry.Elements(Rim + "Classification").Any(cl => (string)cl.Attribute("nodeRepresentation") == t)))
            .Select(d => d.Cda).ToArray();
    }

    static string Day(string date, string name)
    {
        DateTime parsed;
        if (string.IsNullOrEmpty(date)) return null;
        if (!DateTime.TryParseExact(date, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out parsed)) throw new ArgumentException("InvalidParameter: '" + name + "' format is 'yyyyMMdd'");
        return date;
    }

    // The chosen sections of the documents, each concatenated into the response member of its name.
    static T Merge<T>(T response, CDAObject[] documents, string[] chosen, string parameter) where T : CdaMergeResponseModel
    {
        if (chosen == null || chosen.All(string.IsNullOrWhiteSpace)) throw new ArgumentException("IsNullOrEmptyParameter: " + parameter);
        foreach (string wanted in chosen.Select(s => s.Trim()).Where(s => s != ""))
        {
            string section = Sections.Where(s => string.Equals(s.Key, wanted, StringComparison.OrdinalIgnoreCase) || s.Value == wanted).Select(s => s.Key).FirstOrDefault();
            if (section == null) throw new ArgumentException("InvalidParameter: " + parameter + " " + wanted + " (one of " + string.Join(", ", Sections.Select(s => s.Key + "/" + s.Value)) + ")");
            PropertyInfo target = typeof(CdaMergeResponseModel).GetProperty(section), source = typeof(CDAObject).GetProperty(section) ?? typeof(CDAObject).GetProperty(section.TrimEnd('s'));
            object[] items = documents.Select(d => source.GetValue(d)).SelectMany(v => v is IEnumerable ? ((IEnumerable)v).Cast<object>() : new[] { v }).Where(v => v != null).ToArray();
            Array merged = Array.CreateInstance(target.PropertyType.GetElementType(), items.Length);
            Array.Copy(items, merged, items.Length);
            target.SetValue(response, merged);
        }
        return response;
    }

    static CDAObject Extract(XElement entry)
    {
        return new CdaExtractorLibrary().ExtractCDA(Xds.Documents.DocumentText(entry));
    }
}
