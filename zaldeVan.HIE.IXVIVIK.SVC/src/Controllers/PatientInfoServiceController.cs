/*
 * Exposes four HTTP POST lookups over patient identifiers, and each one follows the same steps. It
 * creates a transaction id and rejects a body that did not bind. It logs the start, then calls the
 * matching PatientInfoServiceBL method with the request and the institution OID read from the
 * request headers. It logs success and returns the business layer's string. On any exception it
 * passes the transaction id, the controller and method names, and either the bound request or the
 * raw body text to ControllerBase.ExceptionHandling, and throws the response that method builds as
 * an HttpResponseException.
 */
using System;
using System.Reflection;
using System.Web.Http;
using System.IO;
using System.Net.Http;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.COM.UTIL;
using Newtonsoft.Json;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System.Web;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public class PatientInfoServiceController : ApiController
    {
        /// <summary>
        /// The business-layer object is created with the controller, so all four actions on one
        /// controller instance go through the same object.
        /// </summary>
        private readonly PatientInfoServiceBL bl = new PatientInfoServiceBL();

        /// <summary>
        /// Returns the request body as text, used only to record what was sent when the typed
        /// parameter came back null. Parameter binding has already read the body by then, which is
        /// why the stream must be rewound before it is read.
        /// </summary>
        async Task<string> GetRawPostData()
        {
            Stream inputStream = await Request.Content.ReadAsStreamAsync();
            using (inputStream)
            {
                inputStream.Seek(0, SeekOrigin.Begin); //IMPORTANT: Reset position to zero to read from the beginning.

                using (StreamReader reader = new StreamReader(inputStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Looks up an MPI id from a GetMPIIdRequestObject; the steps traced here are repeated by
        /// the other three actions.
        /// </summary>
        [HttpPost]
        [RequireHttps]
        public string GetMPIId(GetMPIIdRequestObject obj)
        {
            //init log
            string strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            // The transaction id and methodBase are captured before the try block so the catch
            // blocks can still log them. Here ReflectedType.Name PatientInfoServiceController
            // becomes PatientInfoService, and Name is GetMPIId.
            var methodBase = MethodBase.GetCurrentMethod();
            // Stays empty unless binding failed, in which case it holds the body text for the
            // error log.
            string strRawRequest = string.Empty;
            string strReturn = string.Empty;

            try
            {
                // A null parameter means the body was missing or did not bind to the request type.
                // The raw body is read so that both the exception message and the error log show
                // what arrived.
                if (null == obj)
                {
                    strRawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + strRawRequest);
                }

                // The start entry is written only once a request object exists, so the null-body
                // path is logged only through ExceptionHandling.
                Controllers.ControllerBase.TransLogBizStart(strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj);

                // The transaction id and the institution OID taken from the request headers travel
                // with the request object, and the string the business layer returns becomes the
                // action's return value.
                strReturn = bl.GetMPIIdLogic(strTransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                // Both success logs run only after the business call returns; if anything before
                // them throws, neither is written and control goes to the catch blocks.
                Controllers.ControllerBase.TransLogFileWrite("Success", null, obj, strReturn, methodBase.Name);
                Controllers.ControllerBase.TransLogSUCCESS(true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj, strReturn);
            }
            catch (ArgumentException ex)
            {
                // The ArgumentException raised for a null body lands here, so the raw body text is
                // logged in place of the null object; a bound request is logged as the object
                // itself.
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }
            catch (Exception ex)
            {
                // Any other failure, whether from logging or the business layer, is split the same
                // way. Throwing the response built by ExceptionHandling makes Web API send it
                // instead of a string.
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }
            // This line is reached only when no exception occurred, because every catch path
            // leaves through HttpResponseException.
            return strReturn;
        }

        /// <summary>
        /// Follows the same steps as GetMPIId, but takes a GetMPIIdBySSNRequestObject and calls
        /// GetMPIIdBySSNLogic.
        /// </summary>
        [HttpPost]
        [RequireHttps]
        public string GetMPIIdBySSN(GetMPIIdBySSNRequestObject obj)
        {
            //init log
            string strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            // The names logged for this action are PatientInfoService and GetMPIIdBySSN.
            var methodBase = MethodBase.GetCurrentMethod();
            string strRawRequest = string.Empty;
            string strReturn = string.Empty;

            try
            {
                if (null == obj)
                {
                    // The body is read only on this path; for a bound request strRawRequest stays
                    // empty and is never logged.
                    strRawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + strRawRequest);
                }

                Controllers.ControllerBase.TransLogBizStart(strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj);

                // This call is the only step that differs from the other actions, and its string
                // is returned unchanged.
                strReturn = bl.GetMPIIdBySSNLogic(strTransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                Controllers.ControllerBase.TransLogFileWrite("Success", null, obj, strReturn, methodBase.Name);
                Controllers.ControllerBase.TransLogSUCCESS(true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj, strReturn);
            }
            catch (ArgumentException ex)
            {
                // As in GetMPIId, the body text stands in for the null object in the error log.
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }
            catch (Exception ex)
            {
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }

            // This line is reached only on success.
            return strReturn;
        }

        /// <summary>
        /// Follows the same steps as GetMPIId, but takes a GetSSNRequestObject and calls
        /// GetSSNLogic, logging the method name GetSSN.
        /// </summary>
        [HttpPost]
        [RequireHttps]
        public string GetSSN(GetSSNRequestObject obj)
        {
            //init log
            string strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            var methodBase = MethodBase.GetCurrentMethod();
            string strRawRequest = string.Empty;
            string strReturn = string.Empty;

            try
            {
                if (null == obj)
                {
                    strRawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + strRawRequest);
                }

                Controllers.ControllerBase.TransLogBizStart(strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj);

                // The institution OID from the headers goes to GetSSNLogic together with the
                // request and the transaction id.
                strReturn = bl.GetSSNLogic(strTransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                Controllers.ControllerBase.TransLogFileWrite("Success", null, obj, strReturn, methodBase.Name);
                Controllers.ControllerBase.TransLogSUCCESS(true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj, strReturn);
            }
            catch (ArgumentException ex)
            {
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }
            catch (Exception ex)
            {
                // Failures other than the null-body case take this branch with the same split
                // between body text and request object.
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Follows the same steps as GetMPIId, but takes a GetPatientIdRequestObject and calls
        /// GetPatientIdLogic, logging the method name GetPatientId.
        /// </summary>
        [HttpPost]
        [RequireHttps]
        public string GetPatientId(GetPatientIdRequestObject obj)
        {
            //init log
            string strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            var methodBase = MethodBase.GetCurrentMethod();
            string strRawRequest = string.Empty;
            string strReturn = string.Empty;

            try
            {
                if (null == obj)
                {
                    strRawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + strRawRequest);
                }

                Controllers.ControllerBase.TransLogBizStart(strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj);

                // The institution OID from the headers goes to GetPatientIdLogic together with the
                // request and the transaction id.
                strReturn = bl.GetPatientIdLogic(strTransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                Controllers.ControllerBase.TransLogFileWrite("Success", null, obj, strReturn, methodBase.Name);
                Controllers.ControllerBase.TransLogSUCCESS(true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj, strReturn);
            }
            catch (ArgumentException ex)
            {
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }
            catch (Exception ex)
            {
                // A null request reaches this branch only if reading the raw body itself threw, so
                // strRawRequest may still be empty here.
                if (null == obj)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: strRawRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling(ex, true, strTransactionID, methodBase.ReflectedType.Name.Replace("Controller", ""), methodBase.Name, obj: obj));
                }
            }
            // This line is reached only when no exception occurred.
            return strReturn;
        }
    }
}
