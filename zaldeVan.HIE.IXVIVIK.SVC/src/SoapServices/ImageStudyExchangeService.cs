/*
 * Exposes five service operations for image-study documents, each a thin wrapper around one
 * ImageStudyExchangeServiceBL method. Each call draws a new transaction ID and rejects a null
 * request by raising an ArgumentException that carries the raw incoming message. It then logs the
 * start, calls the business method, and writes a file log and a success log. Any exception,
 * including the null-request one, goes with the transaction ID to ControllerBase.ExceptionHandling
 * and is rethrown as an HttpResponseException. GetAttachmentIS reuses the GetDocumentIS request
 * and response types but routes to its own business method, and GetImageStudy returns a plain
 * string.
 */
using System;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using System.ServiceModel;
using System.Reflection;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System.Web.Http;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    /// <summary>
    /// Every log call removes any "Controller" text from the class name. ImageStudyExchangeService
    /// contains none, so the logged service name is ImageStudyExchangeService unchanged.
    /// </summary>
    public class ImageStudyExchangeService : IImageStudyExchangeService
    {
        /// <summary>
        /// One business object per service instance, shared by all five operations.
        /// </summary>
        private ImageStudyExchangeServiceBL bl = new ImageStudyExchangeServiceBL();

        public GetDocumentMetaInfoISResponseObject GetDocumentMetaInfoIS(GetDocumentMetaInfoISRequestObject obj)
        {
            // The new ID links this request's start, success and error entries, and it is also
            // passed to the business method.
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            string strReqObj = string.Empty;
            GetDocumentMetaInfoISResponseObject resObj = null;
            try
            {
                // Raising the error inside the try routes a null request through the catch blocks
                // below, so it is logged and answered like any other failure.
                if (obj == null)
                {
                    // OperationContext.Current is the context of the WCF call being served; the
                    // request message's text is kept because there is no typed object to log.
                    strReqObj = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new System.ArgumentException("InvalidRequest: Your request is " + strReqObj);
                }

                // Written only after the null check passes, so a null request gets an error entry
                // from ExceptionHandling but no start entry.
                ControllerBase.TransLogBizStart<GetDocumentMetaInfoISRequestObject>(strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj);

                // Takes the transaction ID first, the request second and null third; every
                // business call in this class uses the same order.
                resObj = this.bl.GetDocumentMetaInfoISLogic(strTransactionID, obj, null);

                //성공로그
                ControllerBase.TransLogFileWrite<GetDocumentMetaInfoISRequestObject, GetDocumentMetaInfoISResponseObject>("Success", null, obj, resObj, MBase.Name);
                // Runs only when the business method and the file log both return without
                // throwing.
                ControllerBase.TransLogSUCCESS<GetDocumentMetaInfoISRequestObject, GetDocumentMetaInfoISResponseObject>(true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj, resObj);

            }
            catch (System.ArgumentException ex)
            {
                // obj is null here only when the null check raised the exception, so strReqObj
                // then holds the captured raw message; otherwise the typed request is logged.
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            catch (System.Exception ex)
            {
                // Same choice for any other exception. If obj is null here, reading the raw
                // message threw before it was stored, so strReqObj is still the empty string.
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            // Every catch rethrows, so this is reached only on success.
            return resObj;
        }

        /// <summary>
        /// Same wrapper shape as GetDocumentMetaInfoIS: null check, start log, business call,
        /// success logs, and the same error translation.
        /// </summary>
        public AddDocumentISResponseObject AddDocumentIS(AddDocumentISRequestObject obj)
        {
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            string strReqObj = string.Empty;
            AddDocumentISResponseObject resObj = null;
            try
            {
                // A null request fails before any business work starts, so nothing is passed to
                // AddDocumentISLogic.
                if (obj == null)
                {
                    strReqObj = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new System.ArgumentException("InvalidRequest: Your request is " + strReqObj);
                }
                ControllerBase.TransLogBizStart<AddDocumentISRequestObject>(strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj);

                // Whatever AddDocumentISLogic returns, null included, is logged as the result and
                // returned unchanged.
                resObj = this.bl.AddDocumentISLogic(strTransactionID, obj, null);

                //성공로그
                ControllerBase.TransLogFileWrite<AddDocumentISRequestObject, AddDocumentISResponseObject>("Success", null, obj, resObj, MBase.Name);
                ControllerBase.TransLogSUCCESS<AddDocumentISRequestObject, AddDocumentISResponseObject>(true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj, resObj);

            }
            catch (System.ArgumentException ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            catch (System.Exception ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            return resObj;
        }

        /// <summary>
        /// Uses the same request and response types as GetAttachmentIS below; only the business
        /// method called differs.
        /// </summary>
        public GetDocumentISResponseObject GetDocumentIS(GetDocumentISRequestObject obj)
        {
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            string strReqObj = string.Empty;
            GetDocumentISResponseObject resObj = null;
            try
            {
                if (obj == null)
                {
                    strReqObj = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new System.ArgumentException("InvalidRequest: Your request is " + strReqObj);
                }
                ControllerBase.TransLogBizStart<GetDocumentISRequestObject>(strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj);

                // An exception from GetDocumentISLogic skips both success log calls and reaches
                // the catch blocks with obj non-null.
                resObj = this.bl.GetDocumentISLogic(strTransactionID, obj, null);

                //성공로그
                ControllerBase.TransLogFileWrite<GetDocumentISRequestObject, GetDocumentISResponseObject>("Success", null, obj, resObj, MBase.Name);
                ControllerBase.TransLogSUCCESS<GetDocumentISRequestObject, GetDocumentISResponseObject>(true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj, resObj);

            }
            catch (System.ArgumentException ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            catch (System.Exception ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            return resObj;
        }

        /// <summary>
        /// Has the same signature as GetDocumentIS. The routing to GetAttachmentISLogic and the
        /// method name in the logs are what keep the two operations apart.
        /// </summary>
        public GetDocumentISResponseObject GetAttachmentIS(GetDocumentISRequestObject obj)
        {
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            string strReqObj = string.Empty;
            GetDocumentISResponseObject resObj = null;
            try
            {
                if (obj == null)
                {
                    strReqObj = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new System.ArgumentException("InvalidRequest: Your request is " + strReqObj);
                }
                ControllerBase.TransLogBizStart<GetDocumentISRequestObject>(strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj);

                // Calls GetAttachmentISLogic rather than GetDocumentISLogic, with the same
                // argument order as the other operations.
                resObj = this.bl.GetAttachmentISLogic(strTransactionID, obj, null);

                //성공로그
                ControllerBase.TransLogFileWrite<GetDocumentISRequestObject, GetDocumentISResponseObject>("Success", null, obj, resObj, MBase.Name);
                // Because MBase.Name is GetAttachmentIS, this entry is recorded under the
                // attachment operation even though the types match GetDocumentIS.
                ControllerBase.TransLogSUCCESS<GetDocumentISRequestObject, GetDocumentISResponseObject>(true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj, resObj);

            }
            catch (System.ArgumentException ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            catch (System.Exception ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            return resObj;
        }
        /// <summary>
        /// Returns the business result as a plain string rather than a response object.
        /// </summary>
        public String GetImageStudy(GetImageStudyRequestObject obj)
        {
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            string strReqObj = string.Empty;
            // Stays null until the business call returns, and is returned only on the success
            // path.
            String resObj = null;
            try
            {
                if (obj == null)
                {
                    strReqObj = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new System.ArgumentException("InvalidRequest: Your request is " + strReqObj);
                }
                ControllerBase.TransLogBizStart<GetImageStudyRequestObject>(strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj);

                // The result string is passed to the success logs and returned as is.
                resObj = this.bl.GetImageStudyLogic(strTransactionID, obj, null);

                //성공로그
                ControllerBase.TransLogFileWrite<GetImageStudyRequestObject, string>("Success", null, obj, resObj, MBase.Name);
                // The response type argument is string here to match the return value of
                // GetImageStudyLogic.
                ControllerBase.TransLogSUCCESS<GetImageStudyRequestObject, string>(true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj, resObj);

            }
            catch (System.ArgumentException ex)
            {
                // As in the other operations, the null-request case logs strReqObj, and any other
                // failure logs the typed request.
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            catch (System.Exception ex)
            {
                if (obj == null)
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, strReqObj));
                }
                else
                {
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name.Replace("Controller", ""), MBase.Name, obj));
                }
            }
            // Reached only when no exception was thrown, since every catch above rethrows.
            return resObj;
        }
    }
}
