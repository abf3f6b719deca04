/*
 * Exposes three service operations that each wrap one call into EmergencyExchangeServiceBL with
 * transaction logging and error translation. Each operation takes a fresh transaction ID and the
 * running method's reflection info, logs the start with the request, calls the business object,
 * then writes the success logs. Any exception is passed with that ID to
 * ControllerBase.ExceptionHandling and rethrown as an HttpResponseException, so start, success and
 * failure entries share one ID. Success logging for the EGYT list query depends on an app setting;
 * the other two log success whenever the business call returns.
 */
using System;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using System.ServiceModel;
using System.Reflection;
using System.Web.Http;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System.Configuration;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    public class EmergencyExchangeService : IEmergencyExchangeService
    {
        /// <summary>
        /// One business-logic instance per service object, shared by all three operations below.
        /// </summary>
        private EmergencyExchangeServiceBL bl = new EmergencyExchangeServiceBL();
        //emergency파일전송등록제어
        public AddDocumentERResponseObject AddDocumentER(AddDocumentERRequestObject obj)
        {
            // A new ID per call, handed to the start log, the business call, the success log and
            // ExceptionHandling so one request's entries can be matched.
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            // Gives the logs this class name through ReflectedType.Name and the current method
            // name through Name.
            MethodBase MBase = MethodBase.GetCurrentMethod();
            string strReqObj = string.Empty;
            AddDocumentERResponseObject resObj = null;
            try
            {
                // A null request becomes an ArgumentException inside the try, so it takes the same
                // catch and logging path as business errors, and no start entry is written for it.
                if(obj == null)
                {
                    // With no typed object to log, the raw incoming message text is kept in
                    // strReqObj, and the catch logs this string instead of obj.
                    strReqObj = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new System.ArgumentException("InvalidRequest: Your request is " + strReqObj);
                }
                ControllerBase.TransLogBizStart<AddDocumentERRequestObject>(strTransactionID, MBase.ReflectedType.Name, MBase.Name, obj);

                // The transaction ID goes first here, while the two query methods below pass it
                // second; the third argument is null in every business call in this class.
                resObj = this.bl.AddDocument(strTransactionID, obj, null);

                //성공로그
                ControllerBase.TransLogFileWrite<AddDocumentERRequestObject, AddDocumentERResponseObject>("Success", null, obj, resObj, MBase.Name);
                ControllerBase.TransLogSUCCESS<AddDocumentERRequestObject, AddDocumentERResponseObject>(true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, obj, resObj);
                
            }
            catch (System.ArgumentException ex)
            {
                // Logs the raw message string when obj is null, otherwise the typed request. This
                // catch must stay above the general one, because C# rejects a more specific catch
                // placed after a general one.
                if(obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, strReqObj));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, obj));
                }
            }
            catch (System.Exception ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, strReqObj));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, obj));
                }
            }
            // Every catch rethrows, so this line is reached only when the business call and the
            // logging succeed.
            return resObj;
        }

       public NotificationER[] GetNotificationInfoER(string reqQuery)
        {
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            NotificationER[] resObj = null;
            try
            {
                // reqQuery is logged and passed on as given, with no null check, so a null query
                // goes straight to the business object.
                ControllerBase.TransLogBizStart<string>(strTransactionID
                    , MBase.ReflectedType.Name
                    , MBase.Name
                    , reqQuery);
                
                resObj = this.bl.GetNotificationInfo(reqQuery, strTransactionID, null);

                ControllerBase.TransLogFileWrite<string, NotificationER[]>("Success", null, reqQuery, resObj,MBase.Name);
                ControllerBase.TransLogSUCCESS<string, NotificationER[]>(true
                    , strTransactionID
                    , MBase.ReflectedType.Name
                    , MBase.Name
                    , reqQuery
                    , resObj);
            }
            catch (System.ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(
                ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, reqQuery));
            }
            catch (System.Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(
                    ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// Set once when the type is initialised, so a config change takes effect only after the
        /// app domain restarts. A missing key yields null, which Convert.ToBoolean treats as false.
        /// </summary>
        private static readonly string SupportCommonLogEnable = ConfigurationManager.AppSettings["SupportCommonLogEnable"];
        public EgytListInfoInqireResponseModel GetEgytListInfoInqire(string reqQuery)
        {
            EgytListInfoInqireResponseModel resObj = null;
            var strTransactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase MBase = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart<string>(strTransactionID
                    , MBase.ReflectedType.Name
                    , MBase.Name
                    , reqQuery);
                
                resObj = this.bl.GetEgytListInfoInqire(reqQuery, strTransactionID, null);
                // Accepts "true" or "false" in any case. Other text makes Convert.ToBoolean throw
                // a FormatException, which the general catch turns into an error response even
                // though the business call succeeded. When the value is false, only the start
                // entry is written.
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, EgytListInfoInqireResponseModel>("Success", null, reqQuery, resObj,MBase.Name);
                    ControllerBase.TransLogSUCCESS<string, EgytListInfoInqireResponseModel>(true
                        , strTransactionID
                        , MBase.ReflectedType.Name
                        , MBase.Name
                        , reqQuery
                        , resObj);
                }

            }
            catch (System.ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(
                ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, reqQuery));
            }
            catch (System.Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(
                    ControllerBase.ExceptionHandling(ex, true, strTransactionID, MBase.ReflectedType.Name, MBase.Name, reqQuery));
            }

            return resObj;
        }
   }
}
