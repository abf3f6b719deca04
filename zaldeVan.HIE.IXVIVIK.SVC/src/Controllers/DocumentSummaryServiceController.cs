/*
 * Exposes two HTTPS-only POST actions that pass each request, a new transaction ID and the
 * institution OID from the request headers to a shared summary business-logic object. Each action
 * follows the exchange controller's steps: reject a null body after capturing its raw text, log
 * the start, call the logic, and turn any exception into an HttpResponseException through
 * ControllerBase.ExceptionHandling. The success entries are written only when
 * ControllerBase.CdaMergerServiceLogEnable is true.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using zaldeVan.GLOBAL.Model.COM.CPX;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public class DocumentSummaryServiceController : ApiController
    {
        /// <summary>
        /// Rewinds the request stream, which binding may already have read, and returns its full
        /// text. It is used only to report a request that could not be bound.
        /// </summary>
        private async Task<string> getRawPostData()
        {
            using (System.IO.Stream contents = await Request.Content.ReadAsStreamAsync())
            {
                // make body again readable for further steps
                contents.Seek(0, System.IO.SeekOrigin.Begin);
                using (var reader = new System.IO.StreamReader(contents))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// The logic methods take the request first, then the transaction ID, then the institution
        /// OID, an order that differs from the exchange logic.
        /// </summary>
        readonly BIZ.OperationLogic.DocumentSummaryServiceBL bl = new BIZ.OperationLogic.DocumentSummaryServiceBL();

        [RequireHttps]
        [HttpPost]
        public GetMedicalHistoryResponseObject GetMedicalHistory(GetMedicalHistoryRequestObject obj)
        {
            // Taken before the try so the start, success and error entries share one ID. The
            // logged class name is DocumentSummaryService.
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            GetMedicalHistoryResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    // Blocks until the body is read. The text goes into the exception message and
                    // is logged in place of the null object.
                    RawRequest = getRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                // The start entry is written whether or not success logging is enabled, so with
                // the flag off a successful call leaves only this entry from the controller.
                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                result = bl.GetMedicalHistory(obj, TransactionID, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                // When the flag is false, both the file log and the success log are skipped.
                // Failures are still reported through ExceptionHandling.
                if (ControllerBase.CdaMergerServiceLogEnable)
                {
                    ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                    ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
                }
            }
            catch (ArgumentException aex)
            {
                // Both catch blocks pass the same arguments: RawRequest when binding failed, and
                // obj otherwise.
                if (obj == null)
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(aex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, RawRequest));
                else
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(aex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
            }
            catch (Exception ex)
            {
                if (obj == null)
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, RawRequest));
                else
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps as GetMedicalHistory but calls GetSelfHealthCareInformation, with
        /// the same argument order and the same flag-controlled success logging.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public GetSelfHealthCareInformationResponseObject GetSelfHealthCareInformation(GetSelfHealthCareInformationRequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            GetSelfHealthCareInformationResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = getRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                result = bl.GetSelfHealthCareInformation(obj, TransactionID, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                if (ControllerBase.CdaMergerServiceLogEnable)
                {
                    ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                    ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
                }
            }
            catch (ArgumentException aex)
            {
                if (obj == null)
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(aex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, RawRequest));
                else
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(aex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
            }
            catch (Exception ex)
            {
                if (obj == null)
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, RawRequest));
                else
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
            }
            // Reached only on success, because every failure path leaves by throwing.
            return result;
        }

    }
}
