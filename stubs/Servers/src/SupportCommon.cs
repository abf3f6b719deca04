// Stand-in for the gateway's SupportCommon REST service (Endpoint_SupportCommonSVC, /api/SupportCommon/ACTION, JSON over
// HTTPS as 006's RESTCall sends it, with its TRST_ID header), its gateway endpoint lookup (GatewayEndpoint.xml's
// reqHostUrl, /api/GetGatewayEndpoint and /apisim/GetGatewayEndpoint) and the PACS viewer token sign-in
// (/api/SupportCommon/GetPACSViewerToken, a client_credentials token form). Lookups answer the seed.json records that
// match the query (a required parameter missing: 400 with its message); endpoint paths in the seed are answered as
// URLs on this stand-in's own host. SMS messages, notice reading history and issued tokens are kept in
// SupportCommon.json under the data folder; each request is logged to SupportCommon.log.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;

public static class SupportCommon
{
    // Actions answered with the list of matching records: seed array, then the query's filters (see Seed.Match).
    static readonly Dictionary<string, string[]> Lists = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
    {
        { "GetMedicalInstitution", new[] { "HealthProvider", "repositoryOid=RPG_ID", "classCode=MDINS_CLS_CD", "medicalInstitutionName~MDINS_NM", "medicalInstitutionOid=MDINS_OID" } },
        { "GetMedicalInstitutionByRepository", new[] { "HealthProvider", "!repositoryOid=RPG_ID" } },
        { "GetFavoriteMedicalInstitution", new[] { "HealthProvider", "!medicalInstitutionOid@_favoriteOf" } },
        { "GetMedDept", new[] { "MedDepartment", "!medicalInstitutionOid=_oid", "deptName~deptName" } },
        { "GetMedicalStaff", new[] { "Doctors", "!medicalInstitutionOid=_oid", "deptCode=deptCode" } },
        { "GetCommonCode", new[] { "CommonCode", "!grpCode=grpCode" } },
        { "GetRepository", new[] { "Repositories", "medicalInstitutionOid@_oids" } },
        { "GetStrongPointList", new[] { "StrongPointModel", "locationSido~_sido" } },
    };

    public static void Handle(HttpListenerContext c)
    {
        string action = c.Request.Url.Segments.Last().Trim('/');
        NameValueCollection query = HttpUtility.ParseQueryString(c.Request.Url.Query);
        string body = c.Request.HttpMethod == "POST" ? Servers.ReadBody(c) : "";
        Servers.Append("SupportCommon.log", DateTime.Now.ToString("o") + " TRST_ID=" + c.Request.Headers["TRST_ID"] + " " +
            c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + (body.Length > 0 ? " " + body : "") + "\n");
        try
        {
            string[] list;
            if (Lists.TryGetValue(action, out list))
            {
                Seed.Reply(c, Seed.Array(Seed.Match(Seed.Records(list[0]), query, list.Skip(1))));
                return;
            }
            switch (action)
            {
                case "GetMedicalInstitution2":
                    Seed.Reply(c, Page(Seed.Match(Seed.Records("MedicalInstitutionModel"), query, new[] { "strongPointMedicalInstitutionOid=StrongPointMedicalInstitutionOid",
                        "classCode=MedicalInstitutionClassCode", "medicalInstitutionName~MedicalInstitutionName", "medicalInstitutionOid=MedicalInstitutionOid",
                        "locationSido~Address", "isHieSubscribeYn=IsHieSubscribeYn", "isEmergencyYn=IsEmergencyYn" }), query, null));
                    break;
                case "GetEgytListInfoInqire":
                    Seed.Reply(c, Page(Seed.Match(Seed.Records("EgytInfoModel"), query, new[] { "sido~DutyAddr", "sigungu~DutyAddr", "orgName~DutyName" }), query, "Rnum"));
                    break;
                case "GetServiceEndpoint":
                    Seed.Reply(c, Seed.Array(Seed.Match(Seed.Records("OuterServiceInfo"), query, new[] { "!serviceCode=EXPO_INF_CD" })
                        .Select(r => new XElement(r.Name, r.Attributes(), r.Element("EXPO_INF_CD"), Seed.Field("EXPO_INF_URL", OnThisHost(c, (string)r.Element("EXPO_INF_URL")))))));
                    break;
                case "GetGatewayEndpoint": // the plain URL text (the callers read the body as it is); empty for an institution not joined
                    XElement gateway = Seed.Match(Seed.Records("GatewayEndpoint"), query, new[] { "!medicalInstitutionOid=_oid" }).FirstOrDefault();
                    Servers.Reply(c, 200, "text/plain; charset=utf-8", gateway == null ? "" : OnThisHost(c, (string)gateway.Element("_endpoint")));
                    break;
                case "GetRepositoryEndpoint":
                    XElement repository = Seed.Match(Seed.Records("Repositories"), query, new[] { "!repositoryOid=RPG_ID" }).FirstOrDefault();
                    Seed.Reply(c, Seed.Value(repository == null ? null : OnThisHost(c, (string)repository.Element("_endpoint"))));
                    break;
                case "GetMedicalInstitutionForHiraIntf": // "N" unless the recipient takes this document class through the HIRA interface
                    XElement hira = Seed.Match(Seed.Records("HiraHealthProvider"), query, new[] { "!documentClassCode@_classCodes", "!requestInstitutionOid", "!recipientInstitutionOid=_oid" }).FirstOrDefault();
                    Seed.Reply(c, hira != null ? Seed.Object(hira) : new XElement("root", new XAttribute("type", "object"), Seed.Field("HIRA_INTF_YN", "N")));
                    break;
                case "GetNoticeListForHospital":
                    IEnumerable<XElement> notices = Seed.Match(Seed.Records("NoticeForHospitalModel"), query, new[] { "!mdinsOid@_oids", "!userId" });
                    if (query["searchKeyword"] != null && query["searchType"] != "content") notices = notices.Where(n => ((string)n.Element("NoticeTitle")).Contains(query["searchKeyword"]));
                    if (query["searchKeyword"] != null && query["searchType"] == "content") notices = notices.Where(n => Encoding.UTF8.GetString(Convert.FromBase64String((string)n.Element("NoticeTextBase64"))).Contains(query["searchKeyword"]));
                    Seed.Reply(c, Seed.Array(notices.Select(n => WithHistory(n, query, false))));
                    break;
                case "GetNoticeDetailForHospital":
                    XElement notice = Seed.Match(Seed.Records("NoticeForHospitalModel"), query, new[] { "!noticeId=NoticeId", "!mdinsOid@_oids", "!userId" }).FirstOrDefault();
                    Seed.Reply(c, Seed.Object(notice == null ? null : WithHistory(notice, query, true)));
                    break;
                case "AddNoticeForHospitalHistory": // keeps who read which notice; answers the history id
                    if (!Seed.Match(Seed.Records("NoticeForHospitalModel"), query, new[] { "!noticeId=NoticeId", "!mdinsOid@_oids", "!userId" }).Any())
                        throw new ArgumentException("NoticeNotFound: " + query["noticeId"] + " for " + query["mdinsOid"]);
                    Seed.Reply(c, Seed.Value(Seed.Keep("SupportCommon.json", root =>
                    {
                        XElement kept = Seed.Kept(root, "NoticeHistory");
                        XElement seen = History(root, query);
                        if (seen == null)
                            kept.Add(seen = new XElement("item", new XAttribute("type", "object"), Seed.Field("SavedHistoryId", "H" + (kept.Elements().Count() + 1).ToString("D6")),
                                Seed.Field("noticeId", query["noticeId"]), Seed.Field("mdinsOid", query["mdinsOid"]), Seed.Field("userId", query["userId"]), Seed.Field("date", DateTime.Now.ToString("yyyyMMddHHmmss"))));
                        return (string)seen.Element("SavedHistoryId");
                    })));
                    break;
                case "AddSMSMessage": // keeps the message; answers its send id
                    XElement sms = Seed.Parse(body);
                    if (string.IsNullOrEmpty((string)sms.Element("CALL_TO")) || string.IsNullOrEmpty((string)sms.Element("MSG_ID")))
                        throw new ArgumentException("IsNullOrEmptyParameter: CALL_TO, MSG_ID");
                    Seed.Reply(c, Seed.Value(Seed.Keep("SupportCommon.json", root =>
                    {
                        XElement kept = Seed.Kept(root, "SMSMessage");
                        string id = "SMS" + (kept.Elements().Count() + 1).ToString("D6");
                        kept.Add(new XElement("item", sms.Attributes(), Seed.Field("sendId", id), sms.Elements()));
                        return id;
                    })));
                    break;
                case "GetKostomTerminology": // by KCD code or English name
                    XElement[] terms = Seed.Parse(body).Elements("ParamArray").Elements().ToArray();
                    Seed.Reply(c, Seed.Array(Seed.Records("KostomTerminologyModel").Where(r => terms.Any(t =>
                        (!string.IsNullOrEmpty((string)t.Element("KcdCode")) && (string)t.Element("KcdCode") == (string)r.Element("_kcdCode")) ||
                        (!string.IsNullOrEmpty((string)t.Element("EngName")) && ((string)r.Element("_engName")).IndexOf((string)t.Element("EngName"), StringComparison.OrdinalIgnoreCase) >= 0)))));
                    break;
                case "GetEdiAtcMappingCode": // by EDI code
                    string[] ediCodes = Seed.Parse(body).Elements("ParamArray").Elements().Select(p => (string)p.Element("EdiCode")).ToArray();
                    Seed.Reply(c, Seed.Array(Seed.Records("EdiAtcMappingCodeModel").Where(r => ediCodes.Contains((string)r.Element("ediCode")))));
                    break;
                case "GetPACSViewerToken":
                    Token(c, body);
                    break;
                default:
                    Seed.Reply(c, Message("No SupportCommon action " + action), 404);
                    break;
            }
        }
        catch (ArgumentException e)
        {
            Seed.Reply(c, Message(e.Message), 400);
        }
    }

    static XElement Message(string text) { return new XElement("root", new XAttribute("type", "object"), Seed.Field("Message", text)); }

    // A seed path ("/...") as a URL on the host this request came to.
    static string OnThisHost(HttpListenerContext c, string path)
    {
        return path.StartsWith("/") ? c.Request.Url.GetLeftPart(UriPartial.Authority) + path : path;
    }

    // One page (pageNo from 1, numOfRows) of the records, with the paging fields; numbered in rowNumber when given.
    static XElement Page(IEnumerable<XElement> records, NameValueCollection query, string rowNumber)
    {
        int pageNo, rows;
        if (!int.TryParse(string.IsNullOrEmpty(query["pageNo"]) ? "1" : query["pageNo"], out pageNo) || pageNo < 1 ||
            !int.TryParse(string.IsNullOrEmpty(query["numOfRows"]) ? "10" : query["numOfRows"], out rows) || rows < 1)
            throw new ArgumentException("InvalidParameter: pageNo, numOfRows");
        List<XElement> all = records.ToList();
        IEnumerable<XElement> page = all.Skip((pageNo - 1) * rows).Take(rows).Select((r, i) =>
        {
            XElement item = Seed.Item(r);
            if (rowNumber != null) item.SetElementValue(rowNumber, (pageNo - 1) * rows + i + 1);
            return item;
        });
        return new XElement("root", new XAttribute("type", "object"), Seed.Field("NumOfRows", rows.ToString()), Seed.Field("PageNo", pageNo.ToString()),
            Seed.Field("TotalCount", all.Count.ToString()), new XElement("Items", new XAttribute("type", "array"), page));
    }

    // The notice with IsReceivedYn (and SavedHistoryId for the detail) of the asking user; the list has no text.
    static XElement WithHistory(XElement notice, NameValueCollection query, bool detail)
    {
        XElement seen = Seed.Keep("SupportCommon.json", root => History(root, new NameValueCollection(query) { ["noticeId"] = (string)notice.Element("NoticeId") }));
        XElement item = Seed.Item(notice);
        item.AddFirst(Seed.Field("IsReceivedYn", seen == null ? "N" : "Y"));
        if (detail) item.Add(Seed.Field("SavedHistoryId", seen == null ? "" : (string)seen.Element("SavedHistoryId")));
        else item.Element("NoticeTextBase64").Remove();
        return item;
    }

    static XElement History(XElement root, NameValueCollection query)
    {
        return Seed.Kept(root, "NoticeHistory").Elements().FirstOrDefault(h => (string)h.Element("noticeId") == query["noticeId"] &&
            (string)h.Element("mdinsOid") == query["mdinsOid"] && (string)h.Element("userId") == query["userId"]);
    }

    // The token endpoint: Basic client credentials, form grant_type=client_credentials with institution_uid, kos_uid and
    // user_id; answers a bearer token (kept with what it was issued for) or an OAuth error.
    static void Token(HttpListenerContext c, string body)
    {
        string authorization = c.Request.Headers["Authorization"] ?? "", client = "";
        try { client = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring("Basic ".Length))); } catch (Exception) { }
        NameValueCollection form = HttpUtility.ParseQueryString(body);
        // Only the form of the Basic credentials is checked: any id and secret that are both
        // non-empty and split by a colon pass as a client, where an OAuth 2.0 token endpoint
        // checks them against the clients it has registered.
        string error = !authorization.StartsWith("Basic ") || client.IndexOf(':') < 1 || client.EndsWith(":") ? "invalid_client"
            : form["grant_type"] != "client_credentials" ? "unsupported_grant_type"
            : new[] { "institution_uid", "kos_uid", "user_id" }.Any(f => string.IsNullOrEmpty(form[f])) ? "invalid_request" : null;
        if (error != null)
        {
            // RFC 6749 has a 401 to a client that sent an Authorization header carry a
            // WWW-Authenticate header; this reply sets none, and its body holds only the error
            // code.
            Seed.Reply(c, new XElement("root", new XAttribute("type", "object"), Seed.Field("error", error)), error == "invalid_client" ? 401 : 400);
            return;
        }
        string token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        Seed.Keep("SupportCommon.json", root =>
        {
            Seed.Kept(root, "PACSViewerToken").Add(new XElement("item", new XAttribute("type", "object"), Seed.Field("access_token", token),
                Seed.Field("client_id", client.Split(':')[0]), Seed.Field("institution_uid", form["institution_uid"]), Seed.Field("kos_uid", form["kos_uid"]),
                Seed.Field("user_id", form["user_id"]), Seed.Field("issued", DateTime.Now.ToString("o"))));
            return token;
        });
        // expires_in is always 3600 here, and the reply sets no Cache-Control: no-store header,
        // which RFC 6749 asks of a token response.
        Seed.Reply(c, new XElement("root", new XAttribute("type", "object"), Seed.Field("access_token", token), Seed.Field("token_type", "bearer"), Seed.Field("expires_in", "3600")));
    }
}
