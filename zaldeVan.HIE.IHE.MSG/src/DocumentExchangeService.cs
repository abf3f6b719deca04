/*
 * Builds and validates CDA documents and runs IHE document exchanges for a COM-visible caller:
 * ITI-18 registry queries, ITI-41 submissions with an ITI-65 notification, ITI-43 retrievals and
 * ITI-57 metadata updates. One shared MessagingXDSb helper generates, sends and parses those
 * messages. Every operation follows the same pattern: the caller fills a ReqModel property, or
 * passes JSON that is deserialized into it, then calls the operation and reads the matching
 * RespModel property; after success the request model is replaced by an empty one. Endpoint URLs,
 * the sender certificate and logging settings live in instance fields that the constructors and
 * the WithParam and AsJson overloads overwrite, so they stay in effect for later calls on the same
 * instance. Void operations log failures and rethrow them wrapped, the string-returning wrappers
 * return error text instead, and every outbound transaction is audited on both its success and its
 * failure path.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using zaldeVan.HIE.HL7.CDA.Validator.Helper;
using zaldeVan.HIE.IHE.MSG.XDSb;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Xml;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through
    /// IDocumentExchangeService, and the fixed Guid gives it a stable class identity. COM
    /// activation uses the parameterless constructor, which leaves the URLs and certificate empty,
    /// so COM callers supply them through the WithParam methods or the string-returning wrappers.
    /// </summary>
    [Guid("3B947EFC-B72D-482D-87C4-9A474647FF86")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DocumentExchangeService : IDocumentExchangeService
    {
        #region Not Http : Domain Model
        // [resolve assembly load issue] https://stackoverflow.com/questions/2174902/appdomain-assemblyresolve-doesnt-fire
        AppDomain currentDomain = AppDomain.CurrentDomain;
        /// <summary>
        /// Zero until the first constructor runs. Interlocked.CompareExchange changes it to 1
        /// exactly once, so MyResolveEventHandler is attached a single time for the whole process,
        /// however many instances or threads construct the service.
        /// </summary>
        static int resolveHandlerAdded;

        /// <summary>
        /// One XDS.b helper serves all operations on this instance: it builds each ITI message
        /// body, sends it with the certificate and transaction id, and extracts results from the
        /// reply.
        /// </summary>
        MessagingXDSb xdsb = new MessagingXDSb();
        /// <summary>
        /// Stays unset until GenerateCDA or AddDocument runs; each of those replaces it with a
        /// library built for the CDA at hand, either with or without the extra blood-sugar common
        /// code.
        /// </summary>
        CdaDocumentLibrary cdaDocLib;
        /// <summary>
        /// The validator is created once per instance and reused by every ValidateCDA call.
        /// </summary>
        CdaValidatorLibrary cdaValidatorLib = new CdaValidatorLibrary();
        
        /// <summary>
        /// All endpoints start empty and are filled by a constructor or by the WithParam and AsJson
        /// overloads. Each operation passes the URLs it needs to its InputValidation call before
        /// anything is sent.
        /// </summary>
        string URL_RegistryStoredQueryService = string.Empty;
        string URL_ProvideAndRegisterDocumentSetService = string.Empty;
        string URL_RetrieveDocumentSetService = string.Empty;
        string URL_UpdateDocumentSetService = string.Empty;
        string URL_AddNotificationInfoService = string.Empty;
        string URL_AddReferralStatusService = string.Empty;
        /// <summary>
        /// The certificate path and password are forwarded to every transaction, audit, institution
        /// check and REST call made by this instance.
        /// </summary>
        string senderCertPath = string.Empty;
        string senderCertPassword = string.Empty;
        
        /// <summary>
        /// When false, audits receive an empty log path instead of LogPath; the flag itself is
        /// still forwarded to every ExceptionHandling call.
        /// </summary>
        bool logSaveEnable = true;
        // empty sting use default directory  
        string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
        // empty sting use default account 
        string assemblyName = "EMR";
        /// <summary>
        /// File version of the executing assembly, read once per instance and written into every
        /// audit record.
        /// </summary>
        readonly string ASSEMBLYVERSION = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

        /// <summary>
        /// Passed to every audit call. Only the constructor that takes arrEndpoint sets it, so
        /// every other construction path audits with an empty string.
        /// </summary>
        string arrEndpoint = string.Empty;

        /// <summary>
        /// The setter falls back to HIElog under the current directory when the value is null,
        /// empty or names a directory that does not exist. For example, assigning a folder that has
        /// not been created yet leaves LogPath at that default; the setter never creates a
        /// directory.
        /// </summary>
        public string LogPath
        {
            get { return logPath; }
            set
            {
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                    logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
                else
                    logPath = value;
            }
        }

        /// <summary>
        /// Null or empty restores "EMR". The value is used only as the application part of the
        /// audit trace string, and only when a request carries no ReqInfo.
        /// </summary>
        public string AssemblyName
        {
            get { return assemblyName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    assemblyName = "EMR";
                else
                    assemblyName = value;
            }
        }

        /// <summary>
        /// Creates an empty request model for every operation so that COM callers can fill in
        /// fields before calling. URLs, certificate and arrEndpoint keep their empty defaults.
        /// ReqModelGetDocument.RetrieveRequestObject is created only by the constructors that take
        /// endpoints.
        /// </summary>
        public DocumentExchangeService()
        {
            // The static handler is subscribed once on the shared AppDomain, however many
            // instances are created.
            if (Interlocked.CompareExchange(ref resolveHandlerAdded, 1, 0) == 0)
                currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);

            ReqModelGenerateCDA = new GenerateCDARequestObject();
            ReqModelGetDocumentMetaInfo = new GetDocumentMetaInfoRequestObject();
            ReqModelAddDocument = new AddDocumentRequestObject();
            ReqModelGetDocument = new GetDocumentRequestObject();
            ReqModelCancelDocument = new CancelDocumentRequestObject();
            ReqModelValidateCDA = new ValidateCDARequestObject();
        }

        /// <summary>
        /// Delegates to the eleven-argument constructor with logging on and with a null log path
        /// and assembly name, so the property setters apply their defaults.
        /// </summary>
        public DocumentExchangeService(string senderCertPath, string senderCertPassword, 
            string url_RegistryStoredQueryService, string url_ProvideAndRegisterDocumentSetService, 
            string url_RetrieveDocumentSetService, string url_UpdateDocumentSetService, 
            string url_AddNotificationInfoService, string url_AddReferralStatusService)
            : this(
                  senderCertPath, senderCertPassword, 
                  url_RegistryStoredQueryService, url_ProvideAndRegisterDocumentSetService, 
                  url_RetrieveDocumentSetService, url_UpdateDocumentSetService,
                  url_AddNotificationInfoService, url_AddReferralStatusService, 
                  true, null, null)
        {
        }

        /// <summary>
        /// Stores every endpoint and the certificate once, so later calls to the parameterless
        /// operations (GetDocument, AddDocument and so on) need no further configuration. LogPath
        /// and AssemblyName go through their setters, so invalid values fall back to the defaults.
        /// </summary>
        public DocumentExchangeService(string senderCertPath, string senderCertPassword,
            string url_RegistryStoredQueryService, string url_ProvideAndRegisterDocumentSetService,
            string url_RetrieveDocumentSetService, string url_UpdateDocumentSetService,
            string url_AddNotificationInfoService, string url_AddReferralStatusService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            // Uses the same once-per-process guard as the parameterless constructor. This
            // constructor does not chain to that one, so the guard and the request-model setup are
            // repeated here.
            if (Interlocked.CompareExchange(ref resolveHandlerAdded, 1, 0) == 0)
                currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);

            ReqModelGenerateCDA = new GenerateCDARequestObject();
            ReqModelGetDocumentMetaInfo = new GetDocumentMetaInfoRequestObject();
            ReqModelAddDocument = new AddDocumentRequestObject();
            ReqModelGetDocument = new GetDocumentRequestObject();
            ReqModelCancelDocument = new CancelDocumentRequestObject();
            ReqModelValidateCDA = new ValidateCDARequestObject();

            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
            this.URL_UpdateDocumentSetService = url_UpdateDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.URL_AddReferralStatusService = url_AddReferralStatusService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            // GetDocument and GetAttachment read DocumentUniqueId and RepositoryUniqueId from this
            // nested object, so it is created up front for callers that fill the request field by
            // field.
            ReqModelGetDocument.RetrieveRequestObject = new RetrieveRequestObject();
        }

        // [2014.07.29] : added for ITI-X requestor parameter
        public DocumentExchangeService(string senderCertPath, string senderCertPassword,
            string url_RegistryStoredQueryService, string url_ProvideAndRegisterDocumentSetService,
            string url_RetrieveDocumentSetService, string url_UpdateDocumentSetService,
            string url_AddNotificationInfoService, string url_AddReferralStatusService,
            bool logSaveEnable, string logPath, string assemblyName, string arrEndpoint)
        {
            // Same as the eleven-argument constructor, except that it also stores arrEndpoint for
            // audit records.
            if (Interlocked.CompareExchange(ref resolveHandlerAdded, 1, 0) == 0)
                currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);

            ReqModelGenerateCDA = new GenerateCDARequestObject();
            ReqModelGetDocumentMetaInfo = new GetDocumentMetaInfoRequestObject();
            ReqModelAddDocument = new AddDocumentRequestObject();
            ReqModelGetDocument = new GetDocumentRequestObject();
            ReqModelCancelDocument = new CancelDocumentRequestObject();
            ReqModelValidateCDA = new ValidateCDARequestObject();

            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
            this.URL_UpdateDocumentSetService = url_UpdateDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.URL_AddReferralStatusService = url_AddReferralStatusService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            this.arrEndpoint = arrEndpoint;
            ReqModelGetDocument.RetrieveRequestObject = new RetrieveRequestObject();
        }
        #endregion

        #region Not Http : Timeout workaround
        /// <summary>
        /// The runtime raises AssemblyResolve only after its own binding has failed. This handler
        /// answers only for names containing "Newtonsoft", loading Newtonsoft.Json.dll from this
        /// assembly's directory. For every other name it returns null, so that bind fails just as
        /// it would without the handler.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Newtonsoft"))
            {
                //This handler is called only when the common language runtime tries to bind to the assembly and fails.
                string fullPathAssembly = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Newtonsoft.Json.dll";
                // Assembly.LoadFrom raises an error rather than returning null when the file is
                // not present in that directory.
                return Assembly.LoadFrom(fullPathAssembly);
            }
            return null;
        }
        #endregion

        #region CDA GenerateCDA
        /// <summary>
        /// Input for GenerateCDA. It is reset to an empty object after a successful run but left as
        /// it is on failure, so the error report records the request that failed.
        /// </summary>
        public GenerateCDARequestObject ReqModelGenerateCDA { get; set; }
        public GenerateCDAResponseObject RespModelGenerateCDA { get; set; }

        /// <summary>
        /// Validates the request, picks a CDA library, renders ReqModelGenerateCDA.CDAObject to CDA
        /// XML and stores the result in RespModelGenerateCDA.Document. Failures go through
        /// MessagingBase.ExceptionHandling and are rethrown with its message. An ArgumentException
        /// stays an ArgumentException and everything else becomes an Exception, so the JSON wrapper
        /// can tell input errors apart.
        /// </summary>
        public void GenerateCDA()
        {
            // Captured before the try so that both catch blocks can report the declaring type and
            // method name.
            MethodBase med = MethodBase.GetCurrentMethod();
            try
            {
                // InputValidation
                InputValidation.InputValidation_GenerateCDA(ReqModelGenerateCDA);

                // 혈당과 관련해서 Element(Component)가 없는 Section Template에 대해서 위험을 알리는 구간이 제거되어 서식에 대한 구분이 필요해짐.
                // The following code is added to distinguish the blood sugar specific to ELDERICT 
                // during the processing of generating blood as the alert of alert 
                // has been removed in the process of generation of blood including blood glucose level.
                if (ReqModelGenerateCDA.CDAObject.ETC != null && ReqModelGenerateCDA.CDAObject.ETC.BloodSugar != null && 
                    ReqModelGenerateCDA.CDAObject.ETC.BloodSugar.Any())
                {
                    // Built only when the request holds at least one blood-sugar entry. The
                    // library then receives this single extra common code; otherwise a plain
                    // library is used, so the code affects only documents that actually contain
                    // blood-sugar data.
                    CdaCommonCode code = new CdaCommonCode
                    {
                        COMN_CD = "D3021",
                        COMN_CD_NM = "혈당 - 간이혈당기 측정",
                        OPT_1 = "ELDERICT", // 구분 코드
                        OPT_2 = "Glucose",    // 검출물의 명칭
                    };

                    cdaDocLib = new CdaDocumentLibrary(new List<CdaCommonCode> { code });
                }
                else
                {
                    cdaDocLib = new CdaDocumentLibrary();
                }

                // A fresh response object is created on every call, so no field from a previous
                // result carries over.
                RespModelGenerateCDA = new GenerateCDAResponseObject();
                RespModelGenerateCDA.Document = cdaDocLib.GenerateCDA(ReqModelGenerateCDA.CDAObject);
                RespModelGenerateCDA.ValidatedCDAResult = listValidatedCDAResult != null ? listValidatedCDAResult.ToArray() : null;

                // Cleared only after success; the catch blocks below still see the request that
                // failed.
                ReqModelGenerateCDA = new GenerateCDARequestObject();
            }
            catch (ArgumentException argu)
            {
                // From http://stackoverflow.com/questions/1475476/bypassing-outer-exception-handlers-and-rethrowing-exception/4755706#4755706
                // For abandon External Massage Policy.
                // The intent of the 'throw' usage is to interrupt user from service even if user desire to service
                throw new ArgumentException(MessagingBase.ExceptionHandling<GenerateCDARequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelGenerateCDA, logSaveEnable, LogPath, ""), argu);
            }
            catch (Exception ex)
            {
                // Any non-argument failure becomes a plain Exception whose message is the text
                // returned by ExceptionHandling, with the original exception kept as the inner
                // exception.
                throw new Exception(MessagingBase.ExceptionHandling<GenerateCDARequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelGenerateCDA, logSaveEnable, LogPath, ""), ex);
            }
        }

        /// <summary>
        /// Logging is on, and the null path and assembly name are turned into the HIElog default
        /// and "EMR" by the setters.
        /// </summary>
        public string GenerateCDAAsJson(string requestJson)
        {
            return GenerateCDAAsJson(requestJson, true, null, null);
        }

        /// <summary>
        /// JSON entry point. It stores the logging settings on the instance, where they stay in
        /// effect for later calls, deserializes the request into ReqModelGenerateCDA, runs
        /// GenerateCDA and returns the response as indented JSON. Nothing is thrown to the caller;
        /// failures come back as text in the return value.
        /// </summary>
        public string GenerateCDAAsJson(string requestJson, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    // Malformed JSON and a body that deserializes to null, such as the literal
                    // null, both reach the catch below. There they are rewrapped as an
                    // ArgumentException prefixed with "Invalid Request Json! :".
                    ReqModelGenerateCDA = JsonConvert.DeserializeObject<GenerateCDARequestObject>(requestJson);
                    if (ReqModelGenerateCDA == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                // GenerateCDA runs its own ExceptionHandling and rethrows. An ArgumentException
                // from it then passes through ExceptionHandling a second time in the catch below,
                // this time against the raw JSON.
                GenerateCDA();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                returnMessage = JsonConvert.SerializeObject(RespModelGenerateCDA, obSerializerSettings);
                ReqModelGenerateCDA = new GenerateCDARequestObject();
            }
            catch (ArgumentException argu)
            {
                // Input errors return the text that ExceptionHandling builds for the raw JSON,
                // using an empty transaction id.
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                // Other failures return the exception message followed by its stack trace, without
                // another ExceptionHandling call at this level.
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion

        #region GetDocumentMetaInfo
        #region Http : Request & Response Model/Object        
        /// <summary>
        /// Input for the ITI-18 metadata query; it is also reset after a successful run.
        /// </summary>
        public GetDocumentMetaInfoRequestObject ReqModelGetDocumentMetaInfo { get; set; }
        public GetDocumentMetaInfoResponseObject RespModelGetDocumentMetaInfo { get; set; }

        /// <summary>
        /// Runs an ITI-18 registry stored query for document metadata. It validates the request and
        /// the registry URL, checks the requesting institution, builds either a GetDocuments or a
        /// FindDocuments query, sends it and fills RespModelGetDocumentMetaInfo.DocumentEntryList
        /// from the reply.
        /// </summary>
        public void GetDocumentMetaInfo()
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            string resultITI18GenMsg = string.Empty;
            string resultITI18Message = string.Empty;
            // Empty until it is set below, from the request's TRST_ID or from a newly generated
            // id. The same id travels with the transaction and with any error report, which ties
            // the logs of one call together; a failure before that assignment is reported with an
            // empty id.
            string transactionId = string.Empty;
            try
            {
                // InputValidation
                #region Prevent HTTP-Internal Access
                InputValidation.InputValidation_GetDocumentMetaInfo(ReqModelGetDocumentMetaInfo, URL_RegistryStoredQueryService);
                #endregion

                // event 처리를 위한 transactionId
                transactionId = string.IsNullOrEmpty(ReqModelGetDocumentMetaInfo.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelGetDocumentMetaInfo.TRST_ID;
                // event trace를 위한 Delimited service object
                ReqInfo obReqInfo = new ReqInfo();
                // The trace string has three caret-separated parts: vendor^application^version,
                // taken from ReqInfo. With no ReqInfo and the default AssemblyName it becomes
                // "^EMR^".
                string eventTraceDelimitedMessage = string.Empty;
                if (ReqModelGetDocumentMetaInfo.ReqInfo != null)
                {
                    // The caller's ReqInfo is used as it is, so its UserId and InstitutionOid go
                    // straight into the institution check and the audit records.
                    obReqInfo = ReqModelGetDocumentMetaInfo.ReqInfo;
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", obReqInfo.VendorName, obReqInfo.APPName, obReqInfo.APPVersion);
                }
                else
                {
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // [2014.01.29]
                if (string.IsNullOrEmpty(obReqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                // 각 ITI 전문에 CheckAuthorizedInstitution call
                // MPI와 XCA로 보내는 요청의 InstitutionOID가 같아도 별도 체크하도록 함
                // 예를 들어 타기관의 OID로 MPI에 자기기관의 문서목록을 질의해서 받거나,
                // 자기기관의 OID로 XCA에 타기관의 문서목록을 질의해서 받을 수 있음 => 질의자가 local(소속기관)인지 아닌지 구분하려고 하는 것
                MessagingBase.CheckAuthorizedInstitution(obReqInfo.InstitutionOid, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword);

                // DocumentUniqueId가 있으면 1.2 GetDocuments로 처리
                if (ReqModelGetDocumentMetaInfo.DocumentUniqueId != null &&
                    ReqModelGetDocumentMetaInfo.DocumentUniqueId.Count() > 0)
                    resultITI18GenMsg = xdsb.GenerateITI18GetDocuments(ReqModelGetDocumentMetaInfo.DocumentUniqueId, ReqModelGetDocumentMetaInfo.DocumentUUID);
                // 나머지는 1.4 FindDocuments로 처리
                else
                    resultITI18GenMsg = xdsb.GenerateITI18FindDocuments(
                        ReqModelGetDocumentMetaInfo.MPIId, ReqModelGetDocumentMetaInfo.FormatCode, ReqModelGetDocumentMetaInfo.ClassCode, ReqModelGetDocumentMetaInfo.CreationTimeFrom, ReqModelGetDocumentMetaInfo.CreationTimeTo);

                // ITI-18 transaction (MPI controlled)   
                try
                {
                    // The query built above is sent to the registry. It is a GetDocuments query by
                    // unique id, with DocumentUUID alongside, only when DocumentUniqueId holds at
                    // least one entry. Otherwise it is a FindDocuments query by MPIId, format
                    // code, class code and creation-time range.
                    resultITI18Message = xdsb.TransactionITI18(resultITI18GenMsg,
                        URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword, transactionId);

                    RespModelGetDocumentMetaInfo = new GetDocumentMetaInfoResponseObject();
                    // ExtractITI18DocumentEntry parses the raw registry reply into the entry list
                    // that is returned to the caller.
                    RespModelGetDocumentMetaInfo.DocumentEntryList = xdsb.ExtractITI18DocumentEntry(resultITI18Message);

                    #region Event Trace for save audit                
                    // Success audit with outcome "0", recording both the request and the reply.
                    // The log path is passed only when logging is enabled.
                    AuditManager.ExecuteAudit("ITI-18", resultITI18GenMsg, resultITI18Message, "Document Consumer", "E"
                        , "0", eventTraceDelimitedMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion
                }
                catch (Exception ex)
                {
                    #region Event Trace for save audit
                    // Failure audit with outcome "8". If the send itself failed,
                    // resultITI18Message is still empty here and only the request message is
                    // recorded.
                    AuditManager.ExecuteAudit("ITI-18", resultITI18GenMsg, resultITI18Message, "Document Consumer", "E"
                        , "8", eventTraceDelimitedMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion

                    // A bare "throw ex" would reset the stack trace, so PreserveStackTrace is
                    // called first to keep the original frames for the outer handlers.
                    CommonMethod.PreserveStackTrace(ex); // for finally절 broke stacktrace
                    throw ex; // Rethrow
                }

                // Reset only after the query and its audit have succeeded.
                ReqModelGetDocumentMetaInfo = new GetDocumentMetaInfoRequestObject();
            }
            catch (ArgumentException argu)
            {
                // Both outer catches pass transactionId, so the error report carries the same id
                // as the transaction, or an empty string if the failure happened before it was
                // assigned.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetDocumentMetaInfoRequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelGetDocumentMetaInfo, logSaveEnable, LogPath, transactionId), argu);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetDocumentMetaInfoRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelGetDocumentMetaInfo, logSaveEnable, LogPath, transactionId), ex);
            }
        }
        #endregion

        #region Manual : Service Parameter
        /// <summary>
        /// Convenience overload: logging on, with the default log path and assembly name.
        /// </summary>
        public void GetDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword,
            string url_RegistryStoredQueryService)
        {
            GetDocumentMetaInfoWithParam(senderCertPath, senderCertPassword, url_RegistryStoredQueryService, true, null, null);
        }

        /// <summary>
        /// Stores the certificate, the registry URL and the logging settings on the instance, where
        /// they remain for later calls, and then runs GetDocumentMetaInfo.
        /// ReqModelGetDocumentMetaInfo must already be filled by the caller.
        /// </summary>
        public void GetDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword,
            string url_RegistryStoredQueryService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            GetDocumentMetaInfo();
        }
        #endregion

        #region Http : JsonString
        /// <summary>
        /// Same defaults as the other short overloads: logging on, default path and default
        /// assembly name.
        /// </summary>
        public string GetDocumentMetaInfoAsJson(string requestJson,
            string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService)
        {
            return GetDocumentMetaInfoAsJson(requestJson, senderCertPath, senderCertPassword, url_RegistryStoredQueryService, true, null, null);
        }

        /// <summary>
        /// The logging settings are applied first, but the certificate and URL fields are replaced
        /// only after the JSON has been deserialized. A malformed request therefore leaves the
        /// previous endpoint configuration in place.
        /// </summary>
        public string GetDocumentMetaInfoAsJson(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelGetDocumentMetaInfo = JsonConvert.DeserializeObject<GetDocumentMetaInfoRequestObject>(requestJson);
                    if (ReqModelGetDocumentMetaInfo == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
                GetDocumentMetaInfo();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                // On success the response is returned as indented JSON; the request model has
                // already been reset inside GetDocumentMetaInfo and is reset again here.
                returnMessage = JsonConvert.SerializeObject(RespModelGetDocumentMetaInfo, obSerializerSettings);
                ReqModelGetDocumentMetaInfo = new GetDocumentMetaInfoRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion
        #endregion //GetDocumentMetaInfo

        #region AddDocument : ITI-41 and ITI-65
        #region Http : Request & Response Model
        /// <summary>
        /// Input for AddDocument. It carries either ready CDA XML strings or CDA objects to render,
        /// plus patient, source, attachment, referral and consent fields for the ITI-41 message.
        /// </summary>
        public AddDocumentRequestObject ReqModelAddDocument { get; set; }
        public AddDocumentResponseObject RespModelAddDocument { get; set; }

        /// <summary>
        /// The default form runs AddDocument with useType_Xave false; that flag reaches only the
        /// input validation.
        /// </summary>
        public void AddDocument()
        {
            AddDocument(false);
        }

        /// <summary>
        /// Registers one or more CDA documents. It collects XML from the request or generates it,
        /// rejects consent documents and submits everything in a single ITI-41 provide-and-register
        /// transaction. The registry's answer is parsed into RespModelAddDocument, and on success
        /// the notification service is called. A failed notification does not fail the call; it
        /// only sets AddNotificationStatus to "Failure".
        /// </summary>
        public void AddDocument(bool useType_Xave)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            // Holds the CDA XML strings in request order. The same list feeds the consent check,
            // the ITI-41 message and the per-document entries built by SetResponseAddDocument.
            List<string> _ITI41SerializeCDAList = new List<string>();
            string resultITI41GenMsg = string.Empty;
            string resultITI41Message = string.Empty;
            // Set when any one document carries all three consent template roots. It is checked
            // only after every document has been scanned.
            bool consentAttachment = false;
            string transactionId = string.Empty;
            try
            {
                // InputValidation
                InputValidation.InputValidation_AddDocument(ReqModelAddDocument, URL_ProvideAndRegisterDocumentSetService, URL_AddNotificationInfoService, useType_Xave);

                // event 처리를 위한 transactionId
                transactionId = string.IsNullOrEmpty(ReqModelAddDocument.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelAddDocument.TRST_ID;
                // event trace를 위한 Delimited service object
                ReqInfo obReqInfo = new ReqInfo();
                // Built the same way as in GetDocumentMetaInfo: vendor^application^version, or
                // "^EMR^" by default when ReqInfo is absent.
                string eventTraceDelimitedMessage = string.Empty;
                if (ReqModelAddDocument.ReqInfo != null)
                {
                    obReqInfo = ReqModelAddDocument.ReqInfo;
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", obReqInfo.VendorName, obReqInfo.APPName, obReqInfo.APPVersion);
                }
                else
                {
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // [2014.01.29]
                if (string.IsNullOrEmpty(obReqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                // Authorization is checked against the provide-and-register endpoint before any
                // document is generated or sent.
                MessagingBase.CheckAuthorizedInstitution(obReqInfo.InstitutionOid, URL_ProvideAndRegisterDocumentSetService, this.senderCertPath, this.senderCertPassword);

                #region For CDA
                // Ready XML takes precedence. When CDAXml has at least one string, CDAObjects is
                // ignored entirely, even if it is also filled.
                if (ReqModelAddDocument.CDAXml != null && ReqModelAddDocument.CDAXml.Any())
                {
                    foreach (string _CDA in ReqModelAddDocument.CDAXml)
                    {
                        _ITI41SerializeCDAList.Add(_CDA);
                    }
                }
                else
                {
                    // Otherwise every CDAObject is rendered in turn with a freshly built library,
                    // so the blood-sugar code used for one object never carries over to the next.
                    foreach (CDAObject obCDAObj in ReqModelAddDocument.CDAObjects)
                    {
                        // 혈당과 관련해서 Element(Component)가 없는 Section Template에 대해서 위험을 알리는 구간이 제거되어 서식에 대한 구분이 필요해짐.
                        // The following code is added to distinguish the blood sugar specific to ELDERICT 
                        // during the processing of generating blood as the alert of alert 
                        // has been removed in the process of generation of blood including blood glucose level.
                        if (obCDAObj.ETC != null && obCDAObj.ETC.BloodSugar != null && 
                            obCDAObj.ETC.BloodSugar.Any())
                        {
                            CdaCommonCode code = new CdaCommonCode
                            {
                                COMN_CD = "D3021",
                                COMN_CD_NM = "혈당 - 간이혈당기 측정",
                                OPT_1 = "ELDERICT", // 구분 코드
                                OPT_2 = "Glucose",    // 검출물의 명칭
                            };

                            cdaDocLib = new CdaDocumentLibrary(new List<CdaCommonCode> { code });
                        }
                        else
                        {
                            cdaDocLib = new CdaDocumentLibrary();
                        }

                        string cdaXml = cdaDocLib.GenerateCDA(obCDAObj);
                        _ITI41SerializeCDAList.Add(cdaXml);
                    }
                }
                #endregion

                // Restrict: ConsentCDA regist 
                #region Check ConsentAttachment
                foreach (string _docXml in _ITI41SerializeCDAList)
                {
                    // Setting InnerXml parses the string, so a document that is not well-formed
                    // XML fails here with an XmlException, before anything is sent.
                    XmlDocument x = new XmlDocument { InnerXml = _docXml };
                    // local-name() matches templateId regardless of namespace prefix, and the
                    // leading // collects every templateId anywhere in the document, not only
                    // those in the header.
                    XmlNodeList nodeList = x.SelectNodes("//*[local-name()='templateId']");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        List<string> _rootList = new List<string>();
                        foreach (XmlNode node in nodeList)
                        {
                            _rootList.Add(node.Attributes["root"].Value);
                        }

                        // 정보주체 동의서식은 Template 3개가 같이 들어 간다.
                        if (_rootList.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.7") && 
                            _rootList.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.1") &&
                            _rootList.Contains("2.16.840.1.113883.3.445.1.1"))
                        {
                            // A document counts as consent only when all three roots appear
                            // somewhere in it. One or two of them alone are let through; for
                            // example, a document holding just the first two roots is accepted.
                            consentAttachment = true;
                        }
                    }
                }
                // The rejection is an ArgumentException, so callers see it as an input error
                // rather than as a transaction failure.
                if (consentAttachment)
                    throw new ArgumentException("InvalidParameter: Not support consent CDA");
                #endregion

                // ITI-41 transaction (XDC controlled)
                ITI41GenerateRequestObject obITI41Param = new ITI41GenerateRequestObject();
                // All documents go into one ITI-41 message together with the patient id, source
                // id, attachments and referral id, so a single transaction carries the whole
                // batch.
                obITI41Param.Documents = _ITI41SerializeCDAList.ToArray();
                obITI41Param.MPIId = ReqModelAddDocument.MPIId;
                obITI41Param.SourceId = ReqModelAddDocument.SourceId;
                obITI41Param.Attachments = ReqModelAddDocument.Attachments;
                obITI41Param.ReferralId = ReqModelAddDocument.ReferralId;
                // For public insurer dejure or dsfacto related       
                obITI41Param.InsurerCategory = ReqModelAddDocument.InsurerCategory;
                // The insurer category and the two consent flags are copied unchanged for
                // GenerateITI41Message to use.
                obITI41Param.HIRAPatConsentConfirm = ReqModelAddDocument.HIRAPatConsentConfirm;
                obITI41Param.HIRAMedStaffConsent = ReqModelAddDocument.HIRAMedStaffConsent;

                // The generated message is kept because it is sent twice: to the repository here,
                // and on success as the body of the notification POST.
                resultITI41GenMsg = xdsb.GenerateITI41Message(obITI41Param);

                try // ITI-41 transaction (XDR controlled)            
                {
                    resultITI41Message = xdsb.TransactionITI41(resultITI41GenMsg,
                        URL_ProvideAndRegisterDocumentSetService, this.senderCertPath, this.senderCertPassword, transactionId);

                    // SetResponseAddDocument, called next, throws for a SOAP Fault or for any
                    // registry status other than Success. A rejected submission therefore lands in
                    // the catch below and is audited with the failure outcome.
                    RespModelAddDocument = new AddDocumentResponseObject();
                    // [2016.07.01] added for Gateway response compatibility with previous version 
                    RespModelAddDocument = SetResponseAddDocument(resultITI41GenMsg, resultITI41Message, _ITI41SerializeCDAList);
                    RespModelAddDocument.ValidatedCDAResult = listValidatedCDAResult != null ? listValidatedCDAResult.ToArray() : null;

                    #region Event Trace for save audit                
                    // Success audit for ITI-41 in the Document Source role, with outcome "0".
                    AuditManager.ExecuteAudit("ITI-41", resultITI41GenMsg, resultITI41Message, "Document Source", "R"
                        , "0", eventTraceDelimitedMessage, URL_ProvideAndRegisterDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion
                }
                catch (Exception ex)
                {
                    #region Event Trace for save audit
                    AuditManager.ExecuteAudit("ITI-41", resultITI41GenMsg, resultITI41Message, "Document Source", "R"
                        , "8", eventTraceDelimitedMessage, URL_ProvideAndRegisterDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion

                    CommonMethod.PreserveStackTrace(ex); // for finally절 broke stacktrace
                    throw ex; // Rethrow
                }

                // SetResponseAddDocument sets ResponseStatus only to "Success" and throws
                // otherwise, so reaching this test means the repository accepted the submission
                // and the notification is attempted.
                if (RespModelAddDocument.ResponseStatus.Equals("Success"))
                {
                    // The notification reuses the ITI-41 request message as its payload, and the
                    // service's string reply is stored in AddNotificationStatus.
                    try // ITI-65 transaction (XDR notification)            
                    {
                        // [2017.0829] error retrun message for review
                        RespModelAddDocument.AddNotificationStatus = RESTCall.RESTPostCall<string, string>(resultITI41GenMsg, URL_AddNotificationInfoService, this.senderCertPath, this.senderCertPassword, transactionId, true, false, false);
                    }
                    catch (Exception ex)
                    {
                        // Notification errors are passed to ExceptionHandling with the current
                        // request and transaction id but are not rethrown, so the caller still
                        // receives the successful registration.
                        RespModelAddDocument.AddNotificationStatus = "Failure";
                        // [2017.0329] Some EHR-S do not support notification triggering, and it is not a critical error for iti-41
                        MessagingBase.ExceptionHandling<AddDocumentRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelAddDocument, logSaveEnable, LogPath, transactionId);
                    }
                }

                // [2015.03.16] 불필요한 re-serializing 이 없도록 코드를 정리함
                ReqModelAddDocument = new AddDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                // Arrives here: InputValidation errors, a missing InstitutionOid, the consent
                // rejection, bad request JSON in the wrappers' path and the three registry error
                // codes that SetResponseAddDocument classes as argument errors.
                throw new ArgumentException(MessagingBase.ExceptionHandling<AddDocumentRequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelAddDocument, logSaveEnable, LogPath, transactionId), argu);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<AddDocumentRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelAddDocument, logSaveEnable, LogPath, transactionId), ex);
            }
        }
        #endregion

        #region Manual : Service Parameter
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public void AddDocumentWithParam(string senderCertPath, string senderCertPassword,
            string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService)
        {
            AddDocumentWithParam(senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null);
        }

        /// <summary>
        /// Stores the two endpoints that AddDocument needs (provide-and-register and notification)
        /// plus the logging settings, then runs AddDocument with useType_Xave false.
        /// ReqModelAddDocument must be filled beforehand.
        /// </summary>
        public void AddDocumentWithParam(string senderCertPath, string senderCertPassword,
            string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            AddDocument();
        }
        #endregion

        #region Http : JsonString
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string AddDocumentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService)
        {
            return AddDocumentAsJson(requestJson, senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null);
        }

        /// <summary>
        /// Same contract as the other JSON wrappers. It stores the settings, deserializes the JSON,
        /// runs AddDocument with useType_Xave false and returns the response as indented JSON, or
        /// error text on failure.
        /// </summary>
        public string AddDocumentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelAddDocument = JsonConvert.DeserializeObject<AddDocumentRequestObject>(requestJson);
                    if (ReqModelAddDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
                this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
                AddDocument();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                returnMessage = JsonConvert.SerializeObject(RespModelAddDocument, obSerializerSettings);
                ReqModelAddDocument = new AddDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion

        #region Http : Return Xml string
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string AddDocumentReturnXml(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService)
        {
            return AddDocumentReturnXml(requestJson, senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null);
        }

        /// <summary>
        /// Same flow as AddDocumentAsJson; only the output format differs.
        /// </summary>
        public string AddDocumentReturnXml(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelAddDocument = JsonConvert.DeserializeObject<AddDocumentRequestObject>(requestJson);
                    if (ReqModelAddDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
                this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
                AddDocument();
                // XmlSerializer<T> is a generic helper, not the framework's non-generic
                // System.Xml.Serialization.XmlSerializer. It turns the response into an XML
                // string, while error handling matches the JSON variant.
                returnMessage = XmlSerializer<AddDocumentResponseObject>.Serialize(RespModelAddDocument);
                ReqModelAddDocument = new AddDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion
        #endregion //AddDocument

        #region ReferralStatus Thread
        // ITI-43 RetrieveDocumentSet Request시 Referral Approve Status 정보를 Thread로 처리.
        private class ReqModelAddReferralStatus
        {
            /// <summary>
            /// QueueUserWorkItem passes a single state object, so the referral status and the
            /// originating transaction id travel together in this holder.
            /// </summary>
            public ReferralStatus obReferralStatus;
            public string TRST_ID;
        }

        /// <summary>
        /// Runs on a thread-pool thread after GetDocument has queued it, and posts the referral
        /// status to URL_AddReferralStatusService under the retrieval's transaction id. The
        /// endpoint and certificate are read from the instance fields when the work item runs, not
        /// when it was queued, so reconfiguring the instance in between changes where the update
        /// goes. Errors are logged and swallowed because no caller is waiting for them.
        /// </summary>
        private void AsyncAddReferralStatus(object param)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            ReqModelAddReferralStatus ReqModelAddReferralStatusObject = new ReqModelAddReferralStatus();
            try
            {
                // The state object comes from GetDocument's QueueUserWorkItem call; the as cast
                // yields null for any other type.
                ReqModelAddReferralStatusObject = param as ReqModelAddReferralStatus;

                // KIDS : ITI-52/ITI-63/ITI-48 적용
                // ITI-48 대체. ResponseResult의 값이 정상인 경우만 ITI-52로 Referral등에 대한 Update 요청이 가능함.
                RESTCall.RESTPostCall<ReferralStatus, ReferralStatus>(
                    ReqModelAddReferralStatusObject.obReferralStatus, URL_AddReferralStatusService,
                    this.senderCertPath, this.senderCertPassword, ReqModelAddReferralStatusObject.TRST_ID, true, false, false);
            }
            catch (Exception ex)
            {
                // API차원의 Exception에서는 Handling하고 ReferralStatus Update Exception은 Ignoring한다.
                MessagingBase.ExceptionHandling<ReqModelAddReferralStatus>(ex, med.ReflectedType.Name, med.Name, ReqModelAddReferralStatusObject, logSaveEnable, LogPath, ReqModelAddReferralStatusObject.TRST_ID);
            }
        }
        #endregion

        #region GetDocument : ITI-43
        #region Http : Request & Response Model
        /// <summary>
        /// Shared by GetDocument and GetAttachment. Both read RetrieveRequestObject and ReqInfo
        /// from the request and write RetrieveResponseObject into the response.
        /// </summary>
        public GetDocumentRequestObject ReqModelGetDocument { get; set; }
        public GetDocumentResponseObject RespModelGetDocument { get; set; }

        /// <summary>
        /// Retrieves one document by unique id and repository id through ITI-43 and returns the
        /// first retrieved entry in RespModelGetDocument. When the id marks a referral document, it
        /// also queues an asynchronous referral status update. That update is queued and its
        /// failures are handled apart from this method, so its outcome never changes the result.
        /// </summary>
        public void GetDocument()
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            // Gets exactly one entry, built from the request's unique id and repository id, and
            // becomes the array that GenerateITI43MessageByModel turns into a retrieve request.
            List<DocumentEntryModel> emptyContext = new List<DocumentEntryModel>();
            string resultITI43GenMsg = string.Empty;
            string resultITI43Message = string.Empty;
            ITI43ExtractResponseObject obITI43ExtractResponseObject = new ITI43ExtractResponseObject();
            string transactionId = string.Empty;

            try
            {
                // InputValidation
                InputValidation.InputValidation_GetDocument(ReqModelGetDocument, URL_RetrieveDocumentSetService, URL_AddReferralStatusService);

                // event 처리를 위한 transactionId
                transactionId = string.IsNullOrEmpty(ReqModelGetDocument.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelGetDocument.TRST_ID;
                // event trace를 위한 Delimited service object
                ReqInfo obReqInfo = new ReqInfo();
                // Same vendor^application^version trace string as the other operations, with
                // "^EMR^" as the default when ReqInfo is absent.
                string eventTraceDelimitedMessage = string.Empty;
                if (ReqModelGetDocument.ReqInfo != null)
                {
                    obReqInfo = ReqModelGetDocument.ReqInfo;
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", obReqInfo.VendorName, obReqInfo.APPName, obReqInfo.APPVersion);
                }
                else
                {
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // [2014.01.29]
                if (string.IsNullOrEmpty(obReqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                // Authorization is checked against the retrieve endpoint before the ITI-43 request
                // is built.
                MessagingBase.CheckAuthorizedInstitution(obReqInfo.InstitutionOid, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword);

                emptyContext.Add(new DocumentEntryModel {
                    DocumentUniqueId = ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId,
                    RepositoryID = ReqModelGetDocument.RetrieveRequestObject.RepositoryUniqueId });
                resultITI43GenMsg = xdsb.GenerateITI43MessageByModel(emptyContext.ToArray()); //Use unique id of requested info

                // ITI-43 transaction (XDS Content Consumer)   
                try
                {
                    resultITI43Message = xdsb.TransactionITI43(resultITI43GenMsg,
                        URL_RetrieveDocumentSetService, this.senderCertPath,
                        this.senderCertPassword, transactionId);

                    // ExtractITI43CDAListInfo parses the repository reply. Its
                    // RetrieveResponseList supplies both the custodian used for the referral
                    // update and the document returned to the caller.
                    obITI43ExtractResponseObject = xdsb.ExtractITI43CDAListInfo(resultITI43Message);

                    #region Event Trace for save audit                
                    // Success audit for ITI-43 in the Document Consumer role, with outcome "0";
                    // the failure path below uses "8".
                    AuditManager.ExecuteAudit("ITI-43", resultITI43GenMsg, resultITI43Message, "Document Consumer", "C"
                        , "0", eventTraceDelimitedMessage, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion
                }
                catch (Exception ex)
                {
                    #region Event Trace for save audit
                    AuditManager.ExecuteAudit("ITI-43", resultITI43GenMsg, resultITI43Message, "Document Consumer", "C"
                        , "8", eventTraceDelimitedMessage, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion

                    CommonMethod.PreserveStackTrace(ex); // for finally절 broke stacktrace
                    throw ex; // Rethrow
                }

                // KIDS : ITI-52/ITI-63/ITI-48 적용
                // GetDocument 요청시 DownloadPermission을 가지고 있는 RetrieveResponseList가 있다면 Async로 해당 Referral 상태를 Approved로 Update요청한다.
                #region ReferralStatus Thread
                try
                {
                    // The referral update is considered only when the retrieval returned at least
                    // one document.
                    if (obITI43ExtractResponseObject.RetrieveResponseList != null &&
                        obITI43ExtractResponseObject.RetrieveResponseList.Any())
                    {
                        // DocumentUniqueId가 Referral Document라면 ReferralStatus Update
                        // -> DocumentUniqueId가 Referral Document인지 ITI-18 Query 나가서 classCode를 이용하여 확인하는 방법도 있으나 
                        //    DocumentUniqueId에 IHE에서 정의해놓은 Referral의 기준에 OID가 포함되어 있다는 점을 이용하여 우선 구현함.
                        if (ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.1") ||
                            ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.2") ||
                            ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.3") ||
                            ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.6") ||
                            ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.7"))
                        {
                            // The unique id is matched by substring against five referral
                            // prefixes. The first branch whose prefix occurs in the id sets the
                            // task, status and class code, and because the outer condition tests
                            // the same five prefixes, one branch always matches.
                            TaskStatus newTaskStatus = new TaskStatus();
                            if (ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.1"))
                            {
                                // Each prefix maps to a fixed task name, status and document class
                                // code. Only the third prefix uses
                                // IN_PROGRESS_WITH_REPLY_CONFIRMED; the other four use CONFIRMED.
                                newTaskStatus.TaskValue = "REQUEST"; // Fix값.
                                newTaskStatus.StatusValue = "CONFIRMED"; // Fix값.
                                newTaskStatus.DocumentClassCode = "57133-1";
                            }
                            else if (ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.2"))
                            {
                                newTaskStatus.TaskValue = "TRANSFER"; // Fix값.
                                newTaskStatus.StatusValue = "CONFIRMED"; // Fix값.
                                newTaskStatus.DocumentClassCode = "18761-7";
                            }
                            else if (ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.3"))
                            {
                                newTaskStatus.TaskValue = "PERFORM"; // Fix값.
                                newTaskStatus.StatusValue = "IN_PROGRESS_WITH_REPLY_CONFIRMED"; // Fix값.
                                newTaskStatus.DocumentClassCode = "11488-4";
                            }
                            else if (ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.6"))
                            {
                                newTaskStatus.TaskValue = "ER_TRANSFER"; // Fix값.
                                newTaskStatus.StatusValue = "CONFIRMED"; // Fix값.
                                newTaskStatus.DocumentClassCode = "51846-4";
                            }
                            else if (ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId.Contains("1.2.410.100110.40.2.1.7"))
                            {
                                newTaskStatus.TaskValue = "ER_REQUEST"; // Fix값.
                                newTaskStatus.StatusValue = "CONFIRMED"; // Fix값.
                                newTaskStatus.DocumentClassCode = "78341-5";
                            }

                            // The referral is identified by the ids from the request.
                            // RequestInstitutionOid comes from the request's own field, not from
                            // ReqInfo.InstitutionOid.
                            newTaskStatus.DocumentUniqueId = ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId;
                            newTaskStatus.RepositoryId = ReqModelGetDocument.RetrieveRequestObject.RepositoryUniqueId;
                            newTaskStatus.RequestInstitutionOid = ReqModelGetDocument.RequestInstitutionOid; // Requestor OID 
                            // The recipient is the custodian of the first retrieved document.
                            // GetCustodianOid returns null when it cannot find one, and that
                            // becomes an empty string here.
                            newTaskStatus.RecipientInstitutionOid = GetCustodianOid(obITI43ExtractResponseObject.RetrieveResponseList[0].Document) ?? string.Empty;

                            ReferralStatus obReferralStatus = new ReferralStatus();
                            obReferralStatus.ReferralDocumentUniqueId = ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId;
                            obReferralStatus.RepositoryId = ReqModelGetDocument.RetrieveRequestObject.RepositoryUniqueId;
                            // The referral is always reported as Approved and carries exactly one
                            // TaskStatus.
                            obReferralStatus.Status = "Approved"; // Fix값
                            obReferralStatus.TaskStatusInfo = new TaskStatus[] { newTaskStatus };

                            // Thread call(ReferralStatus Update : IHE Exchange가 완료된 이후 Task 수행)
                            ReqModelAddReferralStatus reqReferralStatus = new ReqModelAddReferralStatus
                            {
                                obReferralStatus = obReferralStatus,
                                TRST_ID = transactionId
                            };
                            // Queued rather than awaited, so GetDocument goes on to build its
                            // response while the pool thread posts the update; failures there are
                            // handled inside AsyncAddReferralStatus.
                            ThreadPool.QueueUserWorkItem(AsyncAddReferralStatus, reqReferralStatus);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // API차원의 Exception에서는 Handling하고 ReferralStatus Update Exception은 Ignoring한다.
                    MessagingBase.ExceptionHandling<GetDocumentRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelGetDocument, logSaveEnable, LogPath, transactionId);
                }
                #endregion

                // The response holds only the first retrieved entry, even when the repository
                // answered with several.
                RespModelGetDocument = new GetDocumentResponseObject();
                RespModelGetDocument.RetrieveResponseObject = obITI43ExtractResponseObject.RetrieveResponseList[0];

                ReqModelGetDocument = new GetDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetDocumentRequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelGetDocument, logSaveEnable, LogPath, transactionId), argu);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetDocumentRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelGetDocument, logSaveEnable, LogPath, transactionId), ex);
            }
        }
        #endregion

        #region Manual : Service Parameter
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public void GetDocumentWithParam(string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService, string url_AddReferralStatusService)
        {
            GetDocumentWithParam(senderCertPath, senderCertPassword, url_RetrieveDocumentSetService, url_AddReferralStatusService, true, null, null);
        }

        /// <summary>
        /// Stores the retrieve endpoint and the referral-status endpoint. The latter is also read
        /// later by the queued status update, so changing it before that work item runs changes its
        /// target.
        /// </summary>
        public void GetDocumentWithParam(string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService, string url_AddReferralStatusService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
            this.URL_AddReferralStatusService = url_AddReferralStatusService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            GetDocument();
        }
        #endregion

        #region Http : JsonString
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string GetDocumentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword, 
            string url_RetrieveDocumentSetService, string url_AddReferralStatusService)
        {
            return GetDocumentAsJson(requestJson, senderCertPath, senderCertPassword, 
                url_RetrieveDocumentSetService, url_AddReferralStatusService, true, null, null);
        }
        /// <summary>
        /// Same contract as the other JSON wrappers. Certificate and URLs are replaced only after
        /// the JSON has been deserialized.
        /// </summary>
        public string GetDocumentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService, string url_AddReferralStatusService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelGetDocument = JsonConvert.DeserializeObject<GetDocumentRequestObject>(requestJson);
                    if (ReqModelGetDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
                this.URL_AddReferralStatusService = url_AddReferralStatusService;
                GetDocument();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                returnMessage = JsonConvert.SerializeObject(RespModelGetDocument, obSerializerSettings);
                ReqModelGetDocument = new GetDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion

        #region Http : Return Xml string
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string GetDocumentReturnXml(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService, string url_AddReferralStatusService)
        {
            return GetDocumentReturnXml(requestJson, senderCertPath, senderCertPassword, url_RetrieveDocumentSetService, url_AddReferralStatusService, true, null, null);
        }

        /// <summary>
        /// Same flow as GetDocumentAsJson, but the response is returned as an XML string.
        /// </summary>
        public string GetDocumentReturnXml(string requestJson,
            string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService, string url_AddReferralStatusService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelGetDocument = JsonConvert.DeserializeObject<GetDocumentRequestObject>(requestJson);
                    if (ReqModelGetDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
                this.URL_AddReferralStatusService = url_AddReferralStatusService;
                GetDocument();
                returnMessage = XmlSerializer<GetDocumentResponseObject>.Serialize(RespModelGetDocument);
                ReqModelGetDocument = new GetDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion
        #endregion //GetDocument

        #region GetAttachment : ITI-43
        #region Http : Request & Response Model
        /// <summary>
        /// The parameterless form uses useType_Xave false, which selects ExtractITI43Attachment
        /// below.
        /// </summary>
        public void GetAttachment()
        {
            GetAttachment(false);
        }

        /// <summary>
        /// Retrieves an attachment with the same ITI-43 request as GetDocument, reading
        /// ReqModelGetDocument and filling RespModelGetDocument. It makes no referral status
        /// update, and its validation does not involve the referral endpoint. useType_Xave only
        /// chooses how the attachment is extracted from the reply.
        /// </summary>
        public void GetAttachment(bool useType_Xave)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            List<DocumentEntryModel> emptyContext = new List<DocumentEntryModel>();
            string resultITI43GenMsg = string.Empty;
            string resultITI43Message = string.Empty;
            ITI43ExtractResponseObject obITI43ExtractResponseObject = new ITI43ExtractResponseObject();
            string transactionId = string.Empty;

            try
            {
                // InputValidation
                InputValidation.InputValidation_GetAttachment(ReqModelGetDocument, URL_RetrieveDocumentSetService);

                // event 처리를 위한 transactionId
                transactionId = string.IsNullOrEmpty(ReqModelGetDocument.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelGetDocument.TRST_ID;
                // event trace를 위한 Delimited service object
                ReqInfo obReqInfo = new ReqInfo();
                string eventTraceDelimitedMessage = string.Empty;
                if (ReqModelGetDocument.ReqInfo != null)
                {
                    obReqInfo = ReqModelGetDocument.ReqInfo;
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", obReqInfo.VendorName, obReqInfo.APPName, obReqInfo.APPVersion);
                }
                else
                {
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // [2014.01.29]
                if (string.IsNullOrEmpty(obReqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                MessagingBase.CheckAuthorizedInstitution(obReqInfo.InstitutionOid, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword);

                emptyContext.Add(new DocumentEntryModel { 
                    DocumentUniqueId = ReqModelGetDocument.RetrieveRequestObject.DocumentUniqueId,
                    RepositoryID = ReqModelGetDocument.RetrieveRequestObject.RepositoryUniqueId });
                resultITI43GenMsg = xdsb.GenerateITI43MessageByModel(emptyContext.ToArray()); //Use unique id of requested info

                // ITI-43 transaction (XDS Content Consumer)   
                try
                {
                    // ITI-43 transaction (XDS Content Consumer)  
                    resultITI43Message = xdsb.TransactionITI43(resultITI43GenMsg,
                        URL_RetrieveDocumentSetService, this.senderCertPath,
                        this.senderCertPassword, transactionId);

                    // True selects ExtractITI43AttachmentInfo, which takes only the reply. False
                    // selects ExtractITI43Attachment, which is also given the retrieve request as
                    // a one-element array.
                    if (useType_Xave)
                    {
                        // 원본파일의 base64 의 contents가 사이즈가 큰 경우 XML 의 text node 의 사이즈가 대용량인 경우 
                        // 메모리의 부족현상으로 오류발생으로 Text Node에 Text의 Addition 기능을 통해 처리되고, Multi-byte 지원용 and iso88591 compatibility 
                        obITI43ExtractResponseObject = xdsb.ExtractITI43AttachmentInfo(resultITI43Message);
                    }
                    else
                    {
                        // 예전방식 다소 메모리와 속도가 떨어짐 
                        obITI43ExtractResponseObject = xdsb.ExtractITI43Attachment(resultITI43Message, new RetrieveRequestObject[] { ReqModelGetDocument.RetrieveRequestObject });
                    }

                    #region Event Trace for save audit                
                    AuditManager.ExecuteAudit("ITI-43", resultITI43GenMsg, resultITI43Message, "Document Consumer", "C"
                        , "0", eventTraceDelimitedMessage, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion
                }
                catch (Exception ex)
                {
                    #region Event Trace for save audit
                    AuditManager.ExecuteAudit("ITI-43", resultITI43GenMsg, resultITI43Message, "Document Consumer", "C"
                        , "8", eventTraceDelimitedMessage, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion

                    CommonMethod.PreserveStackTrace(ex); // for finally절 broke stacktrace
                    throw ex; // Rethrow
                }

                RespModelGetDocument = new GetDocumentResponseObject();
                // FirstOrDefault leaves RetrieveResponseObject null when the list is empty, so
                // callers must handle a response without a document.
                RespModelGetDocument.RetrieveResponseObject = obITI43ExtractResponseObject.RetrieveResponseList.FirstOrDefault();

                ReqModelGetDocument = new GetDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetDocumentRequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelGetDocument, logSaveEnable, LogPath, transactionId), argu);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetDocumentRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelGetDocument, logSaveEnable, LogPath, transactionId), ex);
            }
        }
        #endregion

        #region Manual : Service Parameter
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public void GetAttachmentWithParam(string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService)
        {
            GetAttachmentWithParam(senderCertPath, senderCertPassword, url_RetrieveDocumentSetService, true, null, null);
        }

        /// <summary>
        /// Only the retrieve endpoint is stored, because attachments trigger no referral update.
        /// </summary>
        public void GetAttachmentWithParam(string senderCertPath, string senderCertPassword,
            string url_RetrieveDocumentSetService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            GetAttachment();
        }
        #endregion

        #region Http : JsonString
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string GetAttachmentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService)
        {
            return GetAttachmentAsJson(requestJson, senderCertPath, senderCertPassword, url_RetrieveDocumentSetService, true, null, null);
        }

        /// <summary>
        /// Same contract as the other JSON wrappers, running GetAttachment with useType_Xave false.
        /// </summary>
        public string GetAttachmentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelGetDocument = JsonConvert.DeserializeObject<GetDocumentRequestObject>(requestJson);
                    if (ReqModelGetDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
                GetAttachment();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                returnMessage = JsonConvert.SerializeObject(RespModelGetDocument, obSerializerSettings);
                ReqModelGetDocument = new GetDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion

        #region Http : Return Xml string
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string GetAttachmentReturnXml(string requestJson,
            string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService)
        {
            return GetAttachmentReturnXml(requestJson, senderCertPath, senderCertPassword, url_RetrieveDocumentSetService, true, null, null);
        }

        /// <summary>
        /// Same flow as GetAttachmentAsJson, but the response is returned as an XML string.
        /// </summary>
        public string GetAttachmentReturnXml(string requestJson,
            string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelGetDocument = JsonConvert.DeserializeObject<GetDocumentRequestObject>(requestJson);
                    if (ReqModelGetDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
                GetAttachment();
                returnMessage = XmlSerializer<GetDocumentResponseObject>.Serialize(RespModelGetDocument);
                ReqModelGetDocument = new GetDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion
        #endregion //GetAttachment

        #region CancelDocumentStatus: ITI-18 > ITI-57
        #region Http : Request & Response Model
        /// <summary>
        /// Input for CancelDocument. It carries either a DocumentUniqueId to look up, or the
        /// SubmissionSetUUID and DocumentEntryUUID to use directly.
        /// </summary>
        public CancelDocumentRequestObject ReqModelCancelDocument { get; set; }
        public CancelDocumentResponseObject RespModelCancelDocument { get; set; }

        /// <summary>
        /// Deprecates a registered document with an ITI-57 metadata update. The submission set UUID
        /// and document entry UUID come from the request, or from an ITI-18
        /// GetDocumentsAndAssociations query when DocumentUniqueId is given. The status parsed from
        /// the ITI-57 reply becomes RespModelCancelDocument.ResponseStatus.
        /// </summary>
        public void CancelDocument()
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            string resultITI18GenMsg = string.Empty;
            string resultITI18Message = string.Empty;
            string resultITI57GenMsg = string.Empty;
            string resultITI57Message = string.Empty;
            string resultITI57Status = string.Empty;
            string submissionUUID = string.Empty;
            string entryUUID = string.Empty;
            // Assigned only on the query path; the direct path never reads it.
            DocumentEntryModel obITI18Document;
            string transactionId = string.Empty;

            try
            {
                // InputValidation
                InputValidation.InputValidation_CancelDocument(ReqModelCancelDocument, URL_UpdateDocumentSetService, URL_RegistryStoredQueryService);

                // event 처리를 위한 transactionId
                transactionId = string.IsNullOrEmpty(ReqModelCancelDocument.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelCancelDocument.TRST_ID;
                // event trace를 위한 Delimited service object
                ReqInfo obReqInfo = new ReqInfo();
                string eventTraceDelimitedMessage = string.Empty;
                if (ReqModelCancelDocument.ReqInfo != null)
                {
                    obReqInfo = ReqModelCancelDocument.ReqInfo;
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", obReqInfo.VendorName, obReqInfo.APPName, obReqInfo.APPVersion);
                }
                else
                {
                    eventTraceDelimitedMessage = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // [2014.01.29]
                if (string.IsNullOrEmpty(obReqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                // Authorization is checked against the update endpoint, even when the registry
                // query endpoint is also used further down.
                MessagingBase.CheckAuthorizedInstitution(obReqInfo.InstitutionOid, URL_UpdateDocumentSetService, this.senderCertPath, this.senderCertPassword);

                // getAssociations="true", ITI-18 을 통해 해당 문서의 SubmissionSetUUID와 DocumentEntryUUID를 알아낸다.
                // [2016.11.11] Align with KIDS Version
                if (string.IsNullOrEmpty(ReqModelCancelDocument.DocumentUniqueId))
                {
                    // With no DocumentUniqueId, the caller's UUIDs are used as given, and no
                    // ITI-18 query or ITI-18 audit is made.
                    submissionUUID = ReqModelCancelDocument.SubmissionSetUUID;
                    entryUUID = ReqModelCancelDocument.DocumentEntryUUID;
                }
                else
                {
                    // Asks for one unique id. As a GetDocumentsAndAssociations query, the reply
                    // includes the submission set association that supplies both UUIDs.
                    resultITI18GenMsg = xdsb.GenerateITI18GetDocumentsAndAssociations(new string[] { ReqModelCancelDocument.DocumentUniqueId }, null);

                    try
                    {
                        resultITI18Message = xdsb.TransactionITI18(resultITI18GenMsg,
                        URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword, transactionId);

                        obITI18Document = xdsb.ExtractITI18GetDocumentsAndAssociations(resultITI18Message);

                        #region Event Trace for save audit                
                        AuditManager.ExecuteAudit("ITI-18", resultITI18GenMsg, resultITI18Message, "Document Consumer", "E"
                            , "0", eventTraceDelimitedMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword
                            , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        #region Event Trace for save audit
                        AuditManager.ExecuteAudit("ITI-18", resultITI18GenMsg, resultITI18Message, "Document Consumer", "E"
                            , "8", eventTraceDelimitedMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword
                            , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                        #endregion

                        CommonMethod.PreserveStackTrace(ex); // for finally절 broke stacktrace
                        throw ex; // Rethrow
                    }

                    // These two values feed the ITI-57 message built below.
                    submissionUUID = obITI18Document.SubmissionSetEntryUUID;
                    entryUUID = obITI18Document.EntryUUID;
                }

                // ITI57 - Note that state may be changed, next job is to update document metadata ( available state -> deprecated state )
                resultITI57GenMsg = xdsb.GenerateITI57MessageUpdateDocEntryAvailabilityStatus(submissionUUID, entryUUID, Vocabulary.AVAILABILITYSTATUS_APPROVED, Vocabulary.AVAILABILITYSTATUS_DEPRECATED);

                // The update moves the entry's availability from Approved to Deprecated.
                // ExtractITI57ResponseResult then parses the status from the registry reply, and
                // that status is returned to the caller as a value.
                try
                {
                    // RMU transaction (XDS Registry)
                    resultITI57Message = xdsb.TransactionITI57(resultITI57GenMsg,
                        URL_UpdateDocumentSetService, this.senderCertPath, this.senderCertPassword, transactionId);

                    // ResponseStatus parsing
                    resultITI57Status = xdsb.ExtractITI57ResponseResult(resultITI57Message);

                    #region Event Trace for save audit                
                    // Success audit for ITI-57 in the Document Administrator role, with outcome
                    // "0"; the failure path uses "8".
                    AuditManager.ExecuteAudit("ITI-57", resultITI57GenMsg, resultITI57Message, "Document Administrator", "U"
                        , "0", eventTraceDelimitedMessage, URL_UpdateDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion
                }
                catch (Exception ex)
                {
                    #region Event Trace for save audit
                    AuditManager.ExecuteAudit("ITI-57", resultITI57GenMsg, resultITI57Message, "Document Administrator", "U"
                        , "8", eventTraceDelimitedMessage, URL_UpdateDocumentSetService, this.senderCertPath, this.senderCertPassword
                        , this.logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, obReqInfo.UserId, obReqInfo.InstitutionOid);
                    #endregion

                    CommonMethod.PreserveStackTrace(ex); // for finally절 broke stacktrace
                    throw ex; // Rethrow
                }

                RespModelCancelDocument = new CancelDocumentResponseObject();
                RespModelCancelDocument.ResponseStatus = resultITI57Status;

                ReqModelCancelDocument = new CancelDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<CancelDocumentRequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelCancelDocument, logSaveEnable, LogPath, transactionId), argu);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<CancelDocumentRequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelCancelDocument, logSaveEnable, LogPath, transactionId), ex);
            }
        }
        #endregion

        #region Manual : Service Parameter
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public void CancelDocumentWithParam(
            string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService)
        {
            CancelDocumentWithParam(senderCertPath, senderCertPassword, url_UpdateDocumentSetService, url_RegistryStoredQueryService, true, null, null);
        }

        /// <summary>
        /// Both endpoints are stored because the lookup path needs the registry query URL and the
        /// update always needs the update URL.
        /// </summary>
        public void CancelDocumentWithParam(
            string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_UpdateDocumentSetService = url_UpdateDocumentSetService;
            this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            CancelDocument();
        }
        #endregion

        #region Http : JsonString
        /// <summary>
        /// Short overload with logging on and default path and assembly name.
        /// </summary>
        public string CancelDocumentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService)
        {
            return CancelDocumentAsJson(requestJson, senderCertPath, senderCertPassword, url_UpdateDocumentSetService, url_RegistryStoredQueryService, true, null, null);
        }

        /// <summary>
        /// Same contract as the other JSON wrappers. Certificate and both URLs are replaced only
        /// after the JSON has been deserialized.
        /// </summary>
        public string CancelDocumentAsJson(string requestJson,
            string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService,
            bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelCancelDocument = JsonConvert.DeserializeObject<CancelDocumentRequestObject>(requestJson);
                    if (ReqModelCancelDocument == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_UpdateDocumentSetService = url_UpdateDocumentSetService;
                this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
                CancelDocument();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                returnMessage = JsonConvert.SerializeObject(RespModelCancelDocument, obSerializerSettings);
                ReqModelCancelDocument = new CancelDocumentRequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        } 
        #endregion
        #endregion //CancelDocumentStatus

        #region CDA Validator
        /// <summary>
        /// Input for ValidateCDA: CDA as raw XML or as an object, plus the insurer category and two
        /// consent flags passed to the validator.
        /// </summary>
        public ValidateCDARequestObject ReqModelValidateCDA { get; set; }
        public ValidateCDAResponseObject RespModelValidateCDA { get; set; }

        private List<ValidatedCDAResult> listValidatedCDAResult;

        /// <summary>
        /// Validates one CDA with the validator library, either as raw XML or as an object,
        /// together with the insurer category and consent flags. Only the results "0" and "1" are
        /// accepted; anything else, including a null result, is treated as a library failure.
        /// </summary>
        public void ValidateCDA()
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            try
            {
                // InputValidation
                InputValidation.InputValidation_ValidateCDA(ReqModelValidateCDA);

                ValidatedCDAResult retVal = null;
                // Raw XML takes precedence: CDAObject is validated only when CDAXml is null or
                // empty.
                if (!string.IsNullOrEmpty(ReqModelValidateCDA.CDAXml))
                {
                    retVal = cdaValidatorLib.ValidateCdaObject(
                        ReqModelValidateCDA.CDAXml, ReqModelValidateCDA.InsurerCategory,
                        ReqModelValidateCDA.HIRAPatConsentConfirm, ReqModelValidateCDA.HIRAMedStaffConsent);
                }
                else
                {
                    retVal = cdaValidatorLib.ValidateCdaObject(
                        ReqModelValidateCDA.CDAObject, ReqModelValidateCDA.InsurerCategory, 
                        ReqModelValidateCDA.HIRAPatConsentConfirm, ReqModelValidateCDA.HIRAMedStaffConsent);
                }

                // For example, a result of "2" or "" fails this check and becomes an Exception. It
                // is thrown inside the try, so the generic catch below wraps it once more through
                // ExceptionHandling.
                if (retVal == null ||
                    string.IsNullOrEmpty(retVal.Result) ||
                    (!retVal.Result.Equals("0") && !retVal.Result.Equals("1")))
                {
                    throw new Exception("CDA Validator Libary Error");
                }

                RespModelValidateCDA = new ValidateCDAResponseObject();
                RespModelValidateCDA.ValidatedCDAResult = retVal;
                ReqModelValidateCDA = new ValidateCDARequestObject();
            }
            catch (ArgumentException argu)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<ValidateCDARequestObject>(argu, med.ReflectedType.Name, med.Name, ReqModelValidateCDA, logSaveEnable, LogPath, ""), argu);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<ValidateCDARequestObject>(ex, med.ReflectedType.Name, med.Name, ReqModelValidateCDA, logSaveEnable, LogPath, ""), ex);
            }
        }

        /// <summary>
        /// Logging on, with the default log path and assembly name.
        /// </summary>
        public string ValidateCDAAsJson(string requestJson)
        {
            return ValidateCDAAsJson(requestJson, true, null, null);
        }

        /// <summary>
        /// Same contract as the other JSON wrappers: settings stored, JSON deserialized into
        /// ReqModelValidateCDA, ValidateCDA run, and the response returned as indented JSON or
        /// error text.
        /// </summary>
        public string ValidateCDAAsJson(string requestJson, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase med = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string returnMessage = string.Empty;

            try
            {
                try
                {
                    ReqModelValidateCDA = JsonConvert.DeserializeObject<ValidateCDARequestObject>(requestJson);
                    if (ReqModelValidateCDA == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                ValidateCDA();

                JsonSerializerSettings obSerializerSettings = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                returnMessage = JsonConvert.SerializeObject(RespModelValidateCDA, obSerializerSettings);
                ReqModelValidateCDA = new ValidateCDARequestObject();
            }
            catch (ArgumentException argu)
            {
                returnMessage = MessagingBase.ExceptionHandling<string>(argu, med.ReflectedType.Name, med.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception ex)
            {
                returnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
            }
            return returnMessage;
        }
        #endregion //CDA Validator

        #region parsing AddDocument ResponseStatus - ITI-41
        // [2016.07.01] added for Gateway response compatibility with previous version   
        private AddDocumentResponseObject SetResponseAddDocument(string iti41request, string iti41response, List<String> xmlCdas)
        {
            // Turns the ITI-41 reply into the caller's response. A Success status yields one
            // RegisteredDocumentObject per submitted CDA, in submission order. Any other status
            // throws: an ArgumentException for three known registry error codes, and a plain
            // Exception otherwise.
            AddDocumentResponseObject obj = new AddDocumentResponseObject();

            // Parses the ITI-41 reply. A reply with no RegistryResponse element anywhere is
            // rejected as an ArgumentException carrying the whole reply.
            XmlDocument PDQresp = new XmlDocument { InnerXml = iti41response };
            var targetNode = PDQresp.SelectSingleNode("//*[local-name()='RegistryResponse']");
            if (targetNode == null)
            {
                string message = string.Format("{0}: {1}", "InvalidRequest", PDQresp.OuterXml);
                throw new ArgumentException(message);
            }

            // Checked after the RegistryResponse test, so a reply holding a Fault but no
            // RegistryResponse is reported by the earlier ArgumentException instead of this one.
            var faultTargetNode = PDQresp.SelectSingleNode("//*[local-name()='Fault']");
            if (faultTargetNode != null)
            {
                string message = string.Format("{0}: {1}", "ITI-41 Response message is Fault", faultTargetNode.OuterXml);
                throw new Exception(message);
            }

            // Keeps the text after the last colon of the status attribute. For example,
            // "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success" becomes "Success",
            // while a PartialSuccess status goes to the error branch below.
            string retVal = targetNode.Attributes["status"].Value.Split(new[] { ':' }).LastOrDefault();

            if (retVal == "Success")
            {
                obj.ResponseStatus = retVal;

                List<RegisteredDocumentObject> registeredDocumentList = new List<RegisteredDocumentObject>();
                foreach (string xmlItem in xmlCdas)
                {
                    RegisteredDocumentObject registeredDocument = new RegisteredDocumentObject();
                    XmlDocument tmpDoc = new XmlDocument { InnerXml = xmlItem };

                    XmlNode documentUniqueId, titleNode;
                    // local-name() with // picks the first id element and the first title element
                    // in document order, wherever they occur. The id's root attribute becomes the
                    // registered unique id.
                    documentUniqueId = tmpDoc.SelectSingleNode("//*[local-name()='id']");
                    titleNode = tmpDoc.SelectSingleNode("//*[local-name()='title']");

                    registeredDocument.DocumentUniqueId = documentUniqueId.Attributes["root"].Value;
                    registeredDocument.Title = titleNode.InnerText;
                    registeredDocument.Document = xmlItem;

                    // 방사선 검사 결과가 포함된 CDA에서 KOS(StudyUID)의 리스트를 추출하고 PACS DB로 부터 AccessionNumber를 얻어온다. 
                    RadiologyExtractUtil obRadiologyExtractUtil = new RadiologyExtractUtil();
                    // Each CDA is scanned for radiology KOS references. Every returned pair
                    // becomes one KosInfoList entry, and a null or empty answer leaves an empty
                    // array rather than null.
                    GetPACSInfoResponseObject[] obResponseArray = obRadiologyExtractUtil.GetPACSInfo(new GetPACSInfoRequestObject { cdaXml = xmlItem });
                    List<KosInfoList> kosList = new List<KosInfoList>();

                    // 여러개의 StudyUID가 있을 수 있다. 즉, 하나의 AccessionNumber가 여러 개의 StudiUID에 대응될 수 있다. 
                    if (obResponseArray != null && obResponseArray.Any()) 
                    {
                        foreach (GetPACSInfoResponseObject getPACSInfoResponseObject in obResponseArray)
                        {
                            KosInfoList kosInfo = new KosInfoList();
                            kosInfo.KosInstanceUid = getPACSInfoResponseObject.kosUid;
                            kosInfo.AccessNo       = getPACSInfoResponseObject.accessionNumber;
                            kosList.Add(kosInfo);
                        }
                    }

                    registeredDocument.KosInfoList = kosList.ToArray();
                    registeredDocumentList.Add(registeredDocument);
                }


                obj.RegisteredDocument = registeredDocumentList.ToArray();
            }
            else
            {
                // The leading // searches the whole reply, not only the part under
                // RegistryResponse, and takes the first RegistryError it finds.
                var errNode = targetNode.SelectSingleNode("//*[local-name()='RegistryError']");
                string errCode = errNode.Attributes["errorCode"].Value;
                string codeContext = errNode.Attributes["codeContext"].Value;

                // The three codes are matched by substring and raised as ArgumentException, which
                // the JSON wrappers pass through ExceptionHandling. All other registry errors
                // surface as a plain Exception with the code and context in its message.
                if (errCode.Contains(zaldeVan.GLOBAL.Model.COM.Vocabulary.Vocabulary.XDS_ERROR_XDSUnknownPatientId) || 
                    errCode.Contains(zaldeVan.GLOBAL.Model.COM.Vocabulary.Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError) ||
                    errCode.Contains(zaldeVan.GLOBAL.Model.COM.Vocabulary.Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID))
                {
                    throw new ArgumentException(string.Format("{0}: {1}", errCode, codeContext));
                }
                else
                {
                    throw new Exception(string.Format("{0}: {1}", errCode, codeContext));
                }
            }

            return obj;
        }
        #endregion //parsing AddDocument ResponseStatus
         
        #region  GetCustodianOid : CDA for XML
        /// <summary>
        ///  CDA for XML parsing (Method to get the OID from CustodianOID)
        /// </summary>
        /// <param name="cdaXml"></param>
        /// <returns>OID value present in the CDA for CDA XML</returns>
        private string GetCustodianOid(string cdaXml)
        {
            // Finds the first element named representedCustodianOrganization and returns the root
            // attribute of its first child. For example, <representedCustodianOrganization><id
            // root="X"/></representedCustodianOrganization> gives "X". It returns null for null or
            // empty input, when the element or the attribute is missing, and when parsing fails,
            // so callers can fall back with ??.
            string targetOid = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(cdaXml))
                {
                    XmlDocument cdaXmlDoc = new XmlDocument();
                    cdaXmlDoc.LoadXml(cdaXml);

                    // GetElementsByTagName matches the element's qualified name. An element
                    // written with a namespace prefix is not found, while an unprefixed element in
                    // a default namespace is.
                    XmlNodeList nodeList = cdaXmlDoc.GetElementsByTagName("representedCustodianOrganization");
                    if (nodeList != null && nodeList.Count > 0)
                    {
                        List<System.Xml.XmlNode> serializeList = new List<XmlNode>(nodeList.Cast<System.Xml.XmlNode>());
                        XmlNode parentNode = serializeList != null && serializeList.Any() ? serializeList.FirstOrDefault() : null;
                        // LoadXml drops insignificant whitespace by default, so whitespace between
                        // tags does not become this first child.
                        XmlNode childNode = parentNode != null ? parentNode.FirstChild : null;
                        targetOid = childNode != null && childNode.Attributes != null && childNode.Attributes["root"] != null ?
                            childNode.Attributes["root"].Value : null;

                        return targetOid;
                    }
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception)
            {
                // Any parse or lookup error yields null, the same value as "not found".
                return null;
            }
        }
        #endregion
    }
}
