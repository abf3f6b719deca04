/*
 * Exposes three consent operations as thin wrappers, each handing its request to one
 * ConsentServiceBL method and recording the outcome. Every operation runs the same sequence: take
 * a fresh transaction ID, reject a null request, log the business start, call the logic, then
 * write the success file log and the success transaction record in that order. Any exception
 * raised in that sequence, including one from a logging call, is passed to
 * ControllerBase.ExceptionHandling and rethrown as an HttpResponseException. The caller therefore
 * gets either the logic's response object or an exception.
 */
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System;
using System.ServiceModel;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;
using System.Reflection;
using System.Web.Http;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    public class ConsentService : IConsentService
    {
        /// <summary>
        /// Created with the service object and shared by GetConsentStatus, AddConsent and
        /// AddConsentTemp on that object; none of them creates its own instance.
        /// </summary>
        ConsentServiceBL bl = new ConsentServiceBL();   
        public GetConsentStatusResponseObject GetConsentStatus(GetConsentStatusRequestObject obj)
        {
            // Taken before the try block so both catch branches can tag the error with the same ID
            // that the start and success logs use.
            var strTransID = ControllerBase.GetNewTransactionID();
            // GetCurrentMethod yields this method, so methodInfo.Name is "GetConsentStatus" and
            // ReflectedType.Name is "ConsentService". Replace("Controller", "") leaves that name
            // unchanged because it does not contain "Controller".
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            GetConsentStatusResponseObject retObj = null;
            try
            {
                // A null obj gives no typed data to log, so the raw message text from the current
                // OperationContext is saved into inputRequest before throwing. The
                // ArgumentException catch below then logs that text in place of the object.
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                // Runs only after the null check, so a start entry is written just for non-null
                // requests.
                ControllerBase.TransLogBizStart<GetConsentStatusRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                retObj = bl.GetConsentStatusLogic(strTransID, obj, null);
                // Both success records are written after the logic returns. If either of them
                // throws, the catch below reports an error to the caller even though the logic has
                // already run.
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<GetConsentStatusRequestObject, GetConsentStatusResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                // The null test picks the ExceptionHandling overload: the non-generic one receives
                // the saved raw message text, the generic one receives the typed request object.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetConsentStatusRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex1)
            {
                // Covers failures from the logic or from the logging calls, with the same overload
                // choice as the ArgumentException branch above.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetConsentStatusRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            // Reached only when the try block completes, since every catch path rethrows.
            return retObj;
        }

        /// <summary>
        /// Same sequence as GetConsentStatus, with AddConsentRequestObject typing the logs and
        /// AddConsentLogic doing the work.
        /// </summary>
        public AddConsentResponseObject AddConsent(AddConsentRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            AddConsentResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<AddConsentRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                retObj = bl.AddConsentLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<AddConsentRequestObject, AddConsentResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<AddConsentRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex1)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<AddConsentRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }
        /// <summary>
        /// Uses the same request and response types as AddConsent and differs only in calling
        /// AddConsentTempLogic. The logs tell the two apart only by methodInfo.Name,
        /// "AddConsentTemp" here.
        /// </summary>
        public AddConsentResponseObject AddConsentTemp(AddConsentRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            AddConsentResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<AddConsentRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                retObj = bl.AddConsentTempLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<AddConsentRequestObject, AddConsentResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<AddConsentRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex1)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<AddConsentRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }
    }
}
