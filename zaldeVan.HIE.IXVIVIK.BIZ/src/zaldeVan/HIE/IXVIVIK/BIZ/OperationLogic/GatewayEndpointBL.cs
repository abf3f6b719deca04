/*
 * Resolves the URL a caller should use for an institution's gateway, or for one named service
 * behind that gateway. It keeps a per-day cache in GatewayEndpoint\GatewayEndpoint.xml under the
 * application base directory. GetMyGatewayServiceEndpoint loads that file on each call and checks
 * the cached institution record. When the record is missing or was not updated today, it asks a
 * remote server through GetGatewayEndpoint, and GetServiceEndpoint and AddServiceEndpointNode do
 * the same for service paths within a gateway. Changes are saved by serializing the whole document
 * under one static lock, and a failed refresh with a known cached URL surfaces as a
 * CustomException whose message is that URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;
using zaldeVan.HIE.IXVIVIK.BIZ;
using System.IO;
using System.Web;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    internal static class GatewayEndpointBL
    {
        public static string AppendToURL(this string baseURL, params string[] segments)
        {
            return String.Join("/", new string[] { baseURL.TrimEnd('/') }
                                    .Concat(from s in segments
                                            select s.Trim('/')));
        }

        /// <summary>
        /// Accepts an OID made of dot-separated arcs of ASCII digits only, such as "1.2.410", and
        /// throws ArgumentException otherwise; an empty string, "1..2", ".1" or "1.a" each produce
        /// an empty or non-digit arc and fail.
        /// </summary>
        public static void ValidateInstitutionOid(string institutionOid)
        {
            // The trimmed copy is used only for this check; callers keep and pass on their own
            // untrimmed string.
            institutionOid = institutionOid.Trim();

            string[] arcs = institutionOid.Split('.');
            if (arcs.Any(a => a.Length == 0 || !a.All(c => c >= '0' && c <= '9')))
            {
                throw new ArgumentException(string.Format("InvalidInstitutionOid: {0}", institutionOid));
            }
        }

        /// <summary>
        /// Taken around every SerializeToFile call in this class so concurrent requests in this
        /// process do not interleave their writes; the read at the start of
        /// GetMyGatewayServiceEndpoint is not taken under it.
        /// </summary>
        private static readonly object lockObject = new object();

        public static string GetMyGatewayServiceEndpoint(string inInstitutionOid, string inServiceName = null)
        {
            string rtnValue = null;
            GatewayEndpoint objGE = null; // GatewayEndpoint
            string GWEndpointFilePath = null; // GatewayEndpoint.xml

            System.Reflection.MethodBase currentMethod = System.Reflection.MethodBase.GetCurrentMethod();
            try
            {
                // The cache file is reread on every call, so only the file carries state between
                // requests.
                GWEndpointFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GatewayEndpoint\\GatewayEndpoint.xml");
                objGE = XmlSerializer<GatewayEndpoint>.DeserializeFromFile(GWEndpointFilePath);

                // Matches by exact string comparison and takes the first record; a null or empty
                // Institutions list counts as no record.
                Institution institution = (objGE.Institutions != null && objGE.Institutions.Any() ? objGE.Institutions.FirstOrDefault(f => f.institutionOID == inInstitutionOid) : null);
                if (institution != null) //포트번호로 요청받은 것과 등록되어있는 gatewayendpoint가 일치하지 않게 되었을 때
                {
                    // A malformed cached URL is removed from the in-memory list only, which sends
                    // control to the not-registered branch below as if no record existed.
                    if (!Uri.IsWellFormedUriString(institution.gatewayEndpoint, UriKind.Absolute))
                    {
                        objGE.Institutions.Remove(institution);
                        institution = null;
                    }
                    else
                    {
                        // Only the last digit of each port is compared. The cached record is
                        // dropped when the digits differ and either the request's digit or the
                        // cached endpoint's digit is 1: request 8081 with cached 9082 drops it,
                        // 8082 with cached 9081 drops it, 8082 with cached 9083 keeps it. A URL
                        // with no explicit port uses its scheme default, so https counts as 3.
                        int currentPortNumber = HttpContext.Current.Request.Url.Port % 10;
                        if (currentPortNumber.Equals((new Uri(institution.gatewayEndpoint)).Port % 10) == false)
                        {
                            if (HttpContext.Current.Request.Url.Port % 10 != 1)
                            {
                                if ((new Uri(institution.gatewayEndpoint)).Port % 10 == 1)
                                {
                                    objGE.Institutions.Remove(institution);
                                    institution = null;
                                }
                            }
                            else
                            {
                                objGE.Institutions.Remove(institution);
                                institution = null;
                            }
                        }
                    }
                }

                // A null or unparsable lastUpdate becomes yesterday, which forces the refresh
                // branch; MinValue is only the value before parsing.
                DateTime dtLastUpdate = DateTime.MinValue;
                if (institution != null) //등록되어있다면
                {
                    //날짜 체크
                    try { dtLastUpdate = DateTime.Parse(institution.lastUpdate); }
                    catch (ArgumentNullException) { dtLastUpdate = DateTime.Today.AddDays(-1); }
                    catch (Exception) { dtLastUpdate = DateTime.Today.AddDays(-1); }

                    // Freshness is by calendar date, not elapsed time: a record updated at 23:59
                    // yesterday is refreshed at 00:01 today.
                    if (DateTime.Today.Equals(dtLastUpdate.Date))
                    {
                        //inServiceName 가 없으면 gateway endpoint
                        //있으면 service endpoint 리턴
                        if (string.IsNullOrEmpty(inServiceName))
                        {
                            rtnValue = institution.gatewayEndpoint;
                        }
                        else
                        {
                            rtnValue = GetServiceEndpoint(inServiceName, GWEndpointFilePath, objGE, institution);
                        }
                    }
                    else
                    {
                        //현재 inInstitutionOid의 Gateway Endpoint가 설정파일의 Gateway Endpoint와 동일한지 확인
                        try
                        {
                            string gwEndpoint = string.Empty;
                            gwEndpoint = GetGatewayEndpoint(institution.institutionOID, objGE);

                            // When the server's answer is not an absolute URL, the cached record
                            // is used as is, without refreshing lastUpdate or writing the file,
                            // and the result is taken from GetServiceEndpoint.
                            if (!Uri.IsWellFormedUriString(gwEndpoint, UriKind.Absolute))
                            {
                                rtnValue = GetServiceEndpoint(inServiceName, GWEndpointFilePath, objGE, institution);
                            }
                            else
                            {
                                if (gwEndpoint.Equals(institution.gatewayEndpoint))
                                {
                                    //마지막 업데이트 날짜를 갱신
                                    institution.lastUpdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                }
                                else
                                {
                                    //마지막 업데이트 날짜 갱신 및 변경된 gateway endpoint로 교체
                                    institution.lastUpdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    institution.gatewayEndpoint = gwEndpoint; //gw endpoint 값을 변경
                                }
                                
                                // Saved before any service lookup, so the refreshed gateway record
                                // persists even if that lookup fails.
                                lock (lockObject)
                                {
                                    XmlSerializer<GatewayEndpoint>.SerializeToFile(objGE, GWEndpointFilePath);
                                }

                                //inServiceName 가 없으면 gateway endpoint
                                //있으면 service endpoint 리턴
                                if (string.IsNullOrEmpty(inServiceName))
                                {
                                    rtnValue = institution.gatewayEndpoint;
                                }
                                else
                                {
                                    rtnValue = GetServiceEndpoint(inServiceName, GWEndpointFilePath, objGE, institution);
                                }
                            }
                        }
                        catch (ArgumentNullException ex)
                        {
                            // A failed refresh falls back to the cached gateway or service URL and
                            // throws it as a CustomException message, which the outer catch turns
                            // into the return value; if the fallback lookup itself throws, that
                            // exception escapes instead.
                            if (string.IsNullOrEmpty(inServiceName))
                            {
                                rtnValue = institution.gatewayEndpoint;
                            }
                            else
                            {
                                rtnValue = GetServiceEndpoint(inServiceName, GWEndpointFilePath, objGE, institution);
                            }

                            throw new CustomException(rtnValue, ex);
                        }
                        catch (Exception ex)
                        {
                            // A CustomException thrown by GetServiceEndpoint inside the try lands
                            // here too, so the service lookup runs again on the cached data before
                            // a new CustomException is thrown.
                            if (string.IsNullOrEmpty(inServiceName))
                            {
                                rtnValue = institution.gatewayEndpoint;
                            }
                            else
                            {
                                rtnValue = GetServiceEndpoint(inServiceName, GWEndpointFilePath, objGE, institution);
                            }

                            throw new CustomException(rtnValue, ex);
                        }

                    }
                }
                else //설정파일에 Gateway Endpoint가 저장되어있지 않으면 
                {
                    string gwEndpoint = string.Empty;
                    // No usable record, so the server must supply one: an empty answer means the
                    // institution is refused, and a malformed answer raises a plain Exception that
                    // the final catch rethrows rather than logs.
                    gwEndpoint = GetGatewayEndpoint(inInstitutionOid, objGE);

                    if (string.IsNullOrEmpty(gwEndpoint))
                    {
                        throw new ArgumentException(string.Format("DeniedInstitution: {0}", inInstitutionOid));
                    }

                    if (!Uri.IsWellFormedUriString(gwEndpoint, UriKind.Absolute))
                    {
                        throw new Exception("GetGatewayEndpoint service return value is not well formed uri string");
                    }

                    // Both dates use the "yyyy-MM-dd HH:mm:ss" format that the freshness check
                    // later reads back with DateTime.Parse.
                    Institution NewInstitution = new Institution { gatewayEndpoint = gwEndpoint, institutionOID = inInstitutionOid, regDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), lastUpdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };

                    if (objGE.Institutions == null)
                    {
                        objGE.Institutions = new List<Institution>();
                    }
                    objGE.Institutions.Add(NewInstitution);

                    // Saved before the service lookup, so the new gateway record persists even if
                    // that lookup fails.
                    lock (lockObject)
                    {
                        XmlSerializer<GatewayEndpoint>.SerializeToFile(objGE, GWEndpointFilePath);
                    }


                    //inServiceName 가 없으면 gateway endpoint
                    //있으면 service endpoint 리턴
                    if (string.IsNullOrEmpty(inServiceName))
                    {
                        rtnValue = NewInstitution.gatewayEndpoint;
                    }
                    else
                    {
                        rtnValue = GetServiceEndpoint(inServiceName, GWEndpointFilePath, objGE, NewInstitution);
                    }
                }
            }
            catch (CustomException e)
            {
                // The message here is a fallback URL, so it is logged with the inner error and the
                // loaded document, then returned to the caller as a normal result.
                rtnValue = e.Message;
                string parameter = string.Format("inInstitutionOid: {0}, inServiceName: {1}, rtnValue: {2}", inInstitutionOid, inServiceName, rtnValue);

                LogAssist.TransLogWrite<string, GatewayEndpoint>(
                    "Failure-GetGWEP",
                    string.Concat(e.InnerException != null ? e.InnerException.Message : string.Empty, e.StackTrace),
                    parameter,
                    objGE,
                    System.Configuration.ConfigurationManager.AppSettings["TransLogPath"],
                    HttpContext.Current.Request.UserHostAddress,
                    System.Configuration.ConfigurationManager.AppSettings["AssemblyName"] + "-" + currentMethod.Name
                    );
            }
            catch (Exception e)
            {
                CommonMethod.PreserveStackTrace(e);
                throw;
            }

            return rtnValue;
        }

        /// <summary>
        /// Builds the request URL by plain concatenation of reqHostUrl and the OID, then fetches it
        /// with the sender certificate and a transaction id of the form yyyyMMddHHmmssfff_guid;
        /// callers treat the returned string as the gateway URL.
        /// </summary>
        private static string GetGatewayEndpoint(string inInstitutionOid, GatewayEndpoint objGE)
        {
            string gwEndpoint = string.Empty;

            try
            {
                if (HttpContext.Current.Request.Url.Port % 10 == 1)
                {
                    gwEndpoint = new Uri(objGE.reqHostUrl + inInstitutionOid).AbsoluteUri;
                }
                else
                {
                    gwEndpoint = new Uri(objGE.reqHostUrl.Replace("/api/", "/apisim/") + inInstitutionOid).AbsoluteUri;
                }

            }
            catch (ArgumentNullException)
            {
                gwEndpoint = new Uri(objGE.reqHostUrl.Replace("/api/", "/apisim/") + inInstitutionOid).AbsoluteUri;
            }
            catch (Exception)
            {
                gwEndpoint = new Uri(objGE.reqHostUrl.Replace("/api/", "/apisim/") + inInstitutionOid).AbsoluteUri;
            }

            return RESTCall.RESTGetCall(
                        gwEndpoint,
                        Config.SenderCertPath,
                        Config.SenderCertPassword,
                        string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), Guid.NewGuid().ToString()),
                        true,
                        false,
                        false
                        );
        }

        /// <summary>
        /// Returns the full URL for inServiceName under the institution's gateway. It uses the
        /// cached path when that was updated today, refreshes it from the server otherwise, and
        /// creates the group or service entry when none exists.
        /// </summary>
        private static string GetServiceEndpoint(string inServiceName, string GWEndpointFilePath, GatewayEndpoint objGE, Institution institution)
        {
            string svcEndpoint;

            // Groups are keyed by the exact gateway URL string, so after the gateway URL changes a
            // new group is started rather than the old one reused.
            GatewayServiceEndpoint gse = (objGE.GatewayServiceEndpoints != null && objGE.GatewayServiceEndpoints.Any() ? objGE.GatewayServiceEndpoints.FirstOrDefault(f => f.gatewayEndpoint == institution.gatewayEndpoint) : null);

            if (gse != null)
            {
                ServiceEndpoint se = (gse.ServiceEndpoints != null && gse.ServiceEndpoints.Any() ? gse.ServiceEndpoints.FirstOrDefault(f => f.serviceName == inServiceName) : null);
                if (se != null)
                {
                    //날짜 체크
                    DateTime dtLastUpdate = default(DateTime);
                    try
                    {
                        dtLastUpdate = DateTime.Parse(se.lastUpdate);
                    }
                    catch (ArgumentNullException)
                    {
                        dtLastUpdate = DateTime.Today.AddDays(-1);
                    }
                    catch (Exception)
                    {
                        dtLastUpdate = DateTime.Today.AddDays(-1);
                    }

                    //설정파일에 등록된 service endpoint의 마지막 업데이트 날짜가 오늘이면 기존의 endpoint 리턴
                    //아니라면 중개서버에 요청하여 변경된 Endpoint가 있는 지 확인하여 변경 해 줌.
                    if (DateTime.Today.Equals(dtLastUpdate.Date))
                    {
                        svcEndpoint = new Uri(new Uri(gse.gatewayEndpoint), se.endpoint).AbsoluteUri;
                    }
                    else
                    {


                        try
                        {
                            //마지막 업데이트 날짜 갱신
                            se.lastUpdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // lastUpdate is set in memory before the request, so either outcome
                            // below saves it. The first returned item whose EXPO_INF_CD equals the
                            // service name is used; no match leaves outerInfo null, and the next
                            // line throws into the fallback catch.
                            string retValue = new Uri(new Uri(gse.gatewayEndpoint), objGE.reqServiceUrl + inServiceName).AbsoluteUri;
                            OuterServiceInfo outerInfo = RESTCall.RESTGetCall<OuterServiceInfo[]>(
                            retValue.ToString(),
                            Config.SenderCertPath,
                            Config.SenderCertPassword,
                            string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), Guid.NewGuid().ToString()),
                            true,
                            false,
                            false).Where(f => f.EXPO_INF_CD == inServiceName).FirstOrDefault();

                            //설정파일에 저장된 url과 비교하여 다른 경우에만 변경
                            string endpointValue = new Uri(outerInfo.EXPO_INF_URL).AbsolutePath;
                            // Only the path of the returned URL is cached, but the caller gets the
                            // full EXPO_INF_URL, host included; both branches save the file and
                            // differ only in updating se.endpoint.
                            if (endpointValue.Equals(se.endpoint))
                            {
                                lock (lockObject)
                                {
                                    XmlSerializer<GatewayEndpoint>.SerializeToFile(objGE, GWEndpointFilePath);
                                }

                                svcEndpoint = outerInfo.EXPO_INF_URL;
                            }
                            else
                            {
                                se.endpoint = endpointValue;

                                lock (lockObject)
                                {
                                    XmlSerializer<GatewayEndpoint>.SerializeToFile(objGE, GWEndpointFilePath);
                                }


                                svcEndpoint = outerInfo.EXPO_INF_URL;
                            }
                        }
                        catch (ArgumentNullException)
                        {
                            // An ArgumentNullException returns the cached URL without throwing,
                            // while any other failure returns it through a CustomException.
                            svcEndpoint = new Uri(new Uri(gse.gatewayEndpoint), se.endpoint).AbsoluteUri;
                        }
                        catch (Exception ex)
                        {
                            svcEndpoint = new Uri(new Uri(gse.gatewayEndpoint), se.endpoint).AbsoluteUri;

                            throw new CustomException(svcEndpoint, ex);
                        }
                    }
                }
                else
                {
                    svcEndpoint = AddServiceEndpointNode(inServiceName, GWEndpointFilePath, objGE, gse);
                }
            }
            else
            {
                // The new group is added in memory only; AddServiceEndpointNode writes it to the
                // file together with its first service.
                GatewayServiceEndpoint newGatewayService = new GatewayServiceEndpoint { gatewayEndpoint = institution.gatewayEndpoint, ServiceEndpoints = new List<ServiceEndpoint>() };

                if (objGE.GatewayServiceEndpoints == null)
                {
                    objGE.GatewayServiceEndpoints = new List<GatewayServiceEndpoint>();
                }
                objGE.GatewayServiceEndpoints.Add(newGatewayService);

                svcEndpoint = AddServiceEndpointNode(inServiceName, GWEndpointFilePath, objGE, newGatewayService);
            }
            return svcEndpoint;
        }

        /// <summary>
        /// Fetches the service URL from the gateway, stores its absolute path as a new entry dated
        /// now, saves the document and returns the full URL. If a failure comes after the server
        /// answered, the URL is still handed back inside a CustomException. If no matching item
        /// came back, retObj stays null, the path line throws, and that exception is rethrown as
        /// is.
        /// </summary>
        private static string AddServiceEndpointNode(string inServiceName, string GWEndpointFilePath, GatewayEndpoint objGE, GatewayServiceEndpoint objGSE)
        {
            string rtnValue;
            OuterServiceInfo retObj = null;

            try
            {
                retObj = RESTCall.RESTGetCall<OuterServiceInfo[]>(
                         new Uri(new Uri(objGSE.gatewayEndpoint), objGE.reqServiceUrl + inServiceName).AbsoluteUri,
                         Config.SenderCertPath,
                         Config.SenderCertPassword,
                         string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), Guid.NewGuid().ToString()),
                         true,
                         false,
                         false
                         ).Where(f => f.EXPO_INF_CD == inServiceName).FirstOrDefault();

                string svcEndpoint = new Uri(retObj.EXPO_INF_URL).AbsolutePath;

                ServiceEndpoint newServiceEndpoint = new ServiceEndpoint { serviceName = inServiceName, regDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), lastUpdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), endpoint = svcEndpoint };

                if (objGSE.ServiceEndpoints == null)
                {
                    objGSE.ServiceEndpoints = new List<ServiceEndpoint>();
                }
                objGSE.ServiceEndpoints.Add(newServiceEndpoint);

                lock (lockObject)
                {
                    XmlSerializer<GatewayEndpoint>.SerializeToFile(objGE, GWEndpointFilePath);
                }

                rtnValue = retObj.EXPO_INF_URL;
            }
            catch (ArgumentNullException ex)
            {
                if (retObj != null)
                {
                    throw new CustomException(retObj.EXPO_INF_URL, ex);
                }

                CommonMethod.PreserveStackTrace(ex);
                throw;
            }
            catch (Exception ex)
            {
                if (retObj != null)
                {
                    throw new CustomException(retObj.EXPO_INF_URL, ex);
                }

                CommonMethod.PreserveStackTrace(ex);
                throw;
            }

            return rtnValue;
        }

        /// <summary>
        /// Carries a usable fallback URL as its Message, with the real error as InnerException;
        /// GetMyGatewayServiceEndpoint catches it and returns that Message.
        /// </summary>
        public class CustomException : Exception
        {
            public CustomException() { }
            public CustomException(string message) : base(message) { }
            public CustomException(string message, Exception inner) : base(message, inner) { }
        }
    }
}
