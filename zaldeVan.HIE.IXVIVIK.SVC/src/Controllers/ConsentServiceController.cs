/*
 * Handles three HTTPS POST endpoints: one looks up consent status and two add consent. Each action
 * runs the same pipeline. It makes a new transaction ID and rejects a body that failed to bind,
 * putting the raw request text in the error. It logs the business start, then passes the request
 * and the institution OID from the HTTP headers to the shared ConsentServiceBL. It writes two
 * success logs and returns the result. Any exception becomes an HttpResponseException built by
 * ControllerBase.ExceptionHandling. The two add actions may also swap in a sample CDA document
 * before logging.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Http;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public class ConsentServiceController : ApiController
    {
        /// <summary>
        /// Created with each controller instance and used by all three actions; the actions differ
        /// mainly in which logic method they call on it.
        /// </summary>
        private readonly ConsentServiceBL bl = new ConsentServiceBL();

        /// <summary>
        /// Returns the request body as text so an error can echo what the client sent. The using
        /// blocks dispose the content stream, so the body cannot be read again afterwards.
        /// </summary>
        private async Task<string> GetRawPostData()
        {
            var stream = await Request.Content.ReadAsStreamAsync();
            using (stream)
            {
                // Model binding has already read the stream to its end, so without this rewind
                // ReadToEnd would return an empty string.
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        [RequireHttps, System.Web.Http.HttpPost]
        public GetConsentStatusResponseObject GetConsentStatus(GetConsentStatusRequestObject obj)
        {
            // Generate new TransactionID
            string transactionId = ControllerBase.GetNewTransactionID();

            // Feeds the log and error calls. For this action, ReflectedType.Name
            // "ConsentServiceController" with "Controller" removed gives "ConsentService", and
            // m.Name gives "GetConsentStatus".
            MethodBase m = MethodBase.GetCurrentMethod();
            // Stays empty unless the body failed to bind; the catch blocks then log it in place of
            // the null obj.
            string rawReq = string.Empty;
            GetConsentStatusResponseObject retobj = null;

            try
            {
                // Obj Null
                if (obj == null)
                {
                    // Blocks on the async read because the action itself is synchronous.
                    rawReq = GetRawPostData().Result;
                    // Thrown on purpose so the ArgumentException handler below builds the error
                    // response, with the raw body in the message.
                    throw new ArgumentException("InvalidRequest: Your request is " + rawReq);
                }

                // Business Process - Start
                ControllerBase.TransLogBizStart(transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                // The transaction ID is passed along so the business layer's work is tied to the
                // same transaction as these log entries.
                retobj = bl.GetConsentStatusLogic(transactionId, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));

                // Both success logs are reached only when the business call returned without
                // throwing.
                ControllerBase.TransLogFileWrite("Success", null, obj, retobj, m.Name);

                ControllerBase.TransLogSUCCESS(true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, retobj);
            }
            // Handle error for null object
            catch (ArgumentException ex)
            {
                // Also catches ArgumentExceptions thrown by the business layer; the null check
                // only chooses whether the raw text or the bound object is logged.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawReq));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj));
                }
            }

            // Handle other exceptions
            catch (Exception ex)
            {
                // The first branch always throws, so the following block runs only when obj is not
                // null.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawReq));
                }
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj));
                }
            }

            // Reached only on success, because every catch path throws.
            return retobj;
        }

        #region AddConsent
        // change the file based on the consent-to--disclose CDA file.
        private static readonly string FILENAME_CONSENT =
          ConfigurationManager.AppSettings["FILENAME_CONSENT"];

        /// <summary>
        /// Runs the same pipeline as GetConsentStatus, with one extra step that can replace the
        /// request's CDA documents with sample data.
        /// </summary>
        [RequireHttps, System.Web.Http.HttpPost]
        public AddConsentResponseObject AddConsent(AddConsentRequestObject obj)
        {
            // Generate new TransactionID
            string transactionId = ControllerBase.GetNewTransactionID();

            MethodBase m = MethodBase.GetCurrentMethod();
            string rawReq = string.Empty;
            AddConsentResponseObject retobj = null;

            try
            {
                // Obj Null
                if (obj == null)
                {
                    rawReq = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + rawReq);
                }

                // SampleData
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    // Runs when the Referer URL contains "swagger" in any letter case. Any CDA
                    // content the client sent is replaced by a single-element array holding the
                    // file TestData\ plus the FILENAME_CONSENT app setting, under the application
                    // base directory. This happens before TransLogBizStart, so the logged request
                    // shows the sample. A missing file raises an IO exception that the general
                    // catch turns into an error response.
                    obj.CDAXml = new string[] { File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "TestData\\" + FILENAME_CONSENT) };
                }

                // Business Process - Start
                ControllerBase.TransLogBizStart(transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                // Passes the request, possibly with the sample CDA swapped in, plus the header OID
                // to the business layer.
                retobj = bl.AddConsentLogic(transactionId, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));

                ControllerBase.TransLogFileWrite("Success", null, obj, retobj, m.Name);

                ControllerBase.TransLogSUCCESS(true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, retobj);
            }
            // Handle error for null object
            catch (ArgumentException ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawReq));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj));
                }
            }

            // Handle other exceptions
            catch (Exception ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawReq));
                }
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj));
                }
            }

            return retobj;
        }

        /// <summary>
        /// Same steps and response type as AddConsent, including the swagger sample swap; only the
        /// business method it calls differs.
        /// </summary>
        [RequireHttps, System.Web.Http.HttpPost]
        public AddConsentResponseObject AddConsentTemp(AddConsentRequestObject obj)
        {
            // Generate new TransactionID
            string transactionId = ControllerBase.GetNewTransactionID();

            MethodBase m = MethodBase.GetCurrentMethod();
            string rawReq = string.Empty;
            AddConsentResponseObject retobj = null;

            try
            {
                // Obj Null
                if (obj == null)
                {
                    rawReq = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + rawReq);
                }

                // SampleData
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    obj.CDAXml = new string[] { File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "TestData\\" + FILENAME_CONSENT) };
                }

                // Business Process - Start
                ControllerBase.TransLogBizStart(transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                // The only call that sets this action apart from AddConsent.
                retobj = bl.AddConsentTempLogic(transactionId, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));

                ControllerBase.TransLogFileWrite("Success", null, obj, retobj, m.Name);

                ControllerBase.TransLogSUCCESS(true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, retobj);
            }
            // Handle error for null object
            catch (ArgumentException ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawReq));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj));
                }
            }

            // Handle other exceptions
            catch (Exception ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawReq));
                }
                {
                    // Reached only when obj is not null, because the branch above always throws.
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, transactionId, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj));
                }
            }

            // Returned only when no exception occurred.
            return retobj;
        }
        #endregion
    }
}
