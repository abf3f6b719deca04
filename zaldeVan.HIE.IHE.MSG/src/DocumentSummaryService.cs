/*
 * Sends two kinds of summary requests, medical history and self health care information, to a REST
 * endpoint using a sender certificate, and exposes the request and response models as public
 * properties to a COM client. A caller either fills a request property, calls the void method and
 * then reads the response property, or passes JSON to the AsJson variant. The AsJson variant
 * deserializes the JSON into that same request property, runs the void method and serializes the
 * response. After a successful call the request property is replaced with an empty object, so each
 * call needs its request set again. The logging flag and log folder passed to a call are kept in
 * instance fields that later calls overwrite.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService;
using zaldeVan.GLOBAL.COM.UTIL;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel.Web;
using System.Web;

namespace zaldeVan.HIE.IHE.MSG
{
    [Guid("F4B3954D-0EFE-4E08-9170-ABCE70F7036C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DocumentSummaryService : IDocumentSummaryService
    {
        #region Fields
        private AppDomain currentDomain = AppDomain.CurrentDomain;
        /// <summary>
        /// Guards the static flag, so constructors running on two threads cannot both subscribe the
        /// handler.
        /// </summary>
        private static readonly object resolveHandlerLock = new object();
        private static bool resolveHandlerAdded = false;
        private string URL_AddReferralStatusService = string.Empty;
        private string senderCertPath = string.Empty;
        private string senderCertPassword = string.Empty;
        /// <summary>
        /// Overwritten by every public call from its argument. When false, the audit receives an
        /// empty log path instead of LogPath.
        /// </summary>
        private bool logSaveEnable = true;
        /// <summary>
        /// Default log folder, HIElog under the process's current directory. The LogPath setter
        /// also falls back to it.
        /// </summary>
        private string _logPath = System.IO.Path.Combine(Environment.CurrentDirectory, "HIElog");
        private string _assemblyName = "EMR";
        /// <summary>
        /// File version of the executing assembly's file, read once per instance and passed to
        /// every audit entry.
        /// </summary>
        private readonly string ASSEMBLYVERSION = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        /// <summary>
        /// Set only by the two-argument constructor and otherwise empty. It is passed through to
        /// the audit call.
        /// </summary>
        private string arrEndpoint = string.Empty;
        #endregion

        #region Properties
        public string LogPath
        {
            get
            {
                return _logPath;
            }
            // Null, empty or a folder that does not exist all fall back to the default. So the
            // short overloads, which pass null, always reset the path to HIElog.
            set
            {
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                {
                    _logPath = System.IO.Path.Combine(Environment.CurrentDirectory, "HIElog");
                }
                else
                {
                    _logPath = value;
                }
            }
        }

        public string AssemblyName
        {
            get
            {
                return _assemblyName;
            }
            // Null or empty restores "EMR". The value becomes the application part of the audit
            // user string when a request has no ReqInfo.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _assemblyName = "EMR";
                }
                else
                {
                    _assemblyName = value;
                }
            }
        }

        /// <summary>
        /// Read by GetMedicalHistory. The constructor starts it as an empty object, and it is
        /// replaced again after each successful call.
        /// </summary>
        public GetMedicalHistoryRequestObject ReqModelGetMedicalHistory { get; set; }
        /// <summary>
        /// Replaced only inside GetMedicalHistory. A failure before the post leaves the previous
        /// call's response here.
        /// </summary>
        public GetMedicalHistoryResponseObject RespModelGetMedicalHistory { get; set; }
        
        public GetSelfHealthCareInformationRequestObject ReqModelGetSelfHealthCareInformation { get; set; }
        public GetSelfHealthCareInformationResponseObject RespModelGetSelfHealthCareInformation { get; set; }
        #endregion

        #region Methods
        public DocumentSummaryService()
        {
            // A COM host resolves dependencies from its own folder, not this assembly's. The
            // handler lets Newtonsoft.Json load from the folder next to this DLL. It is
            // subscribed once per process.
            lock (resolveHandlerLock)
            {
                if (!resolveHandlerAdded)
                {
                    currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
                    resolveHandlerAdded = true;
                }
            }
            ReqModelGetMedicalHistory = new GetMedicalHistoryRequestObject();
            ReqModelGetSelfHealthCareInformation = new GetSelfHealthCareInformationRequestObject();
        }

        /// <summary>
        /// Runs the default constructor first, so the resolve handler and empty request objects
        /// exist before the assembly name and audit endpoint are set.
        /// </summary>
        public DocumentSummaryService(string assemblyName, string arrEndpoint) : this()
        {
            AssemblyName = assemblyName;
            this.arrEndpoint = arrEndpoint;
        }

        /// <summary>
        /// Matches any requested assembly whose name contains "Newtonsoft". It returns null for all
        /// others so the runtime's normal failure applies.
        /// </summary>
        private System.Reflection.Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Newtonsoft"))
            {
                // The path is joined with a literal backslash, so it assumes Windows-style
                // separators.
                string PredictedPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\Newtonsoft.Json.dll";
                return System.Reflection.Assembly.LoadFrom(PredictedPath);
            }
            return null;
        }
        #endregion

        #region Public Methods
        #region GetMedicalHistory
        /// <summary>
        /// Use this method to get GetMedicalHistory
        /// </summary>
        /// <param name="url">The base url</param>
        /// <param name="senderCertPath">The sender certificate path</param>
        /// <param name="senderCertPassword">The sender certificate password</param>
        public void GetMedicalHistory(string url, string senderCertPath, string senderCertPassword)
        {
            // Logging is on, and a null log path means the default folder.
            GetMedicalHistory(url, senderCertPath, senderCertPassword, true, null);
        }
        /// <summary>
        /// Validates the request, checks institution authorization, posts, audits, and stores the
        /// result in RespModelGetMedicalHistory. Any failure is rethrown wrapped around a message
        /// from MessagingBase.ExceptionHandling, and argument problems keep the ArgumentException
        /// type.
        /// </summary>
        public void GetMedicalHistory(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase thisMethod = System.Reflection.MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;

            string messageId = string.Empty;
            try
            {
                // A new transaction ID per call goes to both the REST call and the error handler.
                // It stays empty if generating it throws.
                messageId = CommonMethod.GetNewTransactionID();

                InputValidation.InputValidation_GetMedicalHistory(ReqModelGetMedicalHistory);

                ReqInfo reqinfo = new ReqInfo();
                string user = string.Empty;
                // Builds the audit user string as vendor^app^version. Without ReqInfo it becomes
                // "^EMR^" under the default assembly name.
                if (ReqModelGetMedicalHistory.ReqInfo != null)
                {
                    reqinfo = ReqModelGetMedicalHistory.ReqInfo;
                    user = string.Format("{0}^{1}^{2}", reqinfo.VendorName, reqinfo.APPName, reqinfo.APPVersion);
                }
                else
                {
                    user = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // The check also runs on the newly built ReqInfo when the request had none. So
                // such a request passes only if that fresh object already carries an OID.
                if (string.IsNullOrEmpty(reqinfo.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }

                #region Authorization
                // Authorization runs before the response object is created. If it throws, the
                // response property still holds the previous result.
                MessagingBase.CheckAuthorizedInstitution(reqinfo.InstitutionOid, url, senderCertPath, senderCertPassword);
                #endregion

                // A fresh response object replaces any earlier one before the post.
                RespModelGetMedicalHistory = new GetMedicalHistoryResponseObject();
                try
                {
                    // The response model is assigned only if the post returns without throwing.
                    RespModelGetMedicalHistory.MedicalHistoryResponseModel = RESTCall.RESTPostCall<MedicalHistoryRequestModel, MedicalHistoryResponseModel>(ReqModelGetMedicalHistory.MedicalHistoryRequestModel, url, senderCertPath, senderCertPassword, messageId, true, false, false);
                    
                    // Records success with outcome "0". If this audit call itself throws, the
                    // catch below also writes a failure entry with "8" before rethrowing.
                    AuditManager.ExecuteAudit("KHIE-01", JsonConvert.SerializeObject(ReqModelGetMedicalHistory.MedicalHistoryRequestModel), JsonConvert.SerializeObject(RespModelGetMedicalHistory.MedicalHistoryResponseModel), "Document Consumer", "E", "0", user, url, senderCertPath, senderCertPassword, (this.logSaveEnable ? LogPath : string.Empty), ReqModelGetMedicalHistory.MedicalHistoryRequestModel.MPIId, arrEndpoint, ASSEMBLYVERSION, reqinfo.UserId, reqinfo.InstitutionOid);
                }
                catch (Exception ex)
                {
                    // The failure audit serializes whatever the response model holds at that
                    // point, then the exception is rethrown to the outer handlers.
                    AuditManager.ExecuteAudit("KHIE-01", JsonConvert.SerializeObject(ReqModelGetMedicalHistory.MedicalHistoryRequestModel), JsonConvert.SerializeObject(RespModelGetMedicalHistory.MedicalHistoryResponseModel), "Document Consumer", "E", "8", user, url, senderCertPath, senderCertPassword, (this.logSaveEnable ? LogPath : string.Empty), ReqModelGetMedicalHistory.MedicalHistoryRequestModel.MPIId, arrEndpoint, ASSEMBLYVERSION, reqinfo.UserId, reqinfo.InstitutionOid);
                    CommonMethod.PreserveStackTrace(ex);
                    throw ex;
                }

                // The request is reset only on success. After a failure it stays in place so the
                // outer handlers can pass it to ExceptionHandling.
                ReqModelGetMedicalHistory = new GetMedicalHistoryRequestObject();
            }
            catch (ArgumentException ae)
            {
                // Catches the empty-OID error, validation errors and argument errors rethrown from
                // the inner catch. It wraps each one in a new ArgumentException whose message
                // comes from the shared handler.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetMedicalHistoryRequestObject>(ae, thisMethod.ReflectedType.Name, thisMethod.Name, ReqModelGetMedicalHistory, this.logSaveEnable, LogPath, messageId), ae);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetMedicalHistoryRequestObject>(ex, thisMethod.ReflectedType.Name, thisMethod.Name, ReqModelGetMedicalHistory, this.logSaveEnable, LogPath, messageId), ex);
            }
        }

        /// <summary>
        /// Use this method to get GetMedicalHistory
        /// </summary>
        /// <param name="requestJson">GetMedicalHistory Request Json</param>
        /// <param name="url">The base url</param>
        /// <param name="senderCertPath">The sender certificate path</param>
        /// <param name="senderCertPassword">The sender certificate password</param>
        public string GetMedicalHistoryAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            string result = GetMedicalHistoryAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);

            return result;
        }

        /// <summary>
        /// Catches every exception and returns a string in all cases. The string is the serialized
        /// response object, an error message from ExceptionHandling, or a message plus stack trace,
        /// so callers must tell these apart themselves. It returns an empty string if no response
        /// object exists.
        /// </summary>
        public string GetMedicalHistoryAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase thisMethod = System.Reflection.MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;

            string result = string.Empty;
            string messageId = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                try
                {
                    // A parse failure becomes an ArgumentException carrying the library's message,
                    // and the catch below handles it.
                    ReqModelGetMedicalHistory = JsonConvert.DeserializeObject<GetMedicalHistoryRequestObject>(requestJson);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                }
                // Passes the already normalized logging fields, so the inner call sees the same
                // folder this method uses.
                this.GetMedicalHistory(url, senderCertPath, senderCertPassword, this.logSaveEnable, LogPath);
                if (RespModelGetMedicalHistory != null)
                {
                    result = JsonConvert.SerializeObject(RespModelGetMedicalHistory);
                }

                ReqModelGetMedicalHistory = new GetMedicalHistoryRequestObject();
            }
            catch (ArgumentException ae)
            {
                // Handles empty input, invalid JSON, and the wrapped ArgumentException from the
                // inner call. That wrapped exception therefore passes through ExceptionHandling a
                // second time, this time with the raw JSON and an empty message ID.
                result = MessagingBase.ExceptionHandling<string>(ae, thisMethod.ReflectedType.Name, thisMethod.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                // Other exceptions skip the shared handler, and their message and stack trace are
                // returned directly as the result.
                result = ex.Message + ex.StackTrace;
            }

            return result;
        }
        #endregion

        #region GetSelfHealthCareInformation
        /// <summary>
        /// Use this method to get GetSelfHealthCareInformation
        /// </summary>
        /// <param name="url">The base url</param>
        /// <param name="senderCertPath">The sender certificate path</param>
        /// <param name="senderCertPassword">The sender certificate password</param>
        public void GetSelfHealthCareInformation(string url, string senderCertPath, string senderCertPassword)
        {
            GetSelfHealthCareInformation(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// Unlike GetMedicalHistory, this path builds no user string, performs no institution
        /// authorization and writes no audit entry. It only validates, posts and stores the
        /// response.
        /// </summary>
        public void GetSelfHealthCareInformation(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase thisMethod = System.Reflection.MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;

            string messageId = string.Empty;
            try
            {
                messageId = CommonMethod.GetNewTransactionID();

                // Validation runs before the response object is replaced, so a validation failure
                // leaves the previous response in place.
                InputValidation.InputValidation_GetSelfHealthCareInformation(ReqModelGetSelfHealthCareInformation);

                RespModelGetSelfHealthCareInformation = new GetSelfHealthCareInformationResponseObject();
                // The response model is set only when the post succeeds. On failure the newly
                // created response object keeps whatever its own constructor gives it.
                RespModelGetSelfHealthCareInformation.SelfHealthCareInformationResponseModel = RESTCall.RESTPostCall<SelfHealthCareInformationRequestModel, SelfHealthCareInformationResponseModel>(ReqModelGetSelfHealthCareInformation.SelfHealthCareInformationRequestModel, url, senderCertPath, senderCertPassword, messageId, true, false, false);

                // Reset only on success, so the error handlers below log the request that failed.
                ReqModelGetSelfHealthCareInformation = new GetSelfHealthCareInformationRequestObject();
            }
            catch (ArgumentException ae)
            {
                // Argument errors from validation or the REST call are rethrown as
                // ArgumentException with the shared handler's message and the transaction ID.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetSelfHealthCareInformationRequestObject>(ae, thisMethod.ReflectedType.Name, thisMethod.Name, ReqModelGetSelfHealthCareInformation, this.logSaveEnable, LogPath, messageId), ae);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetSelfHealthCareInformationRequestObject>(ex, thisMethod.ReflectedType.Name, thisMethod.Name, ReqModelGetSelfHealthCareInformation, this.logSaveEnable, LogPath, messageId), ex);
            }
        }

        /// <summary>
        /// Use this method to get GetSelfHealthCareInformation
        /// </summary>
        /// <param name="requestJson">GetSelfHealthCareInformation Request Json</param>
        /// <param name="url">The base url</param>
        /// <param name="senderCertPath">The sender certificate path</param>
        /// <param name="senderCertPassword">The sender certificate password</param>
        public string GetSelfHealthCareInformationAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            string result = GetSelfHealthCareInformationAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);

            return result;
        }

        /// <summary>
        /// Has the same string contract as GetMedicalHistoryAsJson. Anticipated failures come back
        /// as text rather than exceptions, and an empty string means no response object was
        /// produced.
        /// </summary>
        public string GetSelfHealthCareInformationAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase thisMethod = System.Reflection.MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;

            string result = string.Empty;
            string messageId = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                try
                {
                    // A deserialization failure is turned into an ArgumentException below, so it
                    // is reported through ExceptionHandling instead of being thrown to the caller.
                    ReqModelGetSelfHealthCareInformation = JsonConvert.DeserializeObject<GetSelfHealthCareInformationRequestObject>(requestJson);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                }
                // Reuses the shared request property just filled from JSON. The void method reads
                // it from there rather than taking it as a parameter.
                this.GetSelfHealthCareInformation(url, senderCertPath, senderCertPassword, this.logSaveEnable, LogPath);
                if (RespModelGetSelfHealthCareInformation != null)
                {
                    result = JsonConvert.SerializeObject(RespModelGetSelfHealthCareInformation);
                }

                ReqModelGetSelfHealthCareInformation = new GetSelfHealthCareInformationRequestObject();
            }
            catch (ArgumentException ae)
            {
                // Also receives the wrapped ArgumentException from the inner call, so that error
                // is formatted by ExceptionHandling twice.
                result = MessagingBase.ExceptionHandling<string>(ae, thisMethod.ReflectedType.Name, thisMethod.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                // Any non-argument failure is returned as its message followed by its stack trace.
                result = ex.Message + ex.StackTrace;
            }

            return result;
        }
        #endregion
        #endregion
    }
}
