/*
 * Exposes HTTPS-only POST actions for document exchange, and each action passes its request to one
 * shared business-logic object and returns that object's reply. Every action runs the same steps
 * in order: take a new transaction ID, capture the raw body and fail if binding gave no object,
 * swap in TestData content when the Referer mentions Swagger (only some actions), log the start,
 * call the logic, then log success. Any exception is turned by ControllerBase.ExceptionHandling
 * into an HttpResponseException. GetAttachment alone also writes the returned attachment into
 * TestData for local Swagger calls.
 */
using zaldeVan.HIE.IXVIVIK.BIZ;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using zaldeVan.GLOBAL.Model.COM.CPX;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    /// <summary>
    /// Each action needs both RequireHttps and HttpPost. No action awaits anything, so where the
    /// raw-body helper is needed the action blocks on it with .Result.
    /// </summary>
    public class DocumentExchangeServiceController : ApiController
    {
        /// <summary>
        /// Reads the whole request body as text. It is called only after model binding has returned
        /// null, so the stream may already have been read, and seeking back lets the reader start
        /// at the first byte. Disposing the reader also closes the stream, and every caller throws
        /// straight after reading.
        /// </summary>
        private async Task<string> GetRawPostData()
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

        #region [ Variable for suport Swagger UI ]

        // Sometimes Swagger UI can't support some Type -> I need testdata for this situation.
        private static readonly string
            FILENAME_REFERRAL = System.Configuration.ConfigurationManager.AppSettings["FILENAME_REFERRAL"],
            FILENAME_ATTACH = System.Configuration.ConfigurationManager.AppSettings["FILENAME_ATTACH"],
            FILENAME_CDAOBJECT = System.Configuration.ConfigurationManager.AppSettings["FILENAME_CDAOBJECT"],
            PATH_TESTDATA = System.AppDomain.CurrentDomain.BaseDirectory + @"TestData\";

        #endregion

        /// <summary>
        /// One business-logic instance per controller. Web API normally creates a controller for
        /// each request, so this object serves a single request. Every action except GenerateCDA
        /// and ValidateCDA also passes it the institution OID read from the request headers.
        /// </summary>
        readonly BIZ.OperationLogic.DocumentExchangeServiceBL bl = new BIZ.OperationLogic.DocumentExchangeServiceBL();

        /// <summary>
        /// Builds a CDA from the request's CDAObject. Unlike most actions here, it passes no
        /// institution OID to the logic.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public GenerateCDAResponseObject GenerateCDA(GenerateCDARequestObject obj)
        {
            // Taken before the try so the start entry, the success entries and the catch blocks
            // all log under the same transaction ID.
            var TransactionID = ControllerBase.GetNewTransactionID();
            // Supplies the names used in every log call: ReflectedType.Name with "Controller"
            // removed (DocumentExchangeServiceController becomes DocumentExchangeService) plus the
            // action name, here GenerateCDA.
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            // Stays empty unless binding failed. The catch blocks log RawRequest only when obj is
            // null, and log obj otherwise.
            var RawRequest = string.Empty;
            GenerateCDAResponseObject result = null;
            try
            {
                // A null obj means model binding produced no object, for example from an empty
                // body or one that does not match the request type. The raw text goes into the
                // message so the error log shows what actually arrived.
                if (obj == null)
                {
                    // .Result blocks this thread until the body has been read.
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                // The Referer's absolute URL is lowercased before the check, so "Swagger" in any
                // letter case matches. With no Referer header the test-data swap is skipped.
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(GLOBAL.Model.CDA.CUS.CDAObject));
                    // The path is PATH_TESTDATA plus the FILENAME_CDAOBJECT app setting, both read
                    // once when the class is initialised. A missing key gives null, which
                    // concatenates as an empty string, so the read then targets the TestData
                    // folder itself, fails, and lands in the general catch.
                    using (var mem = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(PATH_TESTDATA + FILENAME_CDAOBJECT)))
                    {
                        // Any CDAObject the caller sent is discarded, and the other fields of obj
                        // are kept.
                        obj.CDAObject = (GLOBAL.Model.CDA.CUS.CDAObject)serializer.Deserialize(mem);
                    }
                }

                // The start entry is written after the test-data swap, so it records the object
                // the logic actually receives.
                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // If the logic throws, neither success entry below is written and control goes to
                // a catch block.
                result = bl.GenerateCDALogic(TransactionID, obj);
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
            }
            catch (ArgumentException aex)
            {
                // Both catch blocks pass the same arguments. The null-body ArgumentException
                // thrown above lands here, and any other failure goes to the second block.
                // Whatever ExceptionHandling returns is wrapped in an HttpResponseException, so
                // Web API sends it as the reply.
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

        /// <summary>
        /// Follows the same steps as GenerateCDA but has no Swagger substitution. The institution
        /// OID from the request headers is passed to the logic as a third argument.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public GetDocumentMetaInfoResponseObject GetDocumentMetaInfo(GetDocumentMetaInfoRequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            GetDocumentMetaInfoResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // The OID is read inside the try, after the start entry, so a failure in
                // GetInstitutionOidInHttpHeader is reported through the catch blocks together with
                // the bound obj.
                result = bl.GetDocumentMetaInfoLogic(TransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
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
            return result;
        }

        /// <summary>
        /// Passes CDA XML strings and base64 attachments to the logic together with the institution
        /// OID. Swagger calls get both replaced from TestData first.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public AddDocumentResponseObject AddDocument(AddDocumentRequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            AddDocumentResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                // Swagger calls get one CDA string read from the FILENAME_REFERRAL file and one
                // attachment built from the FILENAME_ATTACH file, replacing whatever arrays were
                // sent.
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    obj.CDAXml = new string[] { System.IO.File.ReadAllText(PATH_TESTDATA + FILENAME_REFERRAL) };
                    obj.Attachments = new AttachmentObject[] {
                        new AttachmentObject()
                        {
                            // FileName keeps only the last path segment, so a setting of sub\a.pdf
                            // gives a.pdf while the bytes are still read from the full path. The
                            // content is base64 encoded, so a 3-byte file becomes 4 characters.
                            FileName = System.IO.Path.GetFileName(PATH_TESTDATA + FILENAME_ATTACH),
                            Attachment = Convert.ToBase64String(System.IO.File.ReadAllBytes(PATH_TESTDATA + FILENAME_ATTACH))
                        }
                    };
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // The request passed on here is the substituted one for Swagger calls and the
                // caller's own object otherwise.
                result = bl.AddDocumentLogic(TransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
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
            return result;
        }

        /// <summary>
        /// Follows the same steps as GetDocumentMetaInfo but calls GetDocumentLogic, passing the
        /// institution OID.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public GetDocumentResponseObject GetDocument(GetDocumentRequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            GetDocumentResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                result = bl.GetDocumentLogic(TransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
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
            return result;
        }

        /// <summary>
        /// Takes the same request and response types as GetDocument but calls GetAttachmentLogic.
        /// It is the only action that writes to disk.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public GetDocumentResponseObject GetAttachment(GetDocumentRequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            GetDocumentResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                // The result is used below before any success entry is written, so the disk step
                // decides whether the call is logged as a success.
                result = bl.GetAttachmentLogic(TransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                // For Swagger calls made from the local machine, the attachment that came back is
                // also written to TestData so it can be inspected. This is skipped when there is no RetrieveResponseObject.
                if (Request.IsLocal() && Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger") && result.RetrieveResponseObject != null)
                {
                    // The file name is the document's unique ID plus an extension chosen from the
                    // MIME type by ControllerBase.GetDefaultExtension. GetFullPath resolves any ..
                    // segments or rooted ID before the check below.
                    string
                        uniqueID = result.RetrieveResponseObject.DocumentUniqueId,
                        mimeType = result.RetrieveResponseObject.mimeType,
                        fileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(PATH_TESTDATA, uniqueID + ControllerBase.GetDefaultExtension(mimeType))),
                        attach = result.RetrieveResponseObject.Attachment;

                    // Rejects any ID whose resolved path falls outside TestData; an ID of ..\x,
                    // for example, resolves into the base directory. The comparison ignores case.
                    // The ArgumentException goes to the first catch block, so the call fails even
                    // though the logic already returned, and no success entry is written.
                    if (!fileName.StartsWith(System.IO.Path.GetFullPath(PATH_TESTDATA), StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException("Invalid DocumentUniqueId: " + uniqueID);
                    }

                    // Creates the folder on first use, or a subfolder named inside the ID, because
                    // FileStream does not create missing folders.
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fileName)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
                    }

                    // FileMode.Create overwrites an earlier file for the same ID.
                    // Convert.FromBase64String throws FormatException on malformed text, which
                    // lands in the general catch. A null attachment throws ArgumentNullException,
                    // which derives from ArgumentException and so lands in the first catch block.
                    using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        using (var stream = new System.IO.MemoryStream(Convert.FromBase64String(attach)))
                        {
                            // The MemoryStream wraps the decoded byte array, so one Read of its
                            // full length copies every byte before it is written out.
                            byte[] data = new byte[stream.Length];
                            stream.Read(data, 0, (int)stream.Length);
                            fs.Write(data, 0, data.Length);
                        }
                    }
                }
                // Logged only after the file write, so any disk error reports the whole call as
                // failed.
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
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
            return result;
        }

        /// <summary>
        /// Follows the same steps as GetDocumentMetaInfo but calls CancelDocumentLogic, passing the
        /// institution OID.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public CancelDocumentResponseObject CancelDocument(CancelDocumentRequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            CancelDocumentResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                result = bl.CancelDocumentLogic(TransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(Request));
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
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
            return result;
        }

        /// <summary>
        /// Validates one CDA XML string. Like GenerateCDA, it passes no institution OID to the
        /// logic.
        /// </summary>
        [RequireHttps]
        [HttpPost]
        public ValidateCDAResponseObject ValidateCDA(ValidateCDARequestObject obj)
        {
            var TransactionID = ControllerBase.GetNewTransactionID();
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodInfo.GetCurrentMethod();
            var RawRequest = string.Empty;
            ValidateCDAResponseObject result = null;
            try
            {
                if (obj == null)
                {
                    RawRequest = GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + RawRequest);
                }

                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    // Swagger calls get CDAXml replaced with the text of the FILENAME_REFERRAL
                    // file. AddDocument uses the same file, but there it is wrapped in a
                    // one-element array and here it is a single string.
                    obj.CDAXml = System.IO.File.ReadAllText(PATH_TESTDATA + FILENAME_REFERRAL);
                }

                ControllerBase.TransLogBizStart(TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj);
                result = bl.ValidateCDALogic(TransactionID, obj);
                ControllerBase.TransLogFileWrite("Success", null, obj, result, methodInfo.Name);
                ControllerBase.TransLogSUCCESS(true, TransactionID, methodInfo.ReflectedType.Name.Replace("Controller", ""), methodInfo.Name, obj, result);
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
            return result;
        }

    }
}
