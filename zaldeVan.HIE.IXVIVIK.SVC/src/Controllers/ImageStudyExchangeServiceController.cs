/*
 * A Web API controller with five POST actions, each marked RequireHttps, that pass the request, a
 * new transaction ID and the InstitutionOid header to ImageStudyExchangeServiceBL. Each action
 * follows the same sequence: null-body check, start log, business call, file and remote success
 * logs, and, on any exception, an HttpResponseException built by ControllerBase.ExceptionHandling.
 * When the Referrer header contains "swagger", the actions switch to test-data handling.
 * AddDocumentIS fills the request from files in the TestData folder, and GetAttachmentIS and
 * GetImageStudy write the returned Base64 content there. The service name in logs is the
 * controller type name without "Controller".
 */
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Http;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public class ImageStudyExchangeServiceController : ApiController
    {
        /// <summary>
        /// Web API creates a controller per request, so each request gets its own business-logic
        /// instance.
        /// </summary>
        private readonly ImageStudyExchangeServiceBL bl = new ImageStudyExchangeServiceBL();
        /// <summary>
        /// These file names are read once. PATH_TESTDATA is the TestData subfolder of the
        /// application base directory with a trailing backslash, so names can be appended by plain
        /// concatenation.
        /// </summary>
        private static readonly string FILENAME_SUMMARY = ConfigurationManager.AppSettings["FILENAME_SUMMARY"];
        private static readonly string FILENAME_ATTACH = ConfigurationManager.AppSettings["FILENAME_ATTACH"];
        private static readonly string FILENAME_CDAOBJECT = ConfigurationManager.AppSettings["FILENAME_CDAOBJECT"];
        private static readonly string PATH_TESTDATA = AppDomain.CurrentDomain.BaseDirectory + @"TestData\"; 

        /// <summary>
        /// Normalises the combined path and rejects any result outside the TestData folder. For
        /// example, "..\web.config" resolves to the base directory and throws. An absolute fileName
        /// replaces the base in Path.Combine and is rejected unless it lies inside the folder. The
        /// ArgumentException reaches the action's catch and becomes a 400.
        /// </summary>
        private static string GetTestDataFilePath(string fileName)
        {
            string basePath = Path.GetFullPath(PATH_TESTDATA);
            string filePath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!filePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid file name: " + fileName);
            }
            return filePath;
        }

        /// <summary>
        /// Reads the body again as text after model binding has produced null. Seek(0) rewinds a
        /// stream the formatter may already have consumed. Callers block on .Result because the
        /// actions are synchronous.
        /// </summary>
        private async Task<string> GetRawPostData()
        {
            var stream = await Request.Content.ReadAsStreamAsync();

            using (stream) // do not forget to release the stream in any case
            {
                stream.Seek(0, SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        //#1
        [RequireHttps]
        [HttpPost]
        public GetDocumentMetaInfoISResponseObject GetDocumentMetaInfoIS(GetDocumentMetaInfoISRequestObject obj)
        {
            // Created before the try so the catch blocks can put the same ID in the error response
            // and logs.
            string TRST_ID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();
            string rawPostData = string.Empty;
            GetDocumentMetaInfoISResponseObject respObj = null;

            try
            {
                // obj is null when the body is empty or could not be bound. The raw text goes into
                // the exception message, so it appears in the 400 body. The catch then passes
                // rawPostData with T=string as the logged request.
                if (obj == null) { rawPostData = GetRawPostData().Result; throw new ArgumentException("InvalidRequest: Your request is " + rawPostData); }
                
                // The return value is ignored, so a disabled or failed start log never stops the
                // business call.
                ControllerBase.TransLogBizStart<GetDocumentMetaInfoISRequestObject>(TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                // The header value may be null and is passed on as is.
                respObj = bl.GetDocumentMetaInfoISLogic(TRST_ID, obj, ControllerBase.GetInstitutionOidInHttpHeader(base.Request));

                // The file entry comes before the remote one. Passing true to TransLogSUCCESS puts
                // the operation name in bizId, matching the start entry.
                ControllerBase.TransLogFileWrite<GetDocumentMetaInfoISRequestObject, GetDocumentMetaInfoISResponseObject>("Success", null, obj, respObj, m.Name);
                ControllerBase.TransLogSUCCESS<GetDocumentMetaInfoISRequestObject, GetDocumentMetaInfoISResponseObject>
                    (true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, respObj);

            }
            catch (ArgumentException ae)
            {
                // Both catch blocks pass through the same path; ExceptionHandling itself tells 400
                // from 500 by the exact exception type.
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentMetaInfoISRequestObject>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }
            catch (Exception exp)
            {
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentMetaInfoISRequestObject>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }

            return respObj;
        }

        //#2
        [RequireHttps]
        [HttpPost]
        public AddDocumentISResponseObject AddDocumentIS(AddDocumentISRequestObject obj)
        {
            // The same sequence as GetDocumentMetaInfoIS, plus a swagger-only step that rewrites
            // the request before it is logged.
            MethodBase m = MethodBase.GetCurrentMethod();
            AddDocumentISResponseObject respObj = null;
            string TRST_ID = ControllerBase.GetNewTransactionID();
            string rawPostData = string.Empty;

            try
            {
                //하나도 없으면 파라미터 예외처리
                if (obj == null) { rawPostData = GetRawPostData().Result; throw new ArgumentException("InvalidRequest: Your request is " + rawPostData); }

                //Referrer가 swagger일경우 xml, attachment를 세팅해준다.
                if (base.Request.Headers.Referrer != null && base.Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    // Whatever the client sent in CDAXml and Attachments is replaced: one summary
                    // XML string and one attachment built from the configured test files. A
                    // missing test file throws FileNotFoundException, which is not an
                    // ArgumentException, so the client gets a 500.
                    obj.CDAXml = new string[1];
                    obj.CDAXml[0] = File.ReadAllText(PATH_TESTDATA + FILENAME_SUMMARY); 

                    // Path.GetFileName keeps only the last segment of the configured attachment
                    // name; the content is the file's bytes as Base64.
                    obj.Attachments = new AttachmentObject[] 
                    { 
                        new AttachmentObject() { FileName = Path.GetFileName(PATH_TESTDATA + FILENAME_ATTACH), Attachment = Convert.ToBase64String(File.ReadAllBytes(PATH_TESTDATA + FILENAME_ATTACH)) }
                    };
                }

                //BIZ Log 찍기
                ControllerBase.TransLogBizStart<AddDocumentISRequestObject>(TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                //BIZ 로직 호출
                respObj = bl.AddDocumentISLogic(TRST_ID, obj, ControllerBase.GetInstitutionOidInHttpHeader(base.Request));

                //BIZ Log 찍기
                ControllerBase.TransLogFileWrite<AddDocumentISRequestObject, AddDocumentISResponseObject>("Success", null, obj, respObj, m.Name);
                // The logged request includes the swagger test content when that branch ran.
                ControllerBase.TransLogSUCCESS<AddDocumentISRequestObject, AddDocumentISResponseObject>
                    (true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, respObj);

            }
            catch (ArgumentException ae)
            {
                // rawPostData is only filled when obj was null, so only that branch logs the raw
                // body.
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<AddDocumentISRequestObject>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }
            catch (Exception exp)
            {
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<AddDocumentISRequestObject>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }

            return respObj;
        }

        //#3
        [RequireHttps]
        [HttpPost]
        public GetDocumentISResponseObject GetDocumentIS(GetDocumentISRequestObject obj)
        {
            // A plain pass-through: no swagger handling in this action.
            string TRST_ID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();
            string rawPostData = string.Empty;
            GetDocumentISResponseObject respObj = null;

            try
            {
                // An empty or unbindable body becomes a 400 carrying the raw text.
                if (obj == null) { rawPostData = GetRawPostData().Result; throw new ArgumentException("InvalidRequest: Your request is " + rawPostData); }

                ControllerBase.TransLogBizStart<GetDocumentISRequestObject>(TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                // The response object comes straight from the business layer and is returned
                // unchanged.
                respObj = bl.GetDocumentISLogic(TRST_ID, obj, ControllerBase.GetInstitutionOidInHttpHeader(base.Request));

                ControllerBase.TransLogFileWrite<GetDocumentISRequestObject, GetDocumentISResponseObject>("Success", null, obj, respObj, m.Name);
                // This runs only if the business call returned without throwing.
                ControllerBase.TransLogSUCCESS<GetDocumentISRequestObject, GetDocumentISResponseObject>
                    (true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, respObj);

            }
            catch (ArgumentException ae)
            {
                // The raw body string stands in as the logged request when binding failed.
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentISRequestObject>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }
            catch (Exception exp)
            {
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentISRequestObject>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }

            return respObj;
        }

        //#4
        [RequireHttps]
        [HttpPost]
        public GetDocumentISResponseObject GetAttachmentIS(GetDocumentISRequestObject obj)
        {
            // This action takes the same request type as GetDocumentIS but calls the attachment
            // logic, and may write the result to TestData.
            string TRST_ID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();
            string rawPostData = string.Empty;
            GetDocumentISResponseObject respObj = null;

            try
            {
                // The null check comes before the start log, so a bad body produces no start
                // entry.
                if (obj == null) { rawPostData = GetRawPostData().Result; throw new ArgumentException("InvalidRequest: Your request is " + rawPostData); }

                //LOG(START) -> BIZ
                ControllerBase.TransLogBizStart<GetDocumentISRequestObject>(TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                //BIZ
                respObj = bl.GetAttachmentISLogic(TRST_ID, obj, ControllerBase.GetInstitutionOidInHttpHeader(base.Request));

                //Referrer가 swagger일경우 테스트용 데이터를 생성해준다.
                if (base.Request.Headers.Referrer != null && base.Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger") && respObj.RetrieveResponseObject != null)
                {
                    // Runs only when RetrieveResponseObject is present. The file name is
                    // DocumentUniqueId plus the registry extension for mimeType: "abc" with an
                    // unregistered type gives the bare name "abc". FileMode.Create overwrites an
                    // existing file of that name.
                    string fileNameBody = respObj.RetrieveResponseObject.DocumentUniqueId;
                    string mimeType = respObj.RetrieveResponseObject.mimeType;
                    string filePath = GetTestDataFilePath(fileNameBody + ControllerBase.GetDefaultExtension(mimeType)); 
                    string base64Content = respObj.RetrieveResponseObject.Attachment;

                    //Check directory exists
                    if (!Directory.Exists(Path.GetDirectoryName(filePath))) { Directory.CreateDirectory(Path.GetDirectoryName(filePath)); }

                    //File stream
                    using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    {
                        // Decodes the whole Base64 text into memory. Invalid Base64 throws
                        // FormatException after the business call succeeded, so no success log is
                        // written and the client gets a 500.
                        using (MemoryStream msTarget = new MemoryStream(Convert.FromBase64String(base64Content)))
                        {
                            byte[] outByte = new byte[msTarget.Length];
                            // A MemoryStream returns every requested byte in one Read, so the
                            // buffer ends up as a copy of the decoded array.
                            msTarget.Read(outByte, 0, (int)msTarget.Length);
                            stream.Write(outByte, 0, outByte.Length);
                        }
                    }
                }

                // The success logs come after the test file is written, so a failure while writing
                // goes to ExceptionHandling instead of being logged as success.
                ControllerBase.TransLogFileWrite<GetDocumentISRequestObject, GetDocumentISResponseObject>("Success", null, obj, respObj, m.Name);
                ControllerBase.TransLogSUCCESS<GetDocumentISRequestObject, GetDocumentISResponseObject>
                    (true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, respObj);
            }
            catch (ArgumentException ae)
            {
                // The same error path as the other actions.
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentISRequestObject>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }
            catch (Exception exp)
            {
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetDocumentISRequestObject>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }

            return respObj;
        }

        //#5
        [RequireHttps]
        [HttpPost]
        public string GetImageStudy(GetImageStudyRequestObject obj)
        {
            // The business result here is a string that the swagger branch treats as Base64
            // content.
            string TRST_ID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();
            string rawPostData = string.Empty;
            string respObj = null;

            try
            {
                if (obj == null) { rawPostData = GetRawPostData().Result; throw new ArgumentException("InvalidRequest: Your request is " + rawPostData); }

                ControllerBase.TransLogBizStart<GetImageStudyRequestObject>(TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj);

                //BIZ
                respObj = bl.GetImageStudyLogic(TRST_ID, obj, ControllerBase.GetInstitutionOidInHttpHeader(base.Request));

                //Referrer가 swagger일경우 테스트용 파일을 생성해준다.
                if (base.Request.Headers.Referrer != null && base.Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    // The file is named KosUid plus ".zip"; a null KosUid gives just ".zip". A
                    // KosUid with path segments that leave TestData is rejected with a 400.
                    string filePath = GetTestDataFilePath(obj.KosUid + ".zip"); 
                    if (!Directory.Exists(Path.GetDirectoryName(filePath))) { Directory.CreateDirectory(Path.GetDirectoryName(filePath)); }

                    using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    {
                        // A null respObj makes FromBase64String throw ArgumentNullException. Its
                        // exact type is not ArgumentException, so ExceptionHandling answers with a
                        // 500.
                        using (MemoryStream msTarget = new MemoryStream(Convert.FromBase64String(respObj)))
                        {
                            byte[] outByte = new byte[msTarget.Length];
                            msTarget.Read(outByte, 0, (int)msTarget.Length);
                            stream.Write(outByte, 0, outByte.Length);
                        }
                    }
                }

                // The response is logged as the plain string, Base64 content included.
                ControllerBase.TransLogFileWrite<GetImageStudyRequestObject, string>("Success", null, obj, respObj, m.Name);
                ControllerBase.TransLogSUCCESS<GetImageStudyRequestObject, string>
                    (true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj, respObj);

            }
            catch (ArgumentException ae)
            {
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetImageStudyRequestObject>(ae, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }
            catch (Exception exp)
            {
                if (obj == null) { throw new HttpResponseException(ControllerBase.ExceptionHandling<string>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, rawPostData)); }
                else { throw new HttpResponseException(ControllerBase.ExceptionHandling<GetImageStudyRequestObject>(exp, true, TRST_ID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, obj)); }
            }
            // Returned unchanged, whether or not a test file was written.
            return respObj;
        }

    }
}
