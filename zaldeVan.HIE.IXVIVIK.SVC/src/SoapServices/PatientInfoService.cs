/*
 * Implements four patient lookup operations for a service contract. Each one wraps a single call
 * into PatientInfoServiceBL with the same logging and error translation. Every operation takes a
 * fresh transaction ID, logs a start entry with the request, calls the business method, then
 * writes a success entry to a file log and to a database log before returning the string result. A
 * null request becomes an ArgumentException that carries the raw incoming message. Any exception,
 * including one thrown by the logging calls, goes to ControllerBase.ExceptionHandling and is
 * rethrown as an HttpResponseException.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Reflection;

using zaldeVan.HIE.IXVIVIK.SVC.Controllers;

using zaldeVan.GLOBAL.Model;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    /// <summary>
    /// The four operations differ only in request type and business method, so a change to the
    /// logging or error flow has to be made in all of them.
    /// </summary>
    public class PatientInfoService : IPatientInfoService
    {
        /// <summary>
        /// A single business-logic instance is created with each service instance and shared by all
        /// four operations; each call passes its own transaction ID, so no per-request state is
        /// kept on this field.
        /// </summary>
        PatientInfoServiceBL bl = new PatientInfoServiceBL();

        #region IPatientInfoService
        /// <summary>
        /// Returns whatever GetMPIIdLogic yields for the request; the value is returned only after
        /// both success logs have been written without throwing.
        /// </summary>
        public string GetMPIId(GetMPIIdRequestObject obj)
        {
            // The same ID ties together the start log, the success logs and any error report for
            // this one call, so it is taken before anything else can fail.
            string aTransID = ControllerBase.GetNewTransactionID();
            // The method's reflected type and name label every log entry. The type name
            // "PatientInfoService" contains no "Controller", so the Replace leaves it unchanged
            // and the entries read PatientInfoService and GetMPIId.
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string strResult = string.Empty;

            try
            {
                // A missing request body cannot be logged as an object, so the raw message text
                // from the current operation context is captured instead and placed in the
                // exception message; the throw lands in the ArgumentException handler just below.
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                // The start entry is written only for a non-null request, so a null request
                // produces an error record with no matching start record.
                ControllerBase.TransLogBizStart<GetMPIIdRequestObject>(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                                
                // The third argument is always passed as null in this class.
                strResult = bl.GetMPIIdLogic(aTransID, obj, null);

                // The file log is written before the database log; if either throws, the catch
                // blocks report the call as failed even though the business call has already
                // succeeded.
                ControllerBase.TransLogFileWrite<GetMPIIdRequestObject, string>("Success", null, obj, strResult, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<GetMPIIdRequestObject, string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, strResult); //DB Log
            }
            catch (ArgumentException e)
            {
                // The null test decides what is attached to the error report. When obj is null,
                // the captured message text is attached; otherwise the request object is. This
                // covers both the self-thrown invalid-request case and an ArgumentException raised
                // by the business logic.
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }
            catch (Exception e)
            {
                // Other exceptions are handled exactly like ArgumentException, with the same
                // null-based choice of what to attach, so the separate handler above does not
                // change the outcome.
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }
            // This line is reached only when every step in the try block succeeded, because every
            // catch path ends in a throw.
            return strResult;
        }

        /// <summary>
        /// Follows the same steps as GetMPIId, but the business call is GetMPIIdBySSNLogic and the
        /// request type is GetMPIIdBySSNRequestObject.
        /// </summary>
        public string GetMPIIdBySSN(GetMPIIdBySSNRequestObject obj)
        {
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string strResult = string.Empty;

            try
            {
                // Assumes a current operation context with a request context; the raw message is
                // read only on this null path.
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                ControllerBase.TransLogBizStart<GetMPIIdBySSNRequestObject>(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // Any exception from the business call skips both success logs and goes straight
                // to the handlers below.
                strResult = bl.GetMPIIdBySSNLogic(aTransID, obj, null);

                ControllerBase.TransLogFileWrite<GetMPIIdBySSNRequestObject, string>("Success", null, obj, strResult, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<GetMPIIdBySSNRequestObject, string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, strResult); //DB Log
            }
            catch (ArgumentException e)
            {
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }
            catch (Exception e)
            {
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }

            return strResult;
        }

        /// <summary>
        /// Follows the same steps as GetMPIId for GetSSNRequestObject, with GetSSNLogic producing
        /// the returned string.
        /// </summary>
        public string GetSSN(GetSSNRequestObject obj)
        {
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string strResult = string.Empty;

            try
            {
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                ControllerBase.TransLogBizStart<GetSSNRequestObject>(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // The result string is logged unchanged to both the file log and the database log
                // after this call.
                strResult = bl.GetSSNLogic(aTransID, obj, null);

                ControllerBase.TransLogFileWrite<GetSSNRequestObject, string>("Success", null, obj, strResult, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<GetSSNRequestObject, string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, strResult); //DB Log
            }
            catch (ArgumentException e)
            {
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }
            catch (Exception e)
            {
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }
            return strResult;
        }

        /// <summary>
        /// Follows the same steps as GetMPIId for GetPatientIdRequestObject, with GetPatientIdLogic
        /// producing the returned string.
        /// </summary>
        public string GetPatientId(GetPatientIdRequestObject obj)
        {
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string strResult = string.Empty;

            try
            {
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                ControllerBase.TransLogBizStart<GetPatientIdRequestObject>(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // Uses the shared bl instance with this call's own transaction ID, like the other
                // three operations.
                strResult = bl.GetPatientIdLogic(aTransID, obj, null);

                ControllerBase.TransLogFileWrite<GetPatientIdRequestObject, string>("Success", null, obj, strResult, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<GetPatientIdRequestObject, string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, strResult); //DB Log
            }
            catch (ArgumentException e)
            {
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }
            catch (Exception e)
            {
                if (obj == null)
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, strRequestInfo);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
                else
                {
                    var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                    throw new System.Web.Http.HttpResponseException(resp);
                }
            }

            // An empty string is the initial value, but it cannot reach the caller by that route,
            // since a failure throws rather than falling through to here.
            return strResult;
        }
        #endregion        
    }
}
