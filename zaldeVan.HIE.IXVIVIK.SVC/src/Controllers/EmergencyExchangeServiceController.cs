/*
 * Exposes three HTTPS-only Web API actions that pass emergency document uploads, notification
 * lookups and a list lookup to one business-logic object, wrapping each call in the same
 * transaction-logging and error-translation pattern. Each action takes a new transaction ID, logs
 * the start, calls the business logic with the institution OID read from the request headers, logs
 * success and returns the result. Every exception raised inside an action's try block goes through
 * ControllerBase.ExceptionHandling and is rethrown as HttpResponseException, so callers get an
 * HTTP error response. Requests whose referrer contains "swagger" get test files or rebuilt
 * parameters in place of their own input.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    public class EmergencyExchangeServiceController : ApiController
    {
        /// <summary>
        /// Created with the controller and used by all three actions for the upload, notification
        /// and list calls.
        /// </summary>
        private readonly EmergencyExchangeServiceBL bl = new EmergencyExchangeServiceBL();
        /// <summary>
        /// Names of the test document and attachment files under TestData, read once from app
        /// settings; only the swagger branch of AddDocumentER uses them.
        /// </summary>
        private static readonly string FILENAME_EMERGENCY = ConfigurationManager.AppSettings["FILENAME_EMERGENCY"];
        private static readonly string FILENAME_ATTACH = ConfigurationManager.AppSettings["FILENAME_ATTACH"];

        /// <summary>
        /// Ends in a backslash so the configured file names can be appended straight onto it.
        /// </summary>
        private static readonly string PATH_TESTDATA = AppDomain.CurrentDomain.BaseDirectory + @"TestData\";

        /// <summary>
        /// Kept as raw text and parsed on each GetEgytListInfoInqire call: a missing setting is
        /// null, which Convert.ToBoolean turns into false, while text other than true or false
        /// throws inside that action's try.
        /// </summary>
        private static readonly string SupportCommonLogEnable = ConfigurationManager.AppSettings["SupportCommonLogEnable"];

        /// <summary>
        /// Reads the request body as plain text, used only to record what was posted when binding
        /// gave no object.
        /// </summary>
        private async System.Threading.Tasks.Task<string> GetRawPostData()
        {
            using (Stream stream = await Request.Content.ReadAsStreamAsync())
            {
                // Rewinds first because model binding may already have read the stream to its end,
                // which would leave ReadToEnd with nothing.
                stream.Seek(0, SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }

        }


        [RequireHttps]
        [HttpPost()]
        public AddDocumentERResponseObject AddDocumentER(AddDocumentERRequestObject obj)
        {
            string TransactionID = ControllerBase.GetNewTransactionID();

            System.Reflection.MethodBase CurrentMethod = System.Reflection.MethodBase.GetCurrentMethod();

            string RawValue = string.Empty;

            AddDocumentERResponseObject ReturnService = null;


            try
            {
                if (obj == null)
                {
                    // The action is synchronous, so the async body read is waited on through
                    // Result.
                    RawValue = GetRawPostData().Result;
                    // Thrown inside the try, so it reaches the ArgumentException catch below,
                    // which logs the raw body instead of the null object.
                    throw new ArgumentException(@"InvalidRequest: Your request is " + RawValue);

                }

                #region Swagger Test
                // The lowercase comparison makes the referrer match case-insensitive; on a match
                // the posted document and attachments are replaced by TestData files, so a test
                // page can run the upload without supplying any.
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    obj.CDAXml = new string[] { File.ReadAllText(PATH_TESTDATA + FILENAME_EMERGENCY) };
                    obj.Attachments = new AttachmentObject[] {
                        new AttachmentObject()
                        {
                            // GetFileName drops the TestData prefix and leaves the configured
                            // name; the bytes go in as Base64, as a real caller would send them.
                            FileName = Path.GetFileName(PATH_TESTDATA + FILENAME_ATTACH), 
                            Attachment = Convert.ToBase64String(File.ReadAllBytes(PATH_TESTDATA + FILENAME_ATTACH))
                        }
                    };
                }
                #endregion

                // The service name is the class name minus "Controller", so
                // EmergencyExchangeServiceController gives EmergencyExchangeService; logging after
                // the test substitution records what the business logic actually receives.
                ControllerBase.TransLogBizStart(TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, obj);

                ReturnService = bl.AddDocument(TransactionID, obj, ControllerBase.GetInstitutionOidInHttpHeader(this.Request));

                // Both success logs run only if AddDocument returned without throwing.
                ControllerBase.TransLogFileWrite("Success", null, obj, ReturnService, CurrentMethod.Name);

                ControllerBase.TransLogSUCCESS(true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, obj, ReturnService);

            }

            catch (ArgumentException ex)
            {
                // obj is still null only in the empty-body case, so the raw text captured earlier
                // is logged instead.
                if (obj == null)
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, RawValue));
                else
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, obj));
            }
            catch (Exception ex)
            {
                if (obj == null)
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, RawValue));
                else
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, obj));
            }

            return ReturnService;
        }

        [RequireHttps]
        [HttpGet()]
        public NotificationER[] GetNotificationInfoER(string beginDate, string endDate, string institutionOid, string transferMode,
            string patientName = "", string classCode = "", string mpiId = "", string reqInstitute = "", string reqInstituteNm = "")
        {
            // A new ID per call ties this request's start log, success logs and any error response
            // together.
            string TransactionID = ControllerBase.GetNewTransactionID();

            System.Reflection.MethodBase CurrentMethod = System.Reflection.MethodBase.GetCurrentMethod();

            NotificationER[] ReturnService = null;

            try
            {
                ControllerBase.TransLogBizStart(TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri);

                string param = string.Empty;

                // The query is rebuilt from the bound parameters in a fixed order without
                // URL-encoding; beginDate "a", endDate "b" and the rest empty give
                // "?beginDate=a&endDate=b&institutionOid=&transferMode=&patientName=&classCode=&mpiId=&reqInstitute=&reqInstituteNm=".
                if (Request.Headers.Referrer != null && Request.Headers.Referrer.AbsoluteUri.ToLower().Contains("swagger"))
                {
                    param = "?beginDate=" + beginDate + "&endDate=" + endDate + "&institutionOid=" + institutionOid + "&transferMode=" + transferMode
                        + "&patientName=" + patientName + "&classCode=" + classCode + "&mpiId=" + mpiId
                        + "&reqInstitute=" + reqInstitute + "&reqInstituteNm=" + reqInstituteNm;
                }
                else
                {
                    // Otherwise the caller's query string is passed on unchanged, leading "?" and
                    // any extra parameters included.
                    param = this.Request.RequestUri.Query;
                }

                // The business logic receives the query string rather than the individual values,
                // so this method reads the declared parameters only in the test branch.
                ReturnService = bl.GetNotificationInfo(param, TransactionID, ControllerBase.GetInstitutionOidInHttpHeader(this.Request));

                ControllerBase.TransLogFileWrite("Success", null, this.Request.RequestUri.AbsoluteUri, ReturnService, CurrentMethod.Name);

                ControllerBase.TransLogSUCCESS(true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri, ReturnService);

            }

            catch (ArgumentException ex)
            {
                // Both catch blocks build the same response and log the full URI as the request
                // data.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri));
            }

            return ReturnService;
        }

        [RequireHttps]
        [HttpGet()]
        public EgytListInfoInqireResponseModel GetEgytListInfoInqire(string sido = "", string sigungu = "", string orgName = "", string pageNo = "", string numOfRows = "")
        {
            EgytListInfoInqireResponseModel ReturnService = null;

            string TransactionID = ControllerBase.GetNewTransactionID();

            System.Reflection.MethodBase CurrentMethod = System.Reflection.MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart(TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri);

                // There is no test branch here; the raw query string is always forwarded, so the
                // optional parameters are never read in this method.
                ReturnService = bl.GetEgytListInfoInqire(this.Request.RequestUri.Query, TransactionID, ControllerBase.GetInstitutionOidInHttpHeader(this.Request));

                //로그 환경정보값 읽어서 기록 여부 확인
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, this.Request.RequestUri.AbsoluteUri, ReturnService, CurrentMethod.Name);

                    ControllerBase.TransLogSUCCESS(true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri, ReturnService);
                }

            }

            catch (ArgumentException ex)
            {
                // A failure skips the success logs, but the start log has already been written.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri));
            }
            catch (Exception ex)
            {
                throw new HttpResponseException(ControllerBase.ExceptionHandling(ex, true, TransactionID, CurrentMethod.ReflectedType.Name.Replace("Controller", ""), CurrentMethod.Name, this.Request.RequestUri.AbsoluteUri));
            }

            return ReturnService;
        }



    }



}
