/*
 * Exposes two SOAP operations, and each wraps one call into EmergencyHIESupportServiceBL in the
 * same sequence of steps. Each call gets a new transaction ID, rejects a null request, hands a
 * start record to ControllerBase, calls the business method with the request and that ID, then
 * writes the file and success records and returns the result. Every exception, including the one
 * raised for a null request, leaves the method as an HttpResponseException built from
 * ControllerBase.ExceptionHandling, so nothing is returned on failure. The bl field is the only
 * state the two operations share.
 */
using System;
using System.Web.Http;
using System.Reflection;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    public class EmergencyHIESupportService : IEmergencyHIESupportService
    {
        /// <summary>
        /// Created with the service object and used by both operations; each call passes it the
        /// request together with that call's transaction ID.
        /// </summary>
        EmergencyHIESupportServiceBL bl = new EmergencyHIESupportServiceBL();

        /// <summary>
        /// Get emergency document metadata information
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public GetEmergencyDocumentMetaInfoResponseObject GetEmergencyDocumentMetaInfo(GetEmergencyDocumentMetaInfoRequestObject obj)
        {
            // A new ID per call, passed to the start record, the business method, the success
            // record and ExceptionHandling; TransLogFileWrite gets only the method name.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            // Reflection on the running method supplies the operation name; ReflectedType.Name
            // here is EmergencyHIESupportService, which contains no "Controller", so the Replace
            // calls below pass it through unchanged.
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            // Stays empty unless the request is null; then it holds the raw SOAP message text, so
            // the failure can still be recorded with something the caller sent.
            string exceptionRequest = string.Empty;
            GetEmergencyDocumentMetaInfoResponseObject result = null;

            try
            {
                // When WCF supplies no request object, the raw message is read from
                // OperationContext before throwing, and the ArgumentException is caught by this
                // method's own first catch arm.
                if (obj == null)
                {
                    exceptionRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + exceptionRequest);
                }

                Controllers.ControllerBase.TransLogBizStart<GetEmergencyDocumentMetaInfoRequestObject>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                // Runs only after the start record, so every business call has a start entry under
                // the same transaction ID.
                result = bl.GetEmergencyDocumentMetaInfoLogic(obj, transactionID);

                // Both success records run after the business call returns; if either throws, the
                // general catch turns that into an HttpResponseException even though the business
                // work already finished.
                Controllers.ControllerBase.TransLogFileWrite<GetEmergencyDocumentMetaInfoRequestObject, GetEmergencyDocumentMetaInfoResponseObject>("Success", null, obj, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<GetEmergencyDocumentMetaInfoRequestObject, GetEmergencyDocumentMetaInfoResponseObject>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
            }
            catch (ArgumentException agEx)
            {
                // Chooses the payload for ExceptionHandling: the raw message text as a string when
                // there was no request object, else the typed request; this arm and the general
                // one wrap the exception the same way.
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<GetEmergencyDocumentMetaInfoRequestObject>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex)
            {
                // obj can be null here without the guard's ArgumentException, for instance if
                // reading the raw message from OperationContext failed, and exceptionRequest is
                // then still empty.
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<GetEmergencyDocumentMetaInfoRequestObject>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }

            // Reached only on success, since every catch arm throws.
            return result;
        }

        /// <summary>
        /// Get summary medical history
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public GetSummaryMedicalHistoryResponseObject GetSummaryMedicalHistory(GetSummaryMedicalHistoryRequestObject obj)
        {
            // Same sequence as GetEmergencyDocumentMetaInfo, with its own transaction ID and
            // GetSummaryMedicalHistoryLogic as the business call.
            string transactionID = Controllers.ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            string exceptionRequest = string.Empty;
            GetSummaryMedicalHistoryResponseObject result = null;

            try
            {
                if (obj == null)
                {
                    exceptionRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + exceptionRequest);
                }

                Controllers.ControllerBase.TransLogBizStart<GetSummaryMedicalHistoryRequestObject>(transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);

                result = bl.GetSummaryMedicalHistoryLogic(obj, transactionID);

                Controllers.ControllerBase.TransLogFileWrite<GetSummaryMedicalHistoryRequestObject, GetSummaryMedicalHistoryResponseObject>("Success", null, obj, result, methodInfo.Name);
                Controllers.ControllerBase.TransLogSUCCESS<GetSummaryMedicalHistoryRequestObject, GetSummaryMedicalHistoryResponseObject>(true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
            }
            catch (ArgumentException agEx)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<string>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, exceptionRequest));
                }
                else
                {
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<GetSummaryMedicalHistoryRequestObject>((agEx), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(Controllers.ControllerBase.ExceptionHandling<GetSummaryMedicalHistoryRequestObject>((ex), true, transactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }

            return result;
        }
    }
}
