/*
 * Sends GET or POST requests with JSON headers and returns the reply either as raw text or
 * deserialized into a caller-chosen type. Every public method follows the same sequence: reject an
 * empty URL, build an HttpWebRequest with a 60-second timeout and no proxy, install a per-request
 * server-certificate callback driven by three boolean flags, optionally attach a client
 * certificate from a file, send, then accept only 2xx statuses. The only state shared across calls
 * is ServicePointManager.CheckCertificateRevocationList, a process-wide static that each call sets
 * to false. POST variants write the body before reading the response.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// Holds only static methods and no fields, so separate calls share nothing but the
    /// process-wide ServicePointManager setting.
    /// </summary>
    public class RESTCall
    {
        /// <summary>
        /// Performs a GET and returns the whole response body as a string. The three flags decide
        /// which single server-certificate error, if any, is tolerated. A client certificate is
        /// attached only when both path and password are non-empty.
        /// </summary>
        public static string RESTGetCall(string url, string senderCertPath, string senderCertPassword, string TRST_ID = null, bool remoteCertificateChainErrors = false, bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            // A null or empty URL is rejected before any request object is created, so no network
            // work happens for it.
            if (String.IsNullOrEmpty(url))
            {
                throw new ArgumentException("RESTGetCall input URL is null or empty");
            }

            // WebRequest.Create throws UriFormatException for a URL it cannot parse, before any
            // header is set.
            var httpWebRequest = WebRequest.Create(url) as HttpWebRequest;

            httpWebRequest.Method = "GET";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            // The TRST_ID header is added on every call, including when the optional argument
            // keeps its null default.
            httpWebRequest.Headers.Add("TRST_ID", TRST_ID);

            // Timeout is in milliseconds, so 60000 gives GetRequestStream and GetResponse 60
            // seconds each to complete.
            httpWebRequest.Timeout = 60000;
            // A null Proxy sends the request straight to the host instead of through any system
            // default proxy.
            httpWebRequest.Proxy = null;

            // This is a static ServicePointManager setting, so it turns off revocation-list checks
            // for every later request in the process, not just this one.
            ServicePointManager.CheckCertificateRevocationList = false;
            // A certificate with no errors is accepted. Otherwise the error value is compared for
            // exact equality, so a single error passes only when its matching flag is true.
            // Combined errors, e.g. RemoteCertificateChainErrors together with
            // RemoteCertificateNameMismatch, match no branch and are rejected even if both flags
            // are true. The lambda captures this call's flags and is set on the request, so it
            // affects only this request.
            httpWebRequest.ServerCertificateValidationCallback =
                ((object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) =>

                    errors == SslPolicyErrors.None ? true : (
                            errors == SslPolicyErrors.RemoteCertificateChainErrors ?    remoteCertificateChainErrors :
                            errors == SslPolicyErrors.RemoteCertificateNameMismatch ?   remoteCertificateNameMismatch :
                            errors == SslPolicyErrors.RemoteCertificateNotAvailable ?   remoteCertificateNotAvailable :
                                                                                        false
                        )
                );

            // If either the path or the password is missing, the request goes out with no client
            // certificate.
            if (!String.IsNullOrEmpty(senderCertPath) && !String.IsNullOrEmpty(senderCertPassword))
            {
                try {
                    X509Certificate2Collection certCollection = new X509Certificate2Collection();
                    // The X509Certificate2 constructor opens the certificate file with the
                    // password, so a wrong password or an unreadable file throws here.
                    certCollection.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    httpWebRequest.ClientCertificates = certCollection;
                } catch (Exception ex) {
                    // The failure is rethrown as an ArgumentException whose message is "Client
                    // certificate open error:" followed by the original message. Only the text of
                    // the original exception is carried over.
                    throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
            }

            // GetResponse sends the request and waits up to the timeout. It throws WebException
            // for timeouts, connection failures and rejected certificates, and by default also for
            // 4xx and 5xx statuses.
            var httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
            using (httpResponse)
            {
                // Only statuses 200 through 299 pass, because Ambiguous is 300. For example, 200
                // and 204 pass, while 300 fails the upper bound and throws with the status name
                // and description.
                if (httpResponse.StatusCode < HttpStatusCode.OK || httpResponse.StatusCode >= HttpStatusCode.Ambiguous)
                {
                    throw new Exception(String.Format(
                    "Server error (HTTP {0}: {1}).",
                    httpResponse.StatusCode,
                    httpResponse.StatusDescription));
                }

                // The nested usings close the response stream before the response that owns it.
                var responseStream = httpResponse.GetResponseStream();
                using (responseStream)
                {
                    // StreamReader decodes as UTF-8 by default, with byte-order-mark detection,
                    // regardless of any charset the server declares. An empty body yields an empty
                    // string.
                    StreamReader sr = new StreamReader(responseStream);
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Sends the same request as the string GET, but deserializes the body into U with
        /// DataContractJsonSerializer instead of returning text. U's members must therefore map
        /// under data-contract rules.
        /// </summary>
        public static U RESTGetCall<U>(string url, string senderCertPath, string senderCertPassword, string TRST_ID = null, bool remoteCertificateChainErrors = false, bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            if (String.IsNullOrEmpty(url))
            {
                throw new ArgumentException("RESTGetCall input URL is null or empty");
            }

            var httpWebRequest = WebRequest.Create(url) as HttpWebRequest;

            httpWebRequest.Method = "GET";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("TRST_ID", TRST_ID);

            httpWebRequest.Timeout = 60000;
            httpWebRequest.Proxy = null;

            ServicePointManager.CheckCertificateRevocationList = false;
            httpWebRequest.ServerCertificateValidationCallback =
                ((object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) =>

                    errors == SslPolicyErrors.None ? true : (
                            errors == SslPolicyErrors.RemoteCertificateChainErrors ? remoteCertificateChainErrors :
                            errors == SslPolicyErrors.RemoteCertificateNameMismatch ? remoteCertificateNameMismatch :
                            errors == SslPolicyErrors.RemoteCertificateNotAvailable ? remoteCertificateNotAvailable :
                                                                                        false
                        )
                );

            if (!String.IsNullOrEmpty(senderCertPath) && !String.IsNullOrEmpty(senderCertPassword))
            {
                try {
                    X509Certificate2Collection certCollection = new X509Certificate2Collection();
                    certCollection.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    httpWebRequest.ClientCertificates = certCollection;
                } catch (Exception ex) {
                    throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
            }

            var httpResponse = httpWebRequest.GetResponse() as HttpWebResponse;
            using (httpResponse)
            {
                if (httpResponse.StatusCode < HttpStatusCode.OK || httpResponse.StatusCode >= HttpStatusCode.Ambiguous)
                {
                    throw new Exception(String.Format(
                    "Server error (HTTP {0}: {1}).",
                    httpResponse.StatusCode,
                    httpResponse.StatusDescription));
                }

                var responseStream = httpResponse.GetResponseStream();
                using (responseStream)
                {
                    DataContractJsonSerializer js = new DataContractJsonSerializer(typeof(U));
                    // ReadObject consumes the response stream directly. An empty body or JSON that
                    // does not fit U throws a SerializationException here rather than returning a
                    // default value.
                    U obj = (U)js.ReadObject(responseStream);
                    return obj;
                }
            }
        }
        /// <summary>
        /// Posts an already serialized JSON string and returns the reply as text. The string is
        /// sent unchanged, so its validity as JSON is the caller's responsibility.
        /// </summary>
        public static string RESTPostCall(string jsonString, string url, string senderCertPath, string senderCertPassword, 
                                            string TRST_ID = null, bool remoteCertificateChainErrors = false, 
                                            bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            if (String.IsNullOrEmpty(url))
            {
                throw new ArgumentException("RESTPostCall input URL is null or empty");
            }

            // The body is encoded up front so its byte count is known before sending.
            // Encoding.GetBytes throws ArgumentNullException for a null jsonString.
            byte[] dataStream = Encoding.UTF8.GetBytes(jsonString);

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            // ContentLength counts bytes, not characters: a one-character string "é" becomes two
            // UTF-8 bytes. It must be set before GetRequestStream and must equal the number of
            // bytes written.
            httpWebRequest.ContentLength = dataStream.Length;
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("TRST_ID", TRST_ID);

            httpWebRequest.Timeout = 60000;
            httpWebRequest.Proxy = null;

            ServicePointManager.CheckCertificateRevocationList = false;
            // Since RemoteCertificateNotAvailable passes only when its flag is true, a server that
            // presents no certificate is refused under the default arguments.
            httpWebRequest.ServerCertificateValidationCallback =
                ((object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) =>

                    errors == SslPolicyErrors.None ? true : (
                            errors == SslPolicyErrors.RemoteCertificateChainErrors ? remoteCertificateChainErrors :
                            errors == SslPolicyErrors.RemoteCertificateNameMismatch ? remoteCertificateNameMismatch :
                            errors == SslPolicyErrors.RemoteCertificateNotAvailable ? remoteCertificateNotAvailable :
                                                                                        false
                        )
                );

            if (!String.IsNullOrEmpty(senderCertPath) && !String.IsNullOrEmpty(senderCertPassword))
            {
                try {
                    X509Certificate2Collection certCollection = new X509Certificate2Collection();
                    certCollection.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    httpWebRequest.ClientCertificates = certCollection;
                } catch (Exception ex) {
                    throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
            }

            // GetRequestStream starts the request, so headers, timeout, the certificate callback
            // and client certificates must all be set before this line. Changing them afterwards
            // throws InvalidOperationException.
            var requestStream = httpWebRequest.GetRequestStream();
            using (requestStream)
            {
                // The whole array is written in one call, matching ContentLength exactly.
                // Disposing the stream ends the body before GetResponse reads the reply.
                requestStream.Write(dataStream, 0, dataStream.Length);
            }

            // The direct cast throws InvalidCastException for a non-HTTP response instead of
            // producing null.
            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (httpResponse)
            {
                if (httpResponse.StatusCode < HttpStatusCode.OK || httpResponse.StatusCode >= HttpStatusCode.Ambiguous)
                {
                    throw new Exception(String.Format(
                    "Server error (HTTP {0}: {1}).",
                    httpResponse.StatusCode,
                    httpResponse.StatusDescription));
                }

                //stream response
                var responseStream = httpResponse.GetResponseStream();
                using (responseStream)
                {
                    // The reply text is returned as received, with no JSON parsing or validation.
                    StreamReader sr = new StreamReader(responseStream);
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Differs from RESTPostCall only in asking for application/xml in the Accept header while
        /// still posting a JSON body. The reply comes back as unparsed text in whatever format the
        /// server actually chooses.
        /// </summary>
        public static string RESTPostCallReturnXml(string jsonString, string url, string senderCertPath, string senderCertPassword, string TRST_ID = null, bool remoteCertificateChainErrors = false, bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            if (String.IsNullOrEmpty(url))
            {
                throw new ArgumentException("RESTPostCall input URL is null or empty");
            }

            byte[] dataStream = Encoding.UTF8.GetBytes(jsonString);
            
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentLength = dataStream.Length;
            // Accept only states which response format is requested; ContentType still labels the
            // outgoing body as JSON.
            httpWebRequest.Accept = "application/xml";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("TRST_ID", TRST_ID);

            httpWebRequest.Timeout = 60000;
            httpWebRequest.Proxy = null;

            ServicePointManager.CheckCertificateRevocationList = false;
            httpWebRequest.ServerCertificateValidationCallback =
                ((object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) =>

                    errors == SslPolicyErrors.None ? true : (
                            errors == SslPolicyErrors.RemoteCertificateChainErrors ? remoteCertificateChainErrors :
                            errors == SslPolicyErrors.RemoteCertificateNameMismatch ? remoteCertificateNameMismatch :
                            errors == SslPolicyErrors.RemoteCertificateNotAvailable ? remoteCertificateNotAvailable :
                                                                                        false
                        )
                );

            if (!String.IsNullOrEmpty(senderCertPath) && !String.IsNullOrEmpty(senderCertPassword))
            {
                try {
                    X509Certificate2Collection certCollection = new X509Certificate2Collection();
                    certCollection.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    httpWebRequest.ClientCertificates = certCollection;
                } catch (Exception ex) {
                    throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
            }

            var requestStream = httpWebRequest.GetRequestStream();
            
            using (requestStream)
            {
                requestStream.Write(dataStream, 0, dataStream.Length);
            }

            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (httpResponse)
            {
                if (httpResponse.StatusCode < HttpStatusCode.OK || httpResponse.StatusCode >= HttpStatusCode.Ambiguous)
                {
                    throw new Exception(String.Format(
                    "Server error (HTTP {0}: {1}).",
                    httpResponse.StatusCode,
                    httpResponse.StatusDescription));
                }

                var responseStream = httpResponse.GetResponseStream();
                using (responseStream)
                {
                    StreamReader sr = new StreamReader(responseStream);
                    return sr.ReadToEnd();
                }
            }
        }


        /// <summary>
        /// Serializes requestObj with Newtonsoft.Json and reads the reply with
        /// DataContractJsonSerializer. The two directions therefore follow different attribute
        /// rules: JsonProperty affects the request, while DataMember affects the response.
        /// </summary>
        public static U RESTPostCall<T, U>(T requestObj, string url, string senderCertPath, string senderCertPassword, string TRST_ID = null, bool remoteCertificateChainErrors = false, bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            if (String.IsNullOrEmpty(url))
            {
                throw new ArgumentException("RESTPostCall input URL is null or empty");
            }

            U followUpResponse = default(U);

            // A null requestObj serializes to the text null, which is posted as a four-byte body.
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(requestObj);
            byte[] dataStream = Encoding.UTF8.GetBytes(jsonString);

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentLength = dataStream.Length;
            httpWebRequest.Accept = "application/json";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Headers.Add("TRST_ID", TRST_ID);

            httpWebRequest.Timeout = 60000;
            httpWebRequest.Proxy = null;

            ServicePointManager.CheckCertificateRevocationList = false;
            httpWebRequest.ServerCertificateValidationCallback =
                ((object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) =>

                    errors == SslPolicyErrors.None ? true : (
                            errors == SslPolicyErrors.RemoteCertificateChainErrors ? remoteCertificateChainErrors :
                            errors == SslPolicyErrors.RemoteCertificateNameMismatch ? remoteCertificateNameMismatch :
                            errors == SslPolicyErrors.RemoteCertificateNotAvailable ? remoteCertificateNotAvailable :
                                                                                        false
                        )
                );

            if (!String.IsNullOrEmpty(senderCertPath) && !String.IsNullOrEmpty(senderCertPassword))
            {
                try {
                    X509Certificate2Collection certCollection = new X509Certificate2Collection();
                    certCollection.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    httpWebRequest.ClientCertificates = certCollection;
                } catch (Exception ex) {
                    throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
            }

            var requestStream = httpWebRequest.GetRequestStream();
            using (requestStream)
            {
                requestStream.Write(dataStream, 0, dataStream.Length);
            }

            // By this point the request stream has been closed, so the full serialized body has
            // been sent before the reply is awaited.
            HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (httpResponse)
            {
                if (httpResponse.StatusCode < HttpStatusCode.OK || httpResponse.StatusCode >= HttpStatusCode.Ambiguous)
                {
                    throw new Exception(String.Format(
                    "Server error (HTTP {0}: {1}).",
                    httpResponse.StatusCode,
                    httpResponse.StatusDescription));
                }

                //stream response
                var responseStream = httpResponse.GetResponseStream();
                using (responseStream)
                {
                    // A new serializer is built for typeof(U) on every call; nothing is cached
                    // between requests.
                    DataContractJsonSerializer jsDes = new DataContractJsonSerializer(typeof(U));
                    // Deserialization reads straight from the network stream. A reply that does
                    // not match U throws a SerializationException, so followUpResponse keeps its
                    // default value only on that throwing path, which never reaches the return.
                    followUpResponse = (U)jsDes.ReadObject(responseStream);
                    return followUpResponse;
                }
            }
        }
    }
}
