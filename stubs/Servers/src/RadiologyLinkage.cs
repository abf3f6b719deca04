// Stand-in for the gateway's radiology linkage REST service (Endpoint_RadiologyLinkageSVC, /api/RadiologyLinkage/ACTION,
// JSON as 012's RadiologyLinkageServiceBL sends it). It keeps what it is given in RadiologyLinkage.json under the data
// folder: AddRadiologyLinkageList adds the linkage records (stamping C_INSERTD, C_TR_YN "N" when not given),
// UpdateRadiologyLinkageList marks the records of the given case (accession) numbers transferred (C_TR_YN "Y",
// C_UPDATED), AddPatientIdMapping keeps one MPI per patient number; GetRadiologyLinkageList and GetPatientIdMapping
// answer the kept records whose fields equal the query's parameters (named as the fields). Adds and updates answer
// the number of records they changed.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Web;
using System.Xml.Linq;

public static class RadiologyLinkage
{
    static readonly string[] LinkageFields = { "C_INSERTD", "C_KOS_UID", "C_READ_CONN", "C_READ_DOCTOR_NM", "C_READ_READING_DT", "C_TR_YN", "C_UPDATED", "C_MPI", "C_ACC_NUM", "C_REFERRAL_UID" };
    static readonly string[] MappingFields = { "C_MPI", "C_PT_NO" };

    public static void Handle(HttpListenerContext c)
    {
        string action = c.Request.Url.Segments.Last().Trim('/');
        NameValueCollection query = HttpUtility.ParseQueryString(c.Request.Url.Query);
        string body = c.Request.HttpMethod == "POST" ? Servers.ReadBody(c) : "";
        Servers.Append("RadiologyLinkage.log", DateTime.Now.ToString("o") + " TRST_ID=" + c.Request.Headers["TRST_ID"] + " " +
            c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + (body.Length > 0 ? " " + body : "") + "\n");
        string now = DateTime.Now.ToString("yyyyMMddHHmmss");
        try
        {
            switch (action)
            {
                case "AddRadiologyLinkageList":
                    XElement[] added = Seed.Parse(body).Elements().ToArray();
                    if (added.Length == 0) throw new ArgumentException("IsNullOrEmptyParameter: RadiologyLinkage list");
                    foreach (XElement r in added)
                    {
                        if (string.IsNullOrEmpty((string)r.Element("C_INSERTD"))) Set(r, "C_INSERTD", now);
                        if (string.IsNullOrEmpty((string)r.Element("C_TR_YN"))) Set(r, "C_TR_YN", "N");
                    }
                    Seed.Reply(c, Seed.Value(Seed.Keep("RadiologyLinkage.json", root => { Seed.Kept(root, "RadiologyLinkage").Add(added); return added.Length.ToString(); })));
                    break;
                case "UpdateRadiologyLinkageList":
                    string[] cases = Seed.Parse(body).Elements().Select(e => (string)e).ToArray();
                    if (cases.Length == 0) throw new ArgumentException("IsNullOrEmptyParameter: CaseNoList");
                    Seed.Reply(c, Seed.Value(Seed.Keep("RadiologyLinkage.json", root =>
                    {
                        XElement[] changed = Seed.Kept(root, "RadiologyLinkage").Elements().Where(r => cases.Contains((string)r.Element("C_ACC_NUM"))).ToArray();
                        foreach (XElement r in changed)
                        {
                            Set(r, "C_TR_YN", "Y");
                            Set(r, "C_UPDATED", now);
                        }
                        return changed.Length.ToString();
                    })));
                    break;
                case "AddPatientIdMapping":
                    XElement mapping = Seed.Parse(body);
                    if (string.IsNullOrEmpty((string)mapping.Element("C_MPI")) || string.IsNullOrEmpty((string)mapping.Element("C_PT_NO")))
                        throw new ArgumentException("IsNullOrEmptyParameter: C_MPI, C_PT_NO");
                    Seed.Reply(c, Seed.Value(Seed.Keep("RadiologyLinkage.json", root =>
                    {
                        XElement kept = Seed.Kept(root, "PatientIdMapping");
                        kept.Elements().Where(m => (string)m.Element("C_PT_NO") == (string)mapping.Element("C_PT_NO")).Remove();
                        kept.Add(new XElement("item", mapping.Attributes(), mapping.Elements()));
                        return "1";
                    })));
                    break;
                case "GetRadiologyLinkageList":
                    Seed.Reply(c, new XElement("root", new XAttribute("type", "array"), Find("RadiologyLinkage", LinkageFields, query)));
                    break;
                case "GetPatientIdMapping":
                    XElement found = Find("PatientIdMapping", MappingFields, query).FirstOrDefault();
                    Seed.Reply(c, found == null ? Seed.Value(null) : new XElement("root", found.Attributes(), found.Elements()));
                    break;
                default:
                    Seed.Reply(c, Seed.Value("No RadiologyLinkage action " + action), 404);
                    break;
            }
        }
        catch (ArgumentException e)
        {
            Seed.Reply(c, new XElement("root", new XAttribute("type", "object"), Seed.Field("Message", e.Message)), 400);
        }
    }

    static void Set(XElement record, string field, string value)
    {
        record.SetElementValue(field, value);
        record.Element(field).SetAttributeValue("type", "string"); // was "null" when sent as null
    }

    // The kept records whose fields equal every query parameter (each must be one of fields).
    static XElement[] Find(string kind, string[] fields, NameValueCollection query)
    {
        string unknown = query.AllKeys.FirstOrDefault(k => !fields.Contains(k));
        if (unknown != null) throw new ArgumentException("UnknownParameter: " + unknown + " (one of " + string.Join(", ", fields) + ")");
        return Seed.Keep("RadiologyLinkage.json", root => Seed.Kept(root, kind).Elements()
            .Where(r => query.AllKeys.All(k => (string)r.Element(k) == query[k])).ToArray());
    }
}
