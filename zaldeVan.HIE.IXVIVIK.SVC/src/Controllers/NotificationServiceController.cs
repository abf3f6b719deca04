/*
 * Web API controller that adds and queries referral statuses, notifications and attachments by
 * handing each request to NotificationServiceBL. Every action runs the same sequence: make a
 * transaction ID, log the start, call the business layer with the institution OID taken from the
 * HTTP header, write the file and success logs, then return the result. Any exception is turned
 * into an HttpResponseException by ControllerBase.ExceptionHandling. When the POST body does not
 * bind, the raw body text is read and logged instead. Requests whose Referrer contains "swagger"
 * get special handling: the query is rebuilt from the parameters, or test data files replace parts
 * of the posted object.
 */
using System;
using System.Reflection;
using System.Web.Http;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using System.IO;
using System.Linq;
using System.Configuration;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    /// <summary>
    /// NotificationService Service
    /// </summary>
    public class NotificationServiceController : ApiController
    {
        /// <summary>
        /// Business Logic
        /// </summary>
        private readonly NotificationServiceBL bl = new NotificationServiceBL();
        
        /// <summary>
        /// Both file names are read once, when the type is initialised; AppSettings gives null for
        /// a missing key, and the paths below are built by plain string concatenation.
        /// </summary>
        private static readonly string FILENAME_REFERRAL = ConfigurationManager.AppSettings["FILENAME_REFERRAL"];
        private static readonly string FILENAME_ATTACH = ConfigurationManager.AppSettings["FILENAME_ATTACH"];
        /// <summary>
        /// Uses a backslash separator and depends on BaseDirectory ending with a separator, so a
        /// configured name such as "a.xml" resolves to BaseDirectory + "TestData\a.xml".
        /// </summary>
        private static readonly string PATH_TESTDATA = AppDomain.CurrentDomain.BaseDirectory + "TestData\\";

        /// <summary>
        /// Returns the request body as text, so a body that failed to bind can still go into the
        /// error log.
        /// </summary>
        private async System.Threading.Tasks.Task<string> GetRawPostData()
        {
            using (Stream stream = await Request.Content.ReadAsStreamAsync())
            {
                // Parameter binding may already have read the body, so the stream is rewound
                // first; without this ReadToEnd could return an empty string.
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(stream))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        [RequireHttpsAttribute]
        [HttpPost]
        public ReferralStatus AddReferralStatus(ReferralStatus obj)
        {
            // The same transaction ID goes to the start log, the success log and
            // ExceptionHandling, which ties together every log entry for one call.
            var sTransactionID = ControllerBase.GetNewTransactionID();
            // mb.ReflectedType.Name with "Controller" removed gives "NotificationService" as the
            // service name in the logs, and mb.Name gives the action name.
            var mb = MethodInfo.GetCurrentMethod();
            string rawPostData = string.Empty;
            // Starts as the posted object, but it is returned only after the business call has
            // replaced it, because every failure path throws.
            ReferralStatus result = obj;
            try
            {
                // A null obj means the body was missing or could not be deserialized into
                // ReferralStatus.
                if (obj == null)
                {
                    // Blocks on the async read because this action is synchronous. If the read
                    // throws, rawPostData stays empty and the general catch handles it.
                    rawPostData = this.GetRawPostData().Result;
                    // Thrown on purpose so the ArgumentException branch below logs the raw body
                    // text as the request.
                    throw new ArgumentException("InvalidRequest: Your request is " + rawPostData);
                }

                //call business logic service
                ControllerBase.TransLogBizStart<ReferralStatus>(sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj);
                // The third argument is the institution OID read from the request headers, not
                // from the body.
                result = bl.AddReferralStatus(obj,
                                             sTransactionID,
                                             ControllerBase.GetInstitutionOidInHttpHeader(Request));
                // Logging runs after the business call. If a log write throws, the catch blocks
                // still turn it into an error response even though the business call has finished.
                ControllerBase.TransLogFileWrite<ReferralStatus, ReferralStatus>("Success", null, obj, result, mb.Name);
                ControllerBase.TransLogSUCCESS<ReferralStatus, ReferralStatus>(true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj, result);
            }
            catch (ArgumentException ex)
            {
                // The logged payload depends on whether binding worked: the raw text when obj is
                // null, the typed object otherwise.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                // The ArgumentException clause must come before the general Exception clause,
                // because C# rejects a catch that an earlier, broader catch already covers; both
                // clauses pass the same arguments.
                throw new HttpResponseException(ControllerBase.ExceptionHandling<ReferralStatus>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj));
            }
            catch (Exception ex)
            {
                if (obj == null)
                {
                    // Handles any other failure, including an exception from GetRawPostData
                    // itself, in the same way.
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                throw new HttpResponseException(ControllerBase.ExceptionHandling<ReferralStatus>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj));
            }
            return result;
        }

        /// <summary>
        /// The named parameters are used only to rebuild the query for swagger callers. Every other
        /// caller has its raw query string passed through unchanged.
        /// </summary>
        [RequireHttpsAttribute]
        [HttpGet]
        public Notification_INOUT[] GetNotificationInfo(string beginDate, string endDate, string institutionOid, string transferMode, string patientName = "", string classCode = "", string mpiId = "")
        {
            var sTransactionID = ControllerBase.GetNewTransactionID();
            var mb = MethodInfo.GetCurrentMethod();
            Notification_INOUT[] result = null;
            try
            {
                //call business logic service
                string val = string.Empty;
                // For GET actions the full request URI is what gets logged, not the bound
                // parameters.
                ControllerBase.TransLogBizStart<string>(sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // The Referrer is lower-cased before the check, so "Swagger" and "SWAGGER" also
                // match. A request with no Referrer header takes the else branch.
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    // Rebuilds the query by plain concatenation, without URL encoding. For
                    // example, beginDate=a, endDate=b, institutionOid=c, transferMode=d with the
                    // defaults gives
                    // "?beginDate=a&endDate=b&institutionOid=c&transferMode=d&patientName=&classCode=&mpiId=".
                    val = "?beginDate=" + beginDate + "&endDate=" + endDate + "&institutionOid=" + institutionOid + "&transferMode=" + transferMode + "&patientName=" + patientName + "&classCode=" + classCode + "&mpiId=" + mpiId;
                }
                else
                {
                    // Query keeps its leading "?" and the percent-encoding the client sent. The
                    // business layer parses this string itself.
                    val = Request.RequestUri.Query;
                }
                // The business layer gets a query string, not typed arguments, so any new filter
                // must be added both to the swagger string above and to the business layer's
                // parsing.
                result = bl.GetNotificationInfo(val,
                                                sTransactionID,
                                                ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite<string, Notification_INOUT[]>("Success", null, Request.RequestUri.AbsoluteUri, result, mb.Name);
                ControllerBase.TransLogSUCCESS<string, Notification_INOUT[]>(true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
            }
            catch (ArgumentException ex)
            {
                // Both catch clauses log the full request URI as the request payload.
                throw new HttpResponseException(ControllerBase.ExceptionHandling <string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            return result;
        }

        [RequireHttpsAttribute]
        [HttpGet]
        public Attachment_INOUT[] GetAttachment(string strNotificationIDs)
        {
            var sTransactionID = ControllerBase.GetNewTransactionID();
            var mb = MethodInfo.GetCurrentMethod();
            Attachment_INOUT[] result = null;
            try
            {
                //call business logic service
                ControllerBase.TransLogBizStart<string>(sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // The business layer receives the whole raw query string, not the
                // strNotificationIDs value that was bound to the parameter.
                result = bl.GetAttachment(Request.RequestUri.Query, sTransactionID, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite<string, Attachment_INOUT[]>("Success", null, Request.RequestUri.AbsoluteUri, result, mb.Name);
                ControllerBase.TransLogSUCCESS<string, Attachment_INOUT[]>(true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
            }
            catch (ArgumentException ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            // The result is returned as the business layer produced it; a null result is not
            // checked here.
            return result;
        }

        [RequireHttpsAttribute]
        [HttpPost]
        public string AddNotificationInfo(AddDocumentRequestObject obj)
        {
            var sTransactionID = ControllerBase.GetNewTransactionID();
            var mb = MethodInfo.GetCurrentMethod();
            string result = string.Empty;
            string rawPostData = string.Empty;

            try
            {
                // Same binding check as AddReferralStatus: a null obj leads to the raw body being
                // read and logged.
                if (obj == null)
                {
                    rawPostData = this.GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + rawPostData);
                }

                // For swagger callers the posted document and attachments are overwritten with
                // server-side test files, whatever the client sent in those fields.
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    // CDAXml becomes a one-element array holding the text of the configured
                    // referral test file.
                    obj.CDAXml = new string[] { File.ReadAllText(PATH_TESTDATA + FILENAME_REFERRAL) };
                    // Path.GetFileName keeps only the last path segment as the attachment name,
                    // and the file bytes are sent Base64-encoded in Attachment. A missing file
                    // throws, which reaches the general catch with obj not null.
                    obj.Attachments = new AttachmentObject[] { new AttachmentObject() { FileName = Path.GetFileName(PATH_TESTDATA + FILENAME_ATTACH), Attachment = Convert.ToBase64String(File.ReadAllBytes(PATH_TESTDATA + FILENAME_ATTACH)) } };
                }

                //call business logic service
                ControllerBase.TransLogBizStart<AddDocumentRequestObject>(sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj);
                // Runs after the swagger substitution, so the start log and business call see the
                // replaced content.
                result = bl.AddNotificationInfo(obj,
                                             sTransactionID,
                                             ControllerBase.GetInstitutionOidInHttpHeader(Request));
                // Logs the object as sent to the business layer, including any swagger
                // substitutions.
                ControllerBase.TransLogFileWrite<AddDocumentRequestObject, string>("Success", null, obj, result, mb.Name);
                ControllerBase.TransLogSUCCESS<AddDocumentRequestObject, string>(true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj, result);
            }
            catch (ArgumentException ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                // obj is not null here, so the typed object is what gets logged.
                throw new HttpResponseException(ControllerBase.ExceptionHandling<AddDocumentRequestObject>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj));
            }
            catch (Exception ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                // This clause catches any exception that is not an ArgumentException, such as a
                // test-file read error, and handles it the same way.
                throw new HttpResponseException(ControllerBase.ExceptionHandling<AddDocumentRequestObject>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, obj));
            }
            return result;
        }

        /// <summary>
        /// documentUid is read from the raw query by the business layer, not from this parameter.
        /// </summary>
        [RequireHttpsAttribute]
        [HttpGet]
        public ReferralStatus GetCurrentReferralStatus(string documentUid)
        {
            var sTransactionID = ControllerBase.GetNewTransactionID();
            var mb = MethodInfo.GetCurrentMethod();
            ReferralStatus result = null;
            try
            {
                //call business logic service
                ControllerBase.TransLogBizStart<string>(sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // Same query pass-through pattern as GetAttachment, with the institution OID from
                // the headers.
                result = bl.GetCurrentReferralStatus(Request.RequestUri.Query, sTransactionID, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite<string, ReferralStatus>("Success", null, Request.RequestUri.AbsoluteUri, result, mb.Name);
                ControllerBase.TransLogSUCCESS<string, ReferralStatus>(true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
            }
            catch (ArgumentException ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            // The result is returned only when the business call and both log writes have finished
            // without an exception.
            return result;
        }

        [RequireHttpsAttribute]
        [HttpGet]
        public ReferralStatus GetReferralStatusHistory(string documentUid)
        {
            var sTransactionID = ControllerBase.GetNewTransactionID();
            var mb = MethodInfo.GetCurrentMethod();
            ReferralStatus result = null;
            try
            {
                //call business logic service
                ControllerBase.TransLogBizStart<string>(sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // Returns one ReferralStatus, like GetCurrentReferralStatus, but through the
                // business layer's history method.
                result = bl.GetReferralStatusHistory(Request.RequestUri.Query, sTransactionID, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite<string, ReferralStatus>("Success", null, Request.RequestUri.AbsoluteUri, result, mb.Name);
                ControllerBase.TransLogSUCCESS<string, ReferralStatus>(true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
            }
            catch (ArgumentException ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ex, true, sTransactionID, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            }
            // The return is reached only on success, because every catch clause throws.
            return result;
        }
    }
}
