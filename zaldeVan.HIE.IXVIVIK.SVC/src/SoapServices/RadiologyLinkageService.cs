/*
 * Implements the radiology linkage contract. It offers five operations that read or write linkage
 * lists and patient ID mappings through static RadiologyLinkageServiceBL methods. Each call takes
 * a new transaction ID, writes a start log, calls the business method with the request and that
 * ID, and then writes a file log and a database log before returning. Any exception is passed to
 * ControllerBase.ExceptionHandling and rethrown as an HttpResponseException. The two read
 * operations take a plain query string and do no null check. The three write operations reject a
 * null request by capturing the raw incoming message and throwing an ArgumentException.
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
    /// Holds no fields; every operation calls static business methods, so nothing is shared between
    /// calls apart from what ControllerBase keeps.
    /// </summary>
    public class RadiologyLinkageService : IRadiologyLinkageService
    {
        /// <summary>
        /// Returns the array produced by the business layer for the query string; result stays null
        /// only up to the business call, and any failure throws instead of returning.
        /// </summary>
        public GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[] GetRadiologyLinkageList(string reqQuery)
        {
            GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[] result = null;
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            try
            {
                // The generic type is inferred from reqQuery, which is a string. The entry is
                // labelled "RadiologyLinkageService" because the type name contains no
                // "Controller" for Replace to remove.
                ControllerBase.TransLogBizStart(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);

                // Unlike PatientInfoService, the request comes first and the transaction ID
                // second, and there is no third argument.
                result = RadiologyLinkageServiceBL.GetRadiologyLinkageList(reqQuery, aTransID);

                // Both success logs receive the query string and the returned array, so a null or
                // empty array from the business layer is logged as it is.
                ControllerBase.TransLogFileWrite<string, GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[]>("Success", null, reqQuery, result, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<string, GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[]>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery, result); //DB Log
            }
            catch (ArgumentException e)
            {
                // With no null branch here, reqQuery itself is attached to the error report even
                // when it is null.
                var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);
                throw new System.Web.Http.HttpResponseException(resp);
            }
            catch (Exception e)
            {
                // Any other exception is reported in the same way as an ArgumentException, with
                // the same query attached.
                var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);
                throw new System.Web.Http.HttpResponseException(resp);
            }

            // Reached only after the business call and both logs finish without throwing.
            return result;
        }

        /// <summary>
        /// Saves the given array of linkage records and returns the business layer's string reply.
        /// A null array is rejected, but an empty array is passed through to the business method.
        /// </summary>
        public string AddRadiologyLinkageList(GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[] obj)
        {
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string result = null;

            try
            {
                // A null array cannot be attached to the error report, so the raw message text is
                // captured and carried in the exception that the handler below catches.
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                ControllerBase.TransLogBizStart<GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[]>(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // The start log has already recorded the array before this call, so a failure here
                // leaves a start entry followed by an error entry.
                result = RadiologyLinkageServiceBL.AddRadiologyLinkageList(obj, aTransID);

                ControllerBase.TransLogFileWrite<GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[], string>("Success", null, obj, result, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT[], string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result); //DB Log
            }
            catch (ArgumentException e)
            {
                // When obj is null, the captured message text is attached to the error report;
                // otherwise the array is, whether the ArgumentException came from the null check
                // or from the business layer.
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
                // Mirrors the ArgumentException handler exactly, including the choice between the
                // captured text and the array.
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

            // Returns the business layer's reply, which may be null if that method returns null,
            // since result starts as null.
            return result;
        }

        /// <summary>
        /// Takes a string array, not linkage records. It follows the same null check, logging and
        /// error path as AddRadiologyLinkageList.
        /// </summary>
        public string UpdateRadiologyLinkageList(string[] obj)
        {
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string result = null;

            try
            {
                // Only a null array is rejected; null or empty elements inside it reach the
                // business method unchecked.
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                ControllerBase.TransLogBizStart<string[]>(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // The array and transaction ID are handed to the static update method, and its
                // string reply becomes the return value and the logged result.
                result = RadiologyLinkageServiceBL.UpdateRadiologyLinkageList(obj, aTransID);

                ControllerBase.TransLogFileWrite<string[], string>("Success", null, obj, result, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<string[], string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result); //DB Log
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

            // Reached only on success; every failure leaves through a thrown
            // HttpResponseException.
            return result;
        }


        /// <summary>
        /// Stores a single patient ID mapping. It uses the same null handling as the list
        /// operations, with the raw message text standing in for a missing object in the error
        /// report.
        /// </summary>
        public string AddPatientIdMapping(GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT obj)
        {
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string strRequestInfo = string.Empty;
            string result = null;

            try
            {
                if (obj == null)
                {
                    strRequestInfo = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + strRequestInfo);
                }

                // The generic type is inferred here from the mapping object; by this point obj is
                // known to be non-null.
                ControllerBase.TransLogBizStart(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // Passes the mapping first and the transaction ID second, matching the other
                // RadiologyLinkageServiceBL calls.
                result = RadiologyLinkageServiceBL.AddPatientIdMapping(obj, aTransID);

                ControllerBase.TransLogFileWrite<GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT, string>("Success", null, obj, result, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT, string>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result); //DB Log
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

            return result;
        }

        /// <summary>
        /// Looks up one patient ID mapping by query string. Like GetRadiologyLinkageList, it skips
        /// the null check and hands reqQuery straight to the logging and the business call.
        /// </summary>
        public GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT GetPatientIdMapping(string reqQuery)
        {
            GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT result = null;
            string aTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            try
            {
                // The query string is logged as the request before the lookup runs, so every
                // lookup has a start entry with the same transaction ID as its success or error
                // entry.
                ControllerBase.TransLogBizStart(aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);

                // Whatever this returns, including null, is logged and returned unchanged.
                result = RadiologyLinkageServiceBL.GetPatientIdMapping(reqQuery, aTransID);

                ControllerBase.TransLogFileWrite<string, GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT>("Success", null, reqQuery, result, methodInfo.Name); //File log
                ControllerBase.TransLogSUCCESS<string, GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT>(true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery, result); //DB Log
            }
            catch (ArgumentException e)
            {
                // The query string is attached to the error report as it is; this handler and the
                // one below produce the same kind of response.
                var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);
                throw new System.Web.Http.HttpResponseException(resp);
            }
            catch (Exception e)
            {
                var resp = ControllerBase.ExceptionHandling(e, true, aTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, reqQuery);
                throw new System.Web.Http.HttpResponseException(resp);
            }

            // Returns the mapping only after both success logs are written; a failure in either
            // log turns the call into an error response.
            return result;
        }
    }
}
