/*
 * Serves document operations for generating and validating CDA, reading metadata, and adding,
 * fetching or cancelling documents and attachments. Each operation passes its request to one
 * method of a shared DocumentExchangeServiceBL. All of them follow one guarded sequence: a new
 * transaction ID, a null check that captures the raw message, a start log, the logic call, then a
 * success file log and a success transaction record. Any exception in that sequence is turned into
 * an HttpResponseException by ControllerBase.ExceptionHandling. GenerateCDA and ValidateCDA call
 * their logic with only the transaction ID and request, while the other operations also pass null
 * as a third argument.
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
    public class DocumentExchangeService : IDocumentExchangeService
    {
        /// <summary>
        /// One business-logic object per service instance, used by every operation below; the
        /// operations keep no other state between calls.
        /// </summary>
        DocumentExchangeServiceBL bl = new DocumentExchangeServiceBL();

        /// <summary>
        /// Forwards to GenerateCDALogic, which takes two arguments, unlike most of the logic calls
        /// in this class.
        /// </summary>
        public GenerateCDAResponseObject GenerateCDA(GenerateCDARequestObject obj)
        {
            // Fetched outside the try so the ID is already set when either catch block reports a
            // failure.
            var strTransID = ControllerBase.GetNewTransactionID();
            // Supplies the names written to the logs. For this method ReflectedType.Name is
            // "DocumentExchangeService", which contains no "Controller", so Replace returns it
            // unchanged; methodInfo.Name is "GenerateCDA".
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            // Stays string.Empty unless obj is null. Only the non-generic ExceptionHandling
            // overload reads it.
            string inputRequest = string.Empty;
            // Set only by the logic call; it is returned only when no exception escapes the try
            // block.
            GenerateCDAResponseObject retObj = null;
            try
            {
                // With no typed request to log, the raw message text is the only record of what
                // the caller sent.
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    // Thrown inside the try so the first catch handles it, sending the same raw
                    // text to the error log through the inputRequest overload.
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                // Written before the logic runs, so a failed call still leaves a start entry
                // carrying strTransID.
                ControllerBase.TransLogBizStart<GenerateCDARequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // Any exception from the logic skips both success logs and goes straight to the
                // catch blocks.
                retObj = bl.GenerateCDALogic(strTransID, obj);
                // The file log comes before the transaction record. A throw from either one turns
                // an already completed operation into an error response.
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<GenerateCDARequestObject, GenerateCDAResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                // This handler must come before catch (Exception), because C# rejects a specific
                // catch placed after a general one. Both handlers make the same choice: the
                // raw-text overload when obj is null, otherwise the generic overload with the
                // request object.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GenerateCDARequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            catch (Exception ex1)
            {
                // Handles every non-argument failure, whether from the logic or from the logging
                // calls, and reports it through the same ExceptionHandling overloads.
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GenerateCDARequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            // Only the success path gets here; each catch branch ends in a throw.
            return retObj;
        }

        /// <summary>
        /// Forwards to GetDocumentMetaInfoLogic with null as the third argument, inside the same
        /// logging and error wrapper.
        /// </summary>
        public GetDocumentMetaInfoResponseObject GetDocumentMetaInfo(GetDocumentMetaInfoRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            GetDocumentMetaInfoResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<GetDocumentMetaInfoRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // A result is returned to the caller only if both success logs that follow also
                // complete.
                retObj = bl.GetDocumentMetaInfoLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<GetDocumentMetaInfoRequestObject, GetDocumentMetaInfoResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentMetaInfoRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentMetaInfoRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }

        /// <summary>
        /// Same wrapper around AddDocumentLogic; the request object is logged at start, on success
        /// and on failure.
        /// </summary>
        public AddDocumentResponseObject AddDocument(AddDocumentRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            AddDocumentResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<AddDocumentRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // If this throws, no success record is written, and the error log receives the
                // typed request because obj is non-null here.
                retObj = bl.AddDocumentLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<AddDocumentRequestObject, AddDocumentResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<AddDocumentRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<AddDocumentRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }

        /// <summary>
        /// Fetches a document through GetDocumentLogic, using the request and response types it
        /// shares with GetAttachment.
        /// </summary>
        public GetDocumentResponseObject GetDocument(GetDocumentRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            GetDocumentResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<GetDocumentRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // The start and success logs for this call are labelled "GetDocument", which
                // separates them from GetAttachment entries of the same types.
                retObj = bl.GetDocumentLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<GetDocumentRequestObject, GetDocumentResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }

        /// <summary>
        /// Takes the same request and returns the same response type as GetDocument. It differs
        /// only in calling GetAttachmentLogic and in logging under the method name "GetAttachment".
        /// </summary>
        public GetDocumentResponseObject GetAttachment(GetDocumentRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            GetDocumentResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<GetDocumentRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // The result comes from GetAttachmentLogic, not GetDocumentLogic, even though the
                // request type is the same.
                retObj = bl.GetAttachmentLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<GetDocumentRequestObject, GetDocumentResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }

        /// <summary>
        /// Cancels through CancelDocumentLogic with the standard sequence: start log, logic call,
        /// file log, transaction record.
        /// </summary>
        public CancelDocumentResponseObject CancelDocument(CancelDocumentRequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            CancelDocumentResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<CancelDocumentRequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // A failure here leaves only the start entry and the error log for this
                // transaction ID.
                retObj = bl.CancelDocumentLogic(strTransID, obj, null);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<CancelDocumentRequestObject, CancelDocumentResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<CancelDocumentRequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<CancelDocumentRequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            return retObj;
        }

        /// <summary>
        /// Like GenerateCDA, this operation calls its logic with only the transaction ID and the
        /// request.
        /// </summary>
        public ValidateCDAResponseObject ValidateCDA(ValidateCDARequestObject obj)
        {
            var strTransID = ControllerBase.GetNewTransactionID();
            MethodBase methodInfo = MethodBase.GetCurrentMethod();
            string inputRequest = string.Empty;
            ValidateCDAResponseObject retObj = null;
            try
            {
                if (obj == null)
                {
                    inputRequest = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException(@"InvalidRequest: Your request is " + inputRequest);
                }
                ControllerBase.TransLogBizStart<ValidateCDARequestObject>(strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // ValidateCDALogic produces the response directly; its outcome is then logged as
                // "Success" whenever the call returns without throwing.
                retObj = bl.ValidateCDALogic(strTransID, obj);
                ControllerBase.TransLogFileWrite("Success", null, obj, retObj, methodInfo.Name);
                ControllerBase.TransLogSUCCESS<ValidateCDARequestObject, ValidateCDAResponseObject>(true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, retObj);
            }
            catch (ArgumentException ex0)
            {
                if (obj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, inputRequest));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<ValidateCDARequestObject>(ex0, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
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
                    throw new HttpResponseException(ControllerBase.ExceptionHandling<ValidateCDARequestObject>(ex1, true, strTransID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj));
                }
            }
            // Returns the validation response only after both success logs have been written.
            return retObj;
        }
    }
}
