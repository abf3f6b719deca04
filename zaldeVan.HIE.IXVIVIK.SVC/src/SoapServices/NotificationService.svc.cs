/*
 * Exposes six SOAP operations around NotificationServiceBL, each following one sequence: new
 * transaction ID, start record, one business call, file and success records, return. Four
 * operations take a plain query string and pass it on without checks. The other two,
 * AddNotificationInfo and AddReferralStatus, take objects and first reject a null request by
 * capturing the raw SOAP message and throwing ArgumentException. Every business call gets the
 * request, the transaction ID and a null third argument. Any exception leaves as an
 * HttpResponseException from ControllerBase.ExceptionHandling, carrying the transaction ID, the
 * operation name and the request, so nothing is returned on failure.
 */
using System;
using System.Web.Http;
using System.Reflection;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    /// <summary>
    /// ReflectedType.Name here is NotificationService, which contains no "Controller", so every
    /// Replace("Controller", "") below passes the class name through unchanged.
    /// </summary>
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// One business object serves all six operations of this service object; each call hands it
        /// the request, the per-call transaction ID and null.
        /// </summary>
        NotificationServiceBL bl = new NotificationServiceBL();

        /// <summary>
        /// Get notification information
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT[] GetNotificationInfo(string reqQuery)
        {
            // A fresh ID per call ties the start record, the business call, the success record and
            // any exception record together, while TransLogFileWrite receives only the method
            // name.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            // Stays null until the business call returns; a null array from the business layer is
            // recorded and returned as it is.
            zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT[] result = null;

            try
            {
                // reqQuery has no null check, so a null or empty query goes straight to the start
                // record and the business layer, and whatever they throw is wrapped below.
                Controllers.ControllerBase.TransLogBizStart<string>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);

                result = bl.GetNotificationInfo(reqQuery, transactionID, null);

                Controllers.ControllerBase.TransLogFileWrite<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT[]>("Success", null, reqQuery, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT[]>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery, result);
            }
            catch (ArgumentException agEx)
            {
                // The query string is the only request data, so both arms pass it to
                // ExceptionHandling<string>; this arm and the general one produce the same kind of
                // HttpResponseException.
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }

            // Only reached after both success records, since every catch arm throws.
            return result;
        }

        /// <summary>
        /// Get attachment
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT[] GetAttachment(string reqQuery)
        {
            // Same sequence as GetNotificationInfo; only the business call and the
            // Attachment_INOUT[] result type used in the records differ.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT[] result = null;

            try
            {
                Controllers.ControllerBase.TransLogBizStart<string>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);

                result = bl.GetAttachment(reqQuery, transactionID, null);

                Controllers.ControllerBase.TransLogFileWrite<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT[]>("Success", null, reqQuery, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT[]>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery, result);
            }
            catch (ArgumentException agEx)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }

            return result;
        }

        /// <summary>
        /// Add notification information
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string AddNotificationInfo(AddDocumentRequestObject obj)
        {
            // Unlike the query operations, this one takes an object, so it needs the null guard
            // and the two-way payload choice in its catch arms.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string exceptionRequest = string.Empty;
            // Starts as an empty string rather than null; on success it holds whatever
            // bl.AddNotificationInfo returns, and on failure the method throws instead of
            // returning it.
            string result = string.Empty;

            try
            {
                // The raw request message is captured before throwing so ExceptionHandling still
                // has something to record when no object arrived; the ArgumentException lands in
                // this method's first catch arm.
                if (obj == null)
                {
                    exceptionRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + exceptionRequest);
                }

                Controllers.ControllerBase.TransLogBizStart<AddDocumentRequestObject>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                result = bl.AddNotificationInfo(obj, transactionID, null);

                Controllers.ControllerBase.TransLogFileWrite<AddDocumentRequestObject, string>("Success", null, obj, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<AddDocumentRequestObject, string>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
            }
            catch (ArgumentException agEx)
            {
                // With obj null, the captured message text is passed as a string; otherwise the
                // typed request goes to ExceptionHandling.
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<AddDocumentRequestObject>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<AddDocumentRequestObject>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }

            return result;
        }

        /// <summary>
        /// Add referral status
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus AddReferralStatus(zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus obj)
        {
            // Same guarded sequence as AddNotificationInfo, but the request and the result share
            // the ReferralStatus type.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string exceptionRequest = string.Empty;
            // Starts as the request itself, but a successful call replaces it with the business
            // layer's return, and every failure path throws, so the caller never gets this first
            // value back.
            zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus result = obj;

            try
            {
                if (obj == null)
                {
                    exceptionRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + exceptionRequest);
                }

                Controllers.ControllerBase.TransLogBizStart<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                result = bl.AddReferralStatus(obj, transactionID, null);

                // Request and result are both ReferralStatus, so the file and success records take
                // that type for both type arguments.
                Controllers.ControllerBase.TransLogFileWrite<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>("Success", null, obj, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
            }
            catch (ArgumentException agEx)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex)
            {
                // obj can be null here without the guard's ArgumentException, for instance if
                // reading the raw message from OperationContext failed; exceptionRequest is then
                // still empty and is what gets passed.
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }

            return result;
        }

        /// <summary>
        /// Get referral status history
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus GetReferralStatusHistory(string reqQuery)
        {
            // Same query-string sequence as GetNotificationInfo; the query is passed on without
            // checks, and a single ReferralStatus, possibly null, is returned.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus result = null;

            try
            {
                Controllers.ControllerBase.TransLogBizStart<string>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);

                result = bl.GetReferralStatusHistory(reqQuery, transactionID, null);

                Controllers.ControllerBase.TransLogFileWrite<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>("Success", null, reqQuery, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery, result);
            }
            catch (ArgumentException agEx)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }

            return result;
        }

        /// <summary>
        /// Get current referral status
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus GetCurrentReferralStatus(string reqQuery)
        {
            // Same as GetReferralStatusHistory except for the business method called; both return
            // one ReferralStatus for the given query string.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus result = null;

            try
            {
                Controllers.ControllerBase.TransLogBizStart<string>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);

                result = bl.GetCurrentReferralStatus(reqQuery, transactionID, null);

                Controllers.ControllerBase.TransLogFileWrite<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>("Success", null, reqQuery, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<string, zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery, result);
            }
            catch (ArgumentException agEx)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery));
            }

            // Every catch arm throws, so this line returns a result only after both success
            // records have been written.
            return result;
        }
    }
}
