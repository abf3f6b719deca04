/*
 * Shared static helpers for the web API controllers. They build transaction IDs, read the
 * institution header, and record each call both to a remote transaction-log service and to local
 * log files. A controller calls TransLogBizStart before its business logic, then TransLogFileWrite
 * and TransLogSUCCESS after it; on an exception it calls ExceptionHandling, which builds the
 * HttpResponseMessage to throw and logs the failure. Remote entries go through TransLogString,
 * which packs its arguments into a TransLogStringModel and queues TransLogStringAsync on the
 * thread pool, so the request thread never waits for XML serialisation or the service call.
 * Switches and paths come from appSettings, some read once into static fields and some on every
 * call.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Web;

using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public static class ControllerBase
    {
        /// <summary>
        /// Read once when the type initialises. The TransLogBinding getter calls Contains on this
        /// value inside TransLogStringAsync's try block, so a missing setting ends up as a
        /// LogFailure file entry rather than an escaping exception.
        /// </summary>
        private static readonly string Endpoint_TransLog = ConfigurationManager.AppSettings["Endpoint_TransLog"];
        /// <summary>
        /// These switches stay as strings and are converted on every use. Convert.ToBoolean returns
        /// false for a null string, so a missing key disables the feature; text other than
        /// true/false throws FormatException, which the callers' catch blocks log.
        /// </summary>
        private static readonly string SupportCommonLogEnable = ConfigurationManager.AppSettings["SupportCommonLogEnable"];
        /// <summary>
        /// Converted during type initialisation, so a non-boolean value here makes the first use of
        /// ControllerBase fail with a TypeInitializationException.
        /// </summary>
        public static readonly bool CdaMergerServiceLogEnable = Convert.ToBoolean(ConfigurationManager.AppSettings["CdaMergerServiceLogEnable"]);
        private static readonly string TransLogSvcEnable = ConfigurationManager.AppSettings["TransLogSvcEnable"];
        private static readonly string assemblyName = ConfigurationManager.AppSettings["AssemblyName"];

        /// <summary>
        /// Produces a 17-digit local timestamp, an underscore and a 36-character hyphenated GUID,
        /// 54 characters in all. The timestamp prefix orders IDs by creation time, and the GUID
        /// keeps two IDs made in the same millisecond distinct.
        /// </summary>
        internal static string GetNewTransactionID()
        {
            return String.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Returns the first InstitutionOid header value, or null when the header is absent. The
        /// Contains check is needed because GetValues throws InvalidOperationException for a
        /// missing header.
        /// </summary>
        internal static string GetInstitutionOidInHttpHeader(HttpRequestMessage request)
        {
            string InstitutionOid = null;
            if (request.Headers.Contains("InstitutionOid"))
            {
                InstitutionOid = request.Headers.GetValues("InstitutionOid").FirstOrDefault();
            }

            return InstitutionOid;
        }

        /// <summary>
        /// Built on first use by TransLogBinding and then shared by every log entry.
        /// </summary>
        private static BasicHttpBinding Binding;
        /// <summary>
        /// Builds the binding once, with one-minute close, receive and send timeouts, a 20-second
        /// open timeout, and every size quota at Int32.MaxValue so that large serialised request
        /// and response bodies fit in one message.
        /// </summary>
        private static BasicHttpBinding TransLogBinding
        {
            get
            {
                if (Binding == null)
                {
                    Binding = new BasicHttpBinding();
                    Binding.CloseTimeout = new TimeSpan(0, 1, 0);
                    Binding.OpenTimeout = new TimeSpan(0, 0, 20);
                    Binding.ReceiveTimeout = new TimeSpan(0, 1, 0);
                    Binding.SendTimeout = new TimeSpan(0, 1, 0);
                    Binding.MaxBufferPoolSize = Int32.MaxValue;
                    Binding.MaxReceivedMessageSize = Int32.MaxValue;
                    Binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                    Binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                    Binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                    Binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                    Binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;

                    // This is a case-sensitive substring test on the whole endpoint string. Any
                    // match switches to transport security with a client certificate; otherwise
                    // the binding keeps its default mode for plain http.
                    if (Endpoint_TransLog.Contains("https"))
                    {
                        Binding.Security.Mode = BasicHttpSecurityMode.Transport;
                        Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                        Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    }
                }

                // This runs on every getter access, not only the first. ServicePointManager's
                // callback applies to the whole app domain, so from then on every server
                // certificate is accepted only when it reports no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback = delegate(object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
                {
                    return errors == SslPolicyErrors.None;
                };

                return Binding;
            }
        }


        /// <summary>
        /// Returns false without logging when the service is SupportCommonService and its switch is
        /// off, or when TransLogSvcEnable is off. Otherwise it queues a level-1 entry with the
        /// operation name as bizId, a null transCd and no response. True only means the entry was
        /// queued, because delivery happens later on the thread pool. Any exception, such as a
        /// missing HttpContext, is written to file as LogFailure and gives false.
        /// </summary>
        internal static bool TransLogBizStart<T>(string TRST_ID, string serviceName, string operationName, T reqObj)
        {
            bool result = false;
            try
            {
                if (!Convert.ToBoolean(SupportCommonLogEnable) && serviceName == "SupportCommonService") return false;
                if (!Convert.ToBoolean(TransLogSvcEnable)) return false;

                TransLogString<T, string>(TRST_ID, operationName, 1, null, serviceName, HttpContext.Current.Request.UserHostAddress, DateTime.Now, reqObj, null, null, null, null);
                result = true;

            }
            catch (ArgumentException ae)
            {
                ControllerBase.TransLogFileWrite<T, string>("LogFailure", ae.Message + ae.StackTrace, reqObj, ae.Message + ae.StackTrace, operationName);
                result = false;
            }
            catch (Exception exp)
            {
                ControllerBase.TransLogFileWrite<T, string>("LogFailure", exp.Message + exp.StackTrace, reqObj, exp.Message + exp.StackTrace, operationName);
                result = false;
            }

            return result;
        }



        /// <summary>
        /// The same gating as TransLogBizStart applies. isBizStart chooses the slot for the
        /// operation name: with true, "GetDocumentIS" goes to bizId and transCd is null; with
        /// false, bizId is null and transCd is "GetDocumentIS". The entry is level 1 with both
        /// statuses "Success" and an empty message.
        /// </summary>
        internal static bool TransLogSUCCESS<T, U>(bool isBizStart, string TRST_ID, string serviceName, string operationName, T reqObj, U respObj)
        {
            bool result = false;
            try
            {
                if (!Convert.ToBoolean(SupportCommonLogEnable) && serviceName == "SupportCommonService") return false;
                if (!Convert.ToBoolean(TransLogSvcEnable)) return false;


                TransLogString<T, U>(TRST_ID, (isBizStart ? operationName : null), 1, (isBizStart ? null : operationName)
                    , serviceName, HttpContext.Current.Request.UserHostAddress, DateTime.Now
                    , reqObj, ("Success"), respObj, ("")
                    , ("Success"));
                result = true;
            }
            catch (ArgumentException ae)
            {
                ControllerBase.TransLogFileWrite<T, U>("LogFailure", ae.Message + ae.StackTrace, reqObj, respObj, operationName);
                result = false;
            }
            catch (Exception exp)
            {
                ControllerBase.TransLogFileWrite<T, U>("LogFailure", exp.Message + exp.StackTrace, reqObj, respObj, operationName);
                result = false;
            }

            return result;
        }



        /// <summary>
        /// WaitCallback takes one object, so this model carries every argument to the pool thread.
        /// reqObj and respObj are held as object and cast back to T and U there.
        /// </summary>
        public class TransLogStringModel
        {
            public string transactionID;
            public string bizId;
            public int level;
            public string transCd;
            public string applicationName;
            public string reqIP;
            public DateTime transTime;
            public object reqObj;
            public string reqStatus;
            public object respObj;
            public string message;
            public string status;
        }
        /// <summary>
        /// Every value is captured on the calling thread, including the client IP and time read by
        /// the callers from the current request. The method returns at once, and any failure
        /// surfaces only inside TransLogStringAsync.
        /// </summary>
        public static void TransLogString<T, U>(string transactionID, string bizId, int level, string transCd, string applicationName, string reqIP, DateTime transTime
            , T reqObj, string reqStatus, U respObj, string message, string status)
        {
            TransLogStringModel tls = new TransLogStringModel()
            {
                transactionID = transactionID,
                bizId = bizId,
                level = level,
                transCd = transCd,
                applicationName = applicationName,

                reqIP = reqIP,
                transTime = transTime,
                reqObj = reqObj,
                reqStatus = reqStatus,

                respObj = respObj,
                message = message,
                status = status
            };
            ThreadPool.QueueUserWorkItem(new WaitCallback(ControllerBase.TransLogStringAsync<T, U>), tls);
        }
        /// <summary>
        /// Runs on a thread-pool thread. It serialises both objects to XML strings, creates a new
        /// client for each entry and calls LogString. On failure it calls LogAssist.TransLogWrite
        /// directly, using the IP stored in the model rather than TransLogFileWrite's HttpContext
        /// lookup. The empty inner catch stops a logging failure from escaping the pool thread,
        /// where an unhandled exception would end the process.
        /// </summary>
        public static void TransLogStringAsync<T, U>(object param)
        {
            TransLogStringModel tls = param as TransLogStringModel;

            try
            {
                string reqObjXml = XmlSerializer<T>.ObjectToXmlString((T)tls.reqObj);
                string respObjXml = XmlSerializer<U>.ObjectToXmlString((U)tls.respObj);
                TransLogService.TransLogClient proxy = new TransLogService.TransLogClient(TransLogBinding, new EndpointAddress(Endpoint_TransLog));
                proxy.LogString(tls.transactionID, tls.bizId, tls.level, tls.transCd, tls.applicationName, tls.reqIP, tls.transTime, reqObjXml, tls.reqStatus, respObjXml, tls.message, tls.status);
            }
            catch (Exception exp)
            {
                try
                {
                    // The label takes whichever of bizId or transCd holds the operation name, as
                    // set by the isBizStart choice.
                    LogAssist.TransLogWrite<T, U>("LogFailure", exp.Message + exp.StackTrace, tls.reqObj, tls.respObj, ConfigurationManager.AppSettings["TransLogPath"], tls.reqIP, assemblyName + "-" + (tls.bizId ?? tls.transCd));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Builds the response the caller wraps in HttpResponseException. The message is e.Message
        /// plus "+" and the inner exception's message when there is one. Types are matched exactly
        /// with GetType(), so a subclass such as ArgumentNullException falls through to the 500
        /// branch. Remote entries are level 3 with status "Failure".
        /// </summary>
        internal static HttpResponseMessage ExceptionHandling<T>(Exception e, bool isBizStart, string TRST_ID, string serviceName, string operationName, T obj)
        {
            HttpResponseMessage hrm = null;

            string msg = !string.IsNullOrEmpty(e.Message) ? e.Message : string.Empty;
            string responseMessage = string.Empty;
            StreamReader sr = null;

            try
            {
                if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message)) { msg += "+" + e.InnerException.Message; }

                // A WebException that carries an HTTP response passes the downstream status code
                // and body through unchanged. One without a response gets a prefix chosen by its
                // Status and a 500.
                if (e.GetType() == typeof(WebException))
                {
                    HttpWebResponse response = ((e as WebException).Response as HttpWebResponse);
                    if (response != null)
                    {
                        sr = new StreamReader((e as WebException).Response.GetResponseStream());
                        responseMessage = sr.ReadToEnd();
                        hrm = new HttpResponseMessage(response.StatusCode);
                    }
                    else
                    {
                        if ((e as WebException).Status == WebExceptionStatus.RequestCanceled) { msg = "Connection canceled (timeout) " + msg; }
                        else if ((e as WebException).Status == WebExceptionStatus.ConnectFailure) { msg = "Can't connect to server " + msg; }
                        else if ((e as WebException).Status == WebExceptionStatus.Timeout) { msg = "Timeout " + msg; }

                        // Gives a body such as
                        // "Error|<id>|ImageStudyExchangeService|GetDocumentIS|Timeout " followed
                        // by the exception text.
                        responseMessage = string.Format("Error|{0}|{1}|{2}|{3}", TRST_ID, serviceName, operationName, msg);

                        hrm = new HttpResponseMessage(HttpStatusCode.InternalServerError);
                    }

                    hrm.Content = new StringContent(responseMessage);
                    if (Convert.ToBoolean(TransLogSvcEnable)) { 
                        TransLogString<T, string>(TRST_ID, (isBizStart ? operationName : null), 3, (isBizStart ? null : operationName)
                            , serviceName, HttpContext.Current.Request.UserHostAddress, DateTime.Now
                            , obj, ("Success"), null, (responseMessage + e.StackTrace)
                            , ("Failure"));
                    }
                }
                else
                {
                    responseMessage = string.Format("Error|{0}|{1}|{2}|{3}", TRST_ID, serviceName, operationName, msg);

                    // ArgumentException gives 400 with reqStatus "Failure", and
                    // UnsupportedMediaTypeException gives 415 with no remote entry. Everything
                    // else gives 500 with reqStatus "Success".
                    if (e.GetType() == typeof(ArgumentException))
                    {
                        hrm = new HttpResponseMessage(HttpStatusCode.BadRequest);
                        if (Convert.ToBoolean(TransLogSvcEnable)) { 
                            TransLogString<T, string>(TRST_ID, (isBizStart ? operationName : null), 3, (isBizStart ? null : operationName)
                            , serviceName, HttpContext.Current.Request.UserHostAddress, DateTime.Now
                            , obj, ("Failure"), null, (responseMessage + e.StackTrace)
                            , ("Failure"));
                        }
                    }
                    else if (e.GetType() == typeof(UnsupportedMediaTypeException))
                    {
                        hrm = new HttpResponseMessage(HttpStatusCode.UnsupportedMediaType);
                    }
                    else
                    {
                        hrm = new HttpResponseMessage(HttpStatusCode.InternalServerError);

                        if (Convert.ToBoolean(TransLogSvcEnable))
                        {
                            TransLogString<T, string>(TRST_ID, (isBizStart ? operationName : null), 3, (isBizStart ? null : operationName)
                            , serviceName, HttpContext.Current.Request.UserHostAddress, DateTime.Now
                            , obj, ("Success"), null, (responseMessage + e.StackTrace)
                            , ("Failure"));
                        }
                    }
                    hrm.Content = new StringContent(responseMessage);
                }

                // Reached after any branch completes. TransLogFileWrite drops this "Failure" entry
                // unless file logging is enabled.
                ControllerBase.TransLogFileWrite<T, string>("Failure", responseMessage + e.StackTrace, obj, (responseMessage + e.StackTrace), operationName);
            }
            catch (ArgumentException ae)
            {
                ControllerBase.TransLogFileWrite<T, string>("LogFailure", ae.Message + ae.StackTrace, obj, (responseMessage + e.StackTrace), operationName);
            }
            catch (Exception exp)
            {
                ControllerBase.TransLogFileWrite<T, string>("LogFailure", exp.Message + exp.StackTrace, obj, (responseMessage + e.StackTrace), operationName);
            }
            finally
            {
                // Closing the reader also closes the downstream response stream it wraps.
                if (sr != null) { sr.Close(); }
            }
            return hrm;
        }

        /// <summary>
        /// "LogFailure" entries are written even when TransLogFileWriteEnable is false; every other
        /// status needs the switch. The method reads HttpContext.Current, so it must run on the
        /// request thread. The label is AssemblyName, a hyphen and the operation name.
        /// </summary>
        internal static void TransLogFileWrite<T, U>(string status, string statusDetail, T reqObj, U respObj, string operationName)
        {
            bool enableFileLog = Convert.ToBoolean(ConfigurationManager.AppSettings["TransLogFileWriteEnable"]);
            if (!enableFileLog && !status.Equals("LogFailure")) return;

            string logFilePath = ConfigurationManager.AppSettings["TransLogPath"];
            string clientIP = HttpContext.Current.Request.UserHostAddress;
            LogAssist.TransLogWrite<T, U>(status, statusDetail, reqObj, respObj, logFilePath, clientIP, assemblyName + "-" + operationName);
        }

        /// <summary>
        /// Looks the MIME type up in the Windows registry's MIME database and returns its Extension
        /// value. It returns an empty string when either the key or the value is missing, so the
        /// caller's file then gets no extension.
        /// </summary>
        public static string GetDefaultExtension(string mimeType)
        {
            string result;
            Microsoft.Win32.RegistryKey key;
            object value;

            key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mimeType, false);
            value = key != null ? key.GetValue("Extension", null) : null;
            result = value != null ? value.ToString() : string.Empty;
            return result;
        }
    }
}
