/*
 * Runs two patient-consent workflows for an HIE client: reading a patient's consent status and
 * registering consent CDA documents. Both first resolve the patient's MPI id over PIXv3. They use
 * IHE ITI-45 queries and an ITI-44 identity feed where needed, then either query the XDS.b
 * registry for consent entries (ITI-18) or submit the CDAs (ITI-41). An audit record follows each
 * transaction, with outcome "0" on success and "8" on failure. Data moves through instance
 * properties: the caller fills a ReqModel slot, calls the method, then reads the matching
 * RespModel slot. The WithParam, AsJson and ReturnXml variants first store certificate, URL and
 * logging settings in fields that stay in effect for later calls. Errors pass through
 * MessagingBase.ExceptionHandling; the void methods rethrow them and the string-returning variants
 * return them as text.
 */
namespace zaldeVan.HIE.IHE.MSG
{
    using HL7.CDA.Generator.Helper;
    using HL7.CDA.Validator.DTO;
    using HL7.CDA.Validator.Helper;
    using IHE.MSG.PIXv3;
    using IHE.MSG.XDSb;
    using GLOBAL.Model.CDA.CUS;
    using GLOBAL.Model.COM;
    using GLOBAL.Model.COM.CPX;
    using GLOBAL.Model.COM.Vocabulary;
    using GLOBAL.Model.XDSb.CUS;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using System.Runtime.InteropServices;
    using GLOBAL.COM;
    using GLOBAL.COM.UTIL;
    using System.Diagnostics;

    /// <summary>
    /// Fixed COM class id. With ClassInterfaceType.None no class interface is generated, so COM
    /// clients reach the members only through IConsentService.
    /// </summary>
    [Guid("DFF24718-19F2-4691-9A5C-0EBEDE40F43D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ConsentService : IConsentService
    {
        /// <summary>
        /// Kept so every constructor can detach and reattach the assembly resolver on the domain
        /// this instance runs in.
        /// </summary>
        private AppDomain currentDomain = AppDomain.CurrentDomain;
        /// <summary>
        /// Message builders and transport clients for the PIXv3 and XDS.b transactions. They are
        /// created once per instance and reused by every call.
        /// </summary>
        private MessagingPIXv3 pixV3 = new MessagingPIXv3();
        private MessagingXDSb xdsb = new MessagingXDSb();
        private CdaDocumentLibrary cdaDocLib = new CdaDocumentLibrary();
        private CdaValidatorLibrary cdaValidatorLib = new CdaValidatorLibrary();
        /// <summary>
        /// Endpoints stay empty under the parameterless constructor until a WithParam, AsJson or
        /// ReturnXml call sets them. They are passed to input validation, to each transaction and
        /// to the audit records.
        /// </summary>
        private string URL_PIXManagerService = string.Empty;
        private string URL_RegistryStoredQueryConsentService = string.Empty;
        private string URL_ProvideAndRegisterConsentService = string.Empty;
        /// <summary>
        /// Client certificate file and password. They go to the institution check, to every PIX and
        /// XDS.b transaction and to every audit call.
        /// </summary>
        private string senderCertPath = string.Empty;
        private string senderCertPassword = string.Empty;
        /// <summary>
        /// When false, each audit call receives an empty log path instead of LogPath.
        /// ExceptionHandling still receives the flag itself.
        /// </summary>
        private bool logSaveEnable = true;
        /// <summary>
        /// Evaluated when the instance is created. The LogPath setter recomputes the same fallback
        /// from the current directory at the time of assignment.
        /// </summary>
        private string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
        private string assemblyName = "EMR";
        /// <summary>
        /// File version of the assembly containing this class, read once per instance and sent with
        /// every audit record.
        /// </summary>
        private readonly string ASSEMBLYVERSION = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        /// <summary>
        /// Audit endpoint. Only the nine-argument constructor sets it; otherwise every audit call
        /// receives an empty string.
        /// </summary>
        private string arrEndpoint = string.Empty;
        private List<ValidatedCDAResult> listValidatedCDAResult;

        #region Property Definition
        /// <summary>
        /// Directory used for log output when logging is enabled. The setter never stores a path
        /// that does not exist at the time it is set.
        /// </summary>
        public string LogPath
        {
            get
            {
                return logPath;
            }
            set
            {
                // A null, empty or missing directory falls back to "HIElog" under the current
                // directory. For example, assigning a folder that was never created stores the
                // fallback, not the given path. The check runs only at assignment, so a directory
                // removed later is not caught here.
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                {
                    logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
                }
                else
                {
                    logPath = value;
                }
            }
        }

        /// <summary>
        /// Application name used in the audit user-agent string when the request carries no
        /// ReqInfo, giving "^EMR^" by default.
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return assemblyName;
            }

            set
            {
                // Null or empty restores the default "EMR", so passing null from the shorter
                // overloads yields "EMR".
                if (string.IsNullOrEmpty(value))
                {
                    assemblyName = "EMR";
                }
                else
                {
                    assemblyName = value;
                }
            }
        }

        /// <summary>
        /// Input slot read by GetConsentStatus. It is replaced with a new empty object after a
        /// successful call, so each call needs a freshly filled request.
        /// </summary>
        public GetConsentStatusRequestObject ReqModelGetConsentStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Written by GetConsentStatus only once its lookups have completed. When the call throws,
        /// the previous value stays.
        /// </summary>
        public GetConsentStatusResponseObject RespModelGetConsentStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Input slot read by AddConsent. After a successful call it is replaced with an empty
        /// object; after a failure it keeps the request that failed.
        /// </summary>
        public AddConsentRequestObject ReqModelAddConsent
        {
            get;
            set;
        }

        public AddConsentResponseObject RespModelAddConsent
        {
            get;
            set;
        }

        /// <summary>
        /// Separate request slot for AddConsentTemp. The request is swapped into ReqModelAddConsent
        /// only for the length of that call.
        /// </summary>
        public AddConsentRequestObject ReqModelAddConsentTemp { get; set; }

        /// <summary>
        /// Receives the response of a successful AddConsentTemp call. It is left unchanged when
        /// that call fails.
        /// </summary>
        public AddConsentResponseObject RespModelAddConsentTemp { get; set; }
        #endregion

        /// <summary>
        /// Every constructor registers the resolver. The handler is static and is removed before
        /// it is added, so the AppDomain holds at most one copy and no instance.
        /// </summary>
        public ConsentService()
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            ReqModelGetConsentStatus = new GetConsentStatusRequestObject();
            ReqModelAddConsent = new AddConsentRequestObject();
        }

        /// <summary>
        /// Shorthand that enables logging and passes null log path and assembly name, which the
        /// property setters turn into the "HIElog" default and "EMR".
        /// </summary>
        public ConsentService(
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService,
            string url_ProvideAndRegisterConsentService)
            : this(senderCertPath, senderCertPassword,
                  url_PIXManagerService, url_RegistryStoredQueryConsentService,
                  url_ProvideAndRegisterConsentService, true, null, null)
        { }
        /// <summary>
        /// Certificate and endpoints are stored for all later calls. logPath and assemblyName pass
        /// through the property setters, so null or invalid values get their defaults.
        /// </summary>
        public ConsentService(
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService,
            string url_ProvideAndRegisterConsentService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            ReqModelGetConsentStatus = new GetConsentStatusRequestObject();
            ReqModelAddConsent = new AddConsentRequestObject();
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_PIXManagerService = url_PIXManagerService;
            URL_RegistryStoredQueryConsentService = url_RegistryStoredQueryConsentService;
            URL_ProvideAndRegisterConsentService = url_ProvideAndRegisterConsentService;
            this.logSaveEnable = logSaveEnable;
            // Assigned through the property, not the field, so the directory check applies.
            LogPath = logPath;
            AssemblyName = assemblyName;
        }

        /// <summary>
        /// Same setup as the eight-argument constructor, plus the audit endpoint that every audit
        /// call of this instance receives.
        /// </summary>
        public ConsentService(
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService,
            string url_ProvideAndRegisterConsentService,
            bool logSaveEnable,
            string logPath,
            string assemblyName,
            string arrEndpoint)
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            ReqModelGetConsentStatus = new GetConsentStatusRequestObject();
            ReqModelAddConsent = new AddConsentRequestObject();
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_PIXManagerService = url_PIXManagerService;
            URL_RegistryStoredQueryConsentService = url_RegistryStoredQueryConsentService;
            URL_ProvideAndRegisterConsentService = url_ProvideAndRegisterConsentService;
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;
            this.arrEndpoint = arrEndpoint;
        }

        /// <summary>
        /// Called by the runtime when normal probing cannot find an assembly. Only requests whose
        /// name contains "Newtonsoft" are answered, by loading Newtonsoft.Json.dll from this
        /// assembly's own folder. The process base directory may differ from that folder, for
        /// example in a host process.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Newtonsoft"))
            {
                // The path is built from this assembly's location, not the current directory, and
                // the requested version is not compared.
                string newtonsoftjson = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Newtonsoft.Json.dll";
                return Assembly.LoadFrom(newtonsoftjson);
            }

            // Returning null leaves the request to other handlers; if none answers, the load fails
            // as usual.
            return null;
        }

        /// <summary>
        /// Sets RespModelGetConsentStatus from ReqModelGetConsentStatus. Order matters: validate,
        /// authorize the institution, resolve the MPI id (by local id, then by SSN with a feed of
        /// the local id), then query consent documents only if an id was found.
        /// </summary>
        public void GetConsentStatus()
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            string pixv3_req = string.Empty;
            string pixv3_resp = string.Empty;
            string mpiId = string.Empty;

            string pixv3_feed_req = string.Empty;
            string pixv3_feed_resp = string.Empty;
            string pixv3_feed_resp_result = string.Empty;

            string xdsb_req = string.Empty;
            string xdsb_resp = string.Empty;
            DocumentEntryModel[] iti18response = { };
            string transactionId = string.Empty;
            try
            {
                // Runs before the transaction id is chosen. A validation failure therefore reaches
                // ExceptionHandling with an empty transaction id.
                InputValidation.InputValidation_GetConsentStatus(ReqModelGetConsentStatus, URL_PIXManagerService, URL_RegistryStoredQueryConsentService);
                // A caller-supplied TRST_ID is reused as is; otherwise a new id is generated. The
                // same id is sent with every PIX and XDS.b transaction of this call and to the
                // error log.
                transactionId = string.IsNullOrEmpty(ReqModelGetConsentStatus.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelGetConsentStatus.TRST_ID;

                #region prepare user info
                ReqInfo reqInfo = new ReqInfo();
                string log_ua = string.Empty;

                // A ReqInfo from the request supplies the user id and institution for the audit
                // records. Without it, the fresh ReqInfo object above is used.
                if (ReqModelGetConsentStatus.ReqInfo != null)
                {
                    reqInfo = ReqModelGetConsentStatus.ReqInfo;
                    // Audit user-agent in caret form, e.g. vendor "V", app "A", version "1.0"
                    // gives "V^A^1.0".
                    log_ua = $"{ reqInfo.VendorName }^{ reqInfo.APPName }^{ reqInfo.APPVersion }";
                }
                else
                {
                    // Without ReqInfo, the vendor and version parts are empty, e.g. "^EMR^".
                    log_ua = $"{string.Empty}^{AssemblyName}^{string.Empty}";
                }

                // Checked after the fallback, so a request without ReqInfo is judged by the
                // InstitutionOid of the freshly created object.
                if (string.IsNullOrEmpty(reqInfo.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }
                #endregion

                // Runs before any PIX message is built, using the PIX manager URL and the sender
                // certificate.
                MessagingBase.CheckAuthorizedInstitution(reqInfo.InstitutionOid, URL_PIXManagerService, senderCertPath, senderCertPassword);

                #region Get MPI ID based local patient id

                //공통으로 사용하는 PIXv3 ITI-45 요청 메시지 생성
                pixv3_req = pixV3.GenerateITI45Message(ReqModelGetConsentStatus.LocalPatientId, ReqModelGetConsentStatus.OrganizationId);

                //공통으로 사용하는 PIXv3 ITI-45 메시지 송 수신 기능 호출
                try
                {
                    // ITI45
                    pixv3_resp = pixV3.TransactionITI45(pixv3_req, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionId);
                    // ITI45 응답결과 메시지를 해석해서 MPI ID를 취득
                    mpiId = pixV3.ExtractITI45MPIID(pixv3_resp);

                    // 감사로그 등록
                    AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                              "0", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                              arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                }
                catch (Exception ex)
                {
                    // 감사로그 등록
                    AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                              "8", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                              arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    // Called on the exception before the `throw ex` below, which in C# restarts
                    // the stack trace at this line. The outer catch then wraps whatever is thrown.
                    CommonMethod.PreserveStackTrace(ex);
                    throw ex;
                }

                // "NF" is the value this code treats as "no MPI id for the local patient". A
                // second ITI-45 lookup is then tried with the SSN under MessagingBase.SSN_OID.
                if (mpiId.Equals("NF"))
                {
                    //input에 적합한 localPatientID 가 없을 때, 주민번호로 mpiID 조회를 우선 실행해본다.
                    pixv3_req = pixV3.GenerateITI45Message(ReqModelGetConsentStatus.SSN, MessagingBase.SSN_OID);

                    try
                    {
                        // ITI45
                        pixv3_resp = pixV3.TransactionITI45(pixv3_req, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionId);
                        // ITI45 응답결과 메시지를 해석해서 MPI ID를 취득
                        mpiId = pixV3.ExtractITI45MPIID(pixv3_resp);

                        // 감사로그 등록
                        AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                                  "0", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                  arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    }
                    catch (Exception ex)
                    {
                        // 감사로그 등록
                        AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                                  "8", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                  arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                        CommonMethod.PreserveStackTrace(ex);
                        throw ex;
                    }

                    //주민번호로 mpiID가 조회되면 local patient id를 등록해본다
                    if (!string.IsNullOrEmpty(mpiId) && !mpiId.Equals("NF"))
                    {
                        // The SSN lookup found an MPI id, so an ITI-44 feed links this
                        // organization's local patient id and demographics to the patient. The
                        // feed carries no MPI id; the id used afterwards is the one from the SSN
                        // lookup.
                        pixv3_feed_req = pixV3.GenerateITI44FeedMessage(
                                                        ReqModelGetConsentStatus.LocalPatientId,
                                                        ReqModelGetConsentStatus.OrganizationId,
                                                        ReqModelGetConsentStatus.FullName,
                                                        ReqModelGetConsentStatus.Gender,
                                                        ReqModelGetConsentStatus.Birth,
                                                        ReqModelGetConsentStatus.SSN);

                        try
                        {
                            // ITI44
                            pixv3_feed_resp = pixV3.TransactionITI44Feed(pixv3_feed_req, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionId);
                            // ITI44 응답결과 메시지를 해석해서 결과를 취득
                            pixv3_feed_resp_result = pixV3.ExtractITI44ResponseResult(pixv3_feed_resp);

                            // 감사로그 등록
                            AuditManager.ExecuteAudit("ITI-44", pixv3_feed_req, pixv3_feed_resp, "Patient Identity Source", "C",
                                                      "0", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                      arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                        }
                        catch (Exception ex)
                        {
                            // 감사로그 등록
                            AuditManager.ExecuteAudit("ITI-44", pixv3_feed_req, pixv3_feed_resp, "Patient Identity Source", "C",
                                                      "8", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                      arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                            CommonMethod.PreserveStackTrace(ex);
                            throw ex;
                        }

                        //등록에 실패하였을때.
                        if (pixv3_feed_resp_result.Equals("CE") ||
                            pixv3_feed_resp_result.Equals("AE"))
                        {
                            // Only the result codes "CE" and "AE" stop the call. Any other feed
                            // result continues with the MPI id found by SSN. This throw is an
                            // ArgumentException, so the outer handler rethrows it as one.
                            throw new ArgumentException("MPIId Creation failed");
                        }
                    }
                }

                #endregion

                // Still "NF" after both lookups means no PIX match. The response then carries only
                // ConsentStatus "NOTREGISTERED" with no MPIId, and no registry query is sent.
                if (mpiId.Equals("NF"))
                {
                    // Assigned only here or after a completed ITI-18 exchange, so a failed call
                    // never leaves a partial response.
                    RespModelGetConsentStatus = new GetConsentStatusResponseObject();
                    RespModelGetConsentStatus.ConsentStatus = "NOTREGISTERED";
                }
                else
                {
                    #region Find the CDA for AOE&WD Service this patient
                    //환자의 MPI를 인자로 받아 XDS.b의 ITI-18 메시지를 생성
                    xdsb_req = xdsb.GenerateITI18FindDocumentsConsent(mpiId);

                    //ITI-18 메시지 송 수신 기능 호출
                    try
                    {
                        // The registry stored query goes to the consent query endpoint, not the
                        // PIX manager. The success audit is written only after the response has
                        // been parsed into document entries.
                        xdsb_resp = xdsb.TransactionITI18(xdsb_req, URL_RegistryStoredQueryConsentService, senderCertPath, senderCertPassword, transactionId);
                        //ITI-18 응답결과 메시지를 해석해서 DocumentEntryModel을 취득
                        iti18response = xdsb.ExtractITI18DocumentEntry(xdsb_resp);

                        // 감사로그 등록
                        AuditManager.ExecuteAudit("ITI-18", xdsb_req, xdsb_resp, "Document Consumer", "E", "0",
                                                  log_ua, URL_RegistryStoredQueryConsentService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                  arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    }
                    catch (Exception ex)
                    {
                        // 감사로그 등록
                        AuditManager.ExecuteAudit("ITI-18", xdsb_req, xdsb_resp, "Document Consumer", "E", "8",
                                          log_ua, URL_RegistryStoredQueryConsentService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                          arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                        CommonMethod.PreserveStackTrace(ex);
                        throw ex;
                    }

                    RespModelGetConsentStatus = new GetConsentStatusResponseObject();
                    // The consent status is derived from the returned entries; the MPI id is added
                    // even when no consent entry is found.
                    RespModelGetConsentStatus = SetResponseGetConsentStatus(iti18response, mpiId);
                    #endregion
                }

                // Reached only on success, so a following call starts from an empty request unless
                // the caller sets one.
                ReqModelGetConsentStatus = new GetConsentStatusRequestObject();
            }
            catch (ArgumentException argumentException)
            {
                // The failed request object and transaction id are handed to ExceptionHandling,
                // and its returned text becomes the message. The ArgumentException type is kept so
                // callers can tell input errors from other failures.
                throw new ArgumentException(MessagingBase.ExceptionHandling(argumentException, method.ReflectedType.Name, method.Name, ReqModelGetConsentStatus, logSaveEnable, LogPath, transactionId), argumentException);
            }
            catch (Exception exception)
            {
                // Every other exception, including failures of the PIX and registry transactions,
                // is rewrapped as a plain Exception with the original as inner exception.
                throw new Exception(MessagingBase.ExceptionHandling(exception, method.ReflectedType.Name, method.Name, ReqModelGetConsentStatus, logSaveEnable, LogPath, transactionId), exception);
            }
        }

        /// <summary>
        /// Enables logging and defaults the log path and assembly name through the longer overload.
        /// </summary>
        public void GetConsentStatusWithParam(
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService)
        {
            GetConsentStatusWithParam(senderCertPath, senderCertPassword, url_PIXManagerService, url_RegistryStoredQueryConsentService, true, null, null);

        }

        /// <summary>
        /// Stores the certificate, the PIX and query endpoints and the log settings in fields
        /// before running. They remain for later calls on this instance. The provide-and-register
        /// endpoint is not touched.
        /// </summary>
        public void GetConsentStatusWithParam(
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_PIXManagerService = url_PIXManagerService;
            URL_RegistryStoredQueryConsentService = url_RegistryStoredQueryConsentService;
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            // The request must already be in ReqModelGetConsentStatus; this overload does not set
            // it.
            GetConsentStatus();
        }

        /// <summary>
        /// Returns text instead of throwing: indented response JSON on success, or an error string.
        /// </summary>
        public string GetConsentStatusAsJson(
            string requestJson,
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService)
        {
            return GetConsentStatusAsJson(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, url_RegistryStoredQueryConsentService, true, null, null);
        }

        /// <summary>
        /// Log settings are stored first, so a failure to parse the JSON is already handled with
        /// the caller's logging choices.
        /// </summary>
        public string GetConsentStatusAsJson(
            string requestJson,
            string senderCertPath,
            string senderCertPassword,
            string url_PIXManagerService,
            string url_RegistryStoredQueryConsentService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;
            string result = string.Empty;

            try
            {
                try
                {
                    // JSON that parses to null (for example the literal null) also counts as
                    // invalid. It and any parse error become one ArgumentException carrying the
                    // parser message.
                    ReqModelGetConsentStatus = JsonConvert.DeserializeObject<GetConsentStatusRequestObject>(requestJson);
                    if (ReqModelGetConsentStatus == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                // Certificate and endpoints are stored only after the JSON has parsed, so bad JSON
                // leaves the previous settings in place.
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_PIXManagerService = url_PIXManagerService;
                URL_RegistryStoredQueryConsentService = url_RegistryStoredQueryConsentService;

                GetConsentStatus();

                var jsonSetting = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                // Serializes the response slot filled by GetConsentStatus with Newtonsoft's
                // indented formatting.
                result = JsonConvert.SerializeObject(RespModelGetConsentStatus, jsonSetting);

                // GetConsentStatus has already reset this slot on success; the reset is repeated
                // here.
                ReqModelGetConsentStatus = new GetConsentStatusRequestObject();
            }
            catch (ArgumentException argumentException)
            {
                // Input errors, including the already-wrapped ArgumentException from
                // GetConsentStatus, are returned as ExceptionHandling text built with the raw
                // request JSON and an empty transaction id.
                result = MessagingBase.ExceptionHandling(argumentException, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception exception)
            {
                // Other failures return the exception message followed by its stack trace, as
                // plain text rather than JSON.
                result = exception.Message + Environment.NewLine + exception.StackTrace;
            }

            return result;
        }

        /// <summary>
        /// Registers consent CDAs from ReqModelAddConsent and sets RespModelAddConsent. Order
        /// matters: validate, authorize, build and check the CDAs, resolve or create the MPI id,
        /// then submit by ITI-41. The CDA check therefore fails before any PIX query is sent.
        /// </summary>
        public void AddConsent()
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            #region Initialization

            List<string> xmlCdas = new List<string>();

            string pixv3_req = string.Empty;
            string pixv3_resp = string.Empty;
            string mpiId = string.Empty;

            string pixv3_feed_req = string.Empty;
            string pixv3_feed_resp = string.Empty;
            string pixv3_feed_resp_result = string.Empty;

            string xdsb_req = string.Empty;
            string xdsb_resp = string.Empty;
            string transactionId = string.Empty;
            bool isConsentCdaDoc = false;
            #endregion

            try
            {
                // Validation covers the PIX URL and the provide-and-register URL, the two
                // endpoints this workflow calls.
                InputValidation.InputValidation_AddConsent(ReqModelAddConsent, URL_PIXManagerService, URL_ProvideAndRegisterConsentService);

                // A caller-supplied TRST_ID is reused; otherwise a new id is generated. It is
                // shared by every PIX and ITI-41 transaction of this call.
                transactionId = string.IsNullOrEmpty(ReqModelAddConsent.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelAddConsent.TRST_ID;

                #region prepare user info
                ReqInfo reqInfo = new ReqInfo();
                string log_ua = string.Empty;

                if (ReqModelAddConsent.ReqInfo != null)
                {
                    reqInfo = ReqModelAddConsent.ReqInfo;
                    log_ua = $"{ reqInfo.VendorName }^{ reqInfo.APPName }^{ reqInfo.APPVersion }";
                }
                else
                {
                    log_ua = $"{string.Empty}^{AssemblyName}^{string.Empty}";
                }

                // Checked after the fallback, so a request without ReqInfo is judged by the
                // freshly created object's InstitutionOid.
                if (string.IsNullOrEmpty(reqInfo.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }
                #endregion

                // Runs before any CDA is generated or any PIX message is sent.
                MessagingBase.CheckAuthorizedInstitution(reqInfo.InstitutionOid, URL_PIXManagerService, senderCertPath, senderCertPassword);

                #region 1. CDA for Document Metadata Registry
                #region Get CDA From Cda Object
                // Ready-made CDA XML takes precedence. When CDAXml has any entry, CDAObjects are
                // ignored entirely.
                if (ReqModelAddConsent.CDAXml != null && ReqModelAddConsent.CDAXml.Any())
                {
                    foreach (var cda in ReqModelAddConsent.CDAXml)
                    {
                        xmlCdas.Add(cda);
                    }
                }
                else
                {
                    // Each CDAObject is turned into XML by the generator, keeping input order. The
                    // resulting list order is also the order of RegisteredDocument in the
                    // response.
                    foreach (CDAObject cdaObject in ReqModelAddConsent.CDAObjects)
                    {
                        string cda = cdaDocLib.GenerateCDA(cdaObject);
                        xmlCdas.Add(cda);
                    }
                }

                foreach (string cda in xmlCdas)
                {
                    // The flag is reset for every document, and the loop stops at the first
                    // non-consent CDA, so the check below requires every CDA to be a consent
                    // document. If the list is empty, the flag stays false and the request is
                    // rejected.
                    isConsentCdaDoc = false;
                    // Assigning InnerXml parses the string, so malformed XML throws here and ends
                    // the call through the generic catch.
                    XmlDocument doc = new XmlDocument { InnerXml = cda };
                    // local-name() matches templateId elements in any namespace and at any depth,
                    // so templateIds of nested sections count too.
                    var nl = doc.SelectNodes("//*[local-name()='templateId']");
                    if (nl != null && nl.Count > 0)
                    {
                        List<string> templateIdRootList = new List<string>();
                        foreach (XmlNode templateIdNode in nl)
                        {
                            templateIdRootList.Add(templateIdNode.Attributes["root"].Value);
                        }
                        // A document qualifies only if all three template roots appear somewhere
                        // among its templateIds, in any order. Extra roots do not matter.
                        if (templateIdRootList.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.7") &&
                            templateIdRootList.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.1") &&
                            templateIdRootList.Contains("2.16.840.1.113883.3.445.1.1"))
                        {
                            isConsentCdaDoc = true;
                        }
                    }
                    if (isConsentCdaDoc == false)
                    {
                        break;
                    }
                }

                // Also true when no CDA was supplied at all. The rejection is an ArgumentException
                // and happens before any PIX traffic.
                if (isConsentCdaDoc == false)
                {
                    throw new ArgumentException("InvalidParameter: is not consent CDAObjects");
                }
                #endregion
                #endregion

                #region 2. Get MPI ID based local patient id
                // A caller-supplied MPIId is used as is. PIX lookup, feed and the "NF" check below
                // are then all skipped.
                if (!string.IsNullOrEmpty(ReqModelAddConsent.MPIId))
                {
                    mpiId = ReqModelAddConsent.MPIId;
                }
                else
                {
                    //공통으로 사용하는 PIXv3 ITI-45 요청 메시지 생성
                    pixv3_req = pixV3.GenerateITI45Message(ReqModelAddConsent.LocalPatientId, ReqModelAddConsent.SourceId);

                    //공통으로 사용하는 PIXv3 ITI-45 메시지 송 수신 기능 호출
                    try
                    {
                        // ITI45
                        pixv3_resp = pixV3.TransactionITI45(pixv3_req, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionId);
                        // ITI45 응답결과 메시지를 해석해서 MPI ID를 취득
                        mpiId = pixV3.ExtractITI45MPIID(pixv3_resp);

                        // 감사로그 등록
                        AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                                  "0", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                  arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    }
                    catch (Exception ex)
                    {
                        // 감사로그 등록
                        AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                                  "8", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                  arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                        CommonMethod.PreserveStackTrace(ex);
                        throw ex;
                    }

                    // No MPI id for this source's local patient id, so an ITI-44 feed creates one
                    // from the request's demographics. Unlike GetConsentStatus, no SSN lookup is
                    // tried first.
                    if (mpiId.Equals("NF"))
                    {
                        //mpiId가 없으면
                        //mpiID 생성을 시도 한다
                        pixv3_feed_req = pixV3.GenerateITI44FeedMessage(
                                                        ReqModelAddConsent.LocalPatientId,
                                                        ReqModelAddConsent.SourceId,
                                                        ReqModelAddConsent.FullName,
                                                        ReqModelAddConsent.Gender,
                                                        ReqModelAddConsent.Birth,
                                                        ReqModelAddConsent.SSN);

                        try
                        {
                            // ITI44
                            pixv3_feed_resp = pixV3.TransactionITI44Feed(pixv3_feed_req, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionId);
                            // ITI44 응답결과 메시지를 해석해서 결과를 취득
                            pixv3_feed_resp_result = pixV3.ExtractITI44ResponseResult(pixv3_feed_resp);

                            // 감사로그 등록
                            AuditManager.ExecuteAudit("ITI-44", pixv3_feed_req, pixv3_feed_resp, "Patient Identity Source", "C",
                                                      "0", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                      arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);

                        }
                        catch (Exception ex)
                        {
                            // 감사로그 등록
                            AuditManager.ExecuteAudit("ITI-44", pixv3_feed_req, pixv3_feed_resp, "Patient Identity Source", "C",
                                                      "8", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                      arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                            CommonMethod.PreserveStackTrace(ex);
                            throw ex;
                        }

                        // Only the feed results "CA" and "CR" lead to a second ITI-45 lookup that
                        // picks up the new MPI id. Any other result leaves mpiId at "NF".
                        if (pixv3_feed_resp_result.Equals("CA") ||
                            pixv3_feed_resp_result.Equals("CR")
                            )
                        {
                            //mpiID 생성 요청이 수락되면 mpiId ITI-45 조회를 하고 mpiId를 세팅.
                            pixv3_req = pixV3.GenerateITI45Message(ReqModelAddConsent.LocalPatientId, ReqModelAddConsent.SourceId);

                            //공통으로 사용하는 PIXv3 ITI-45 메시지 송 수신 기능 호출
                            try
                            {
                                //ITI45
                                pixv3_resp = pixV3.TransactionITI45(pixv3_req, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionId);
                                // ITI45 응답결과 메시지를 해석해서 MPI ID를 취득
                                mpiId = pixV3.ExtractITI45MPIID(pixv3_resp);

                                // 감사로그 등록
                                AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                                          "0", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                          arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                            }
                            catch (Exception ex)
                            {
                                // 감사로그 등록
                                AuditManager.ExecuteAudit("ITI-45", pixv3_req, pixv3_resp, "Patient Identifier Cross-reference Consumer", "E",
                                                          "8", log_ua, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                                          arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                                CommonMethod.PreserveStackTrace(ex);
                                throw ex;
                            }
                        }
                    }

                    // Reached with "NF" when the feed was not accepted or the repeated lookup
                    // still found nothing. It is a plain Exception, so callers see it as a
                    // non-input failure.
                    if (mpiId.Equals("NF"))
                    {
                        // Because this throw comes before the ITI-41 section, no document is
                        // submitted without an MPI id.
                        throw new Exception("MPI ID creation failed");
                    }
                }

                #endregion

                #region 3. Register document meta data to HInfo
                //등록할 Document Entry을 포함한 ProviderAndRegistryDocumentSet를 생성
                xdsb_req = xdsb.GenerateITI41Message(xmlCdas.ToArray(), mpiId, ReqModelAddConsent.SourceId, "", null, null, false, null, ReqModelAddConsent.SMSAcceptance, ReqModelAddConsent.PatientPhone);

                //ITI-41 메시지 송 수신 기능 호출
                try
                {
                    // Parsing the response sits inside the same try, so a registry error found by
                    // SetResponseAddConsent is audited with outcome "8" and rethrown, even though
                    // the exchange itself completed.
                    xdsb_resp = xdsb.TransactionITI41(xdsb_req, URL_ProvideAndRegisterConsentService, senderCertPath, senderCertPassword, transactionId);
                    RespModelAddConsent = new AddConsentResponseObject();
                    // Registered document details come from the CDA list in local order; the
                    // request message argument is not read by the shown parser.
                    RespModelAddConsent = SetResponseAddConsent(xdsb_req, xdsb_resp, xmlCdas, mpiId);
                    // Attached after the response is built, copied into an array when the list
                    // exists, otherwise null.
                    RespModelAddConsent.ValidatedCDAResult = listValidatedCDAResult != null ? listValidatedCDAResult.ToArray() : null;
                    // 감사로그 등록
                    AuditManager.ExecuteAudit("ITI-41", xdsb_req, xdsb_resp, "Document Source", "R",
                                              "0", log_ua, URL_ProvideAndRegisterConsentService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                              arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);

                }
                catch (Exception ex)
                {
                    // 감사로그 등록
                    AuditManager.ExecuteAudit("ITI-41", xdsb_req, xdsb_resp, "Document Source", "R",
                                              "8", log_ua, URL_ProvideAndRegisterConsentService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null,
                                              arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    CommonMethod.PreserveStackTrace(ex);
                    throw ex;
                }
                #endregion

                // Runs only after a successful submission, so a failed request stays in the slot
                // for inspection or retry.
                ReqModelAddConsent = new AddConsentRequestObject();
            }
            catch (ArgumentException argumentException)
            {
                // ArgumentExceptions, including the consent-template check and the registry errors
                // mapped to input faults, are rewrapped as ArgumentException with
                // ExceptionHandling text.
                throw new ArgumentException(MessagingBase.ExceptionHandling(argumentException, method.ReflectedType.Name, method.Name, ReqModelAddConsent, logSaveEnable, LogPath, transactionId), argumentException);
            }
            catch (Exception exception)
            {
                // Everything else, such as transport failures, feed failures and other registry
                // errors, is rewrapped as a plain Exception.
                throw new Exception(MessagingBase.ExceptionHandling(exception, method.ReflectedType.Name, method.Name, ReqModelAddConsent, logSaveEnable, LogPath, transactionId), exception);
            }
        }

        /// <summary>
        /// The provide-and-register URL comes before the PIX URL here, the reverse of the
        /// constructors' order.
        /// </summary>
        public void AddConsentWithParam(
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService)
        {
            AddConsentWithParam(senderCertPath, senderCertPassword, url_ProvideAndRegisterConsentService, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// Stores certificate, both endpoints and log settings in fields that stay for later calls,
        /// then runs AddConsent on the request already in ReqModelAddConsent.
        /// </summary>
        public void AddConsentWithParam(
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_ProvideAndRegisterConsentService = url_ProvideAndRegisterConsentService;
            URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            AddConsent();
        }

        /// <summary>
        /// Runs AddConsent with the request taken from ReqModelAddConsentTemp, using the
        /// certificate and endpoints already stored in this instance.
        /// </summary>
        public void AddConsentTemp()
        {
            AddConsentOnTempSlots(AddConsent);
        }

        /// <summary>
        /// Like AddConsentTemp, but stores the given certificate, endpoints and log settings first.
        /// Only the request and response slots are restored afterwards, so these settings stay in
        /// the instance.
        /// </summary>
        public void AddConsentTempWithParam(
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            AddConsentOnTempSlots(() => AddConsentWithParam(senderCertPath, senderCertPassword, url_ProvideAndRegisterConsentService, url_PIXManagerService, logSaveEnable, logPath, assemblyName));
        }

        /// <summary>
        /// Runs an AddConsent flow on the temp request and response slots; the AddConsent slots are
        /// given back as they were.
        /// </summary>
        private void AddConsentOnTempSlots(Action addConsent)
        {
            // The caller's normal request and response are saved so the temp run cannot overwrite
            // them.
            AddConsentRequestObject req = ReqModelAddConsent;
            AddConsentResponseObject resp = RespModelAddConsent;
            ReqModelAddConsent = ReqModelAddConsentTemp;
            try
            {
                addConsent();
                // Reached only when the call succeeded, so a failure leaves the previous temp
                // response unchanged.
                RespModelAddConsentTemp = RespModelAddConsent;
            }
            finally
            {
                // After success AddConsent has reset the working request to an empty object, so
                // the temp request slot becomes empty. After a failure it keeps the request that
                // failed.
                ReqModelAddConsentTemp = ReqModelAddConsent;
                ReqModelAddConsent = req;
                RespModelAddConsent = resp;
            }
        }

        /// <summary>
        /// Enables logging and defaults the log path and assembly name through the longer overload.
        /// </summary>
        public string AddConsentAsJson(
            string requestJson,
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService)
        {
            return AddConsentAsJson(requestJson, senderCertPath, senderCertPassword, url_ProvideAndRegisterConsentService, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// Returns text instead of throwing: indented response JSON on success, or an error string.
        /// Log settings are stored before parsing so parse failures use them.
        /// </summary>
        public string AddConsentAsJson(
            string requestJson,
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;
            string result = string.Empty;

            try
            {
                try
                {
                    // Deserialized straight into the shared request slot. Null output and parse
                    // errors both become an "Invalid Request Json!" ArgumentException.
                    ReqModelAddConsent = JsonConvert.DeserializeObject<AddConsentRequestObject>(requestJson);
                    if (ReqModelAddConsent == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception e)
                {
                    // The parser's own message is appended, so the returned error text shows where
                    // the JSON failed.
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_ProvideAndRegisterConsentService = url_ProvideAndRegisterConsentService;
                URL_PIXManagerService = url_PIXManagerService;

                // Certificate and endpoints are stored just before this call and stay in the
                // instance afterwards.
                AddConsent();

                var jsonSetting = new JsonSerializerSettings
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented
                };

                // Serializes the response slot filled by AddConsent, including the registered
                // documents' full CDA XML.
                result = JsonConvert.SerializeObject(RespModelAddConsent, jsonSetting);
                ReqModelAddConsent = new AddConsentRequestObject();
            }
            catch (ArgumentException argumentException)
            {
                // Input and registry-input errors return ExceptionHandling text built with the raw
                // request JSON and an empty transaction id.
                result = MessagingBase.ExceptionHandling(argumentException, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception exception)
            {
                result = exception.Message + Environment.NewLine + exception.StackTrace;
            }

            return result;
        }

        /// <summary>
        /// Enables logging and defaults the log path and assembly name through the longer overload.
        /// </summary>
        public string AddConsentReturnXml(
            string requestJson,
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService)
        {
            return AddConsentReturnXml(requestJson, senderCertPath, senderCertPassword, url_ProvideAndRegisterConsentService, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// Same flow as AddConsentAsJson: JSON in, but the response goes out as XML. Error results
        /// are the same plain strings, not XML.
        /// </summary>
        public string AddConsentReturnXml(
            string requestJson,
            string senderCertPath,
            string senderCertPassword,
            string url_ProvideAndRegisterConsentService,
            string url_PIXManagerService,
            bool logSaveEnable,
            string logPath,
            string assemblyName)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;
            string result = string.Empty;

            try
            {
                try
                {
                    ReqModelAddConsent = JsonConvert.DeserializeObject<AddConsentRequestObject>(requestJson);
                    if (ReqModelAddConsent == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_ProvideAndRegisterConsentService = url_ProvideAndRegisterConsentService;
                URL_PIXManagerService = url_PIXManagerService;

                AddConsent();
                // Serialized with the project's generic XmlSerializer helper instead of
                // Newtonsoft.
                result = XmlSerializer<AddConsentResponseObject>.Serialize(RespModelAddConsent);
                ReqModelAddConsent = new AddConsentRequestObject();
            }
            catch (ArgumentException argumentException)
            {
                result = MessagingBase.ExceptionHandling(argumentException, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, LogPath, "");
            }
            catch (Exception exception)
            {
                // Non-input failures return the message and stack trace as plain text.
                result = exception.Message + Environment.NewLine + exception.StackTrace;
            }

            return result;
        }

        #region private method
        /// <summary>
        /// Turns the ITI-18 document entries into a consent status. Only entries with the consent
        /// format code are considered. The MPI id is set in every case, including "NOTREGISTERED".
        /// </summary>
        private GetConsentStatusResponseObject SetResponseGetConsentStatus(DocumentEntryModel[] iti18extract, string mpiId)
        {
            GetConsentStatusResponseObject resp = new GetConsentStatusResponseObject();

            // Entries with any other format code are dropped before the status is chosen.
            var filteredDocumentEntry = iti18extract.Where(w => w.FormatCode == "urn:ihe:iti:bppc:2007").ToList();
            // No consent entry means "NOTREGISTERED", the same status GetConsentStatus gives when
            // PIX finds no patient, except that here MPIId is filled.
            if (filteredDocumentEntry == null || !filteredDocumentEntry.Any())
            {
                resp.ConsentStatus = "NOTREGISTERED";
            }
            else
            {
                string ConsentStatus = string.Empty;

                #region ConsentStatus
                // Entries are visited in the order the registry returned them, so that order
                // decides the result.
                foreach (var documentEntry in filteredDocumentEntry)
                {
                    // The status is taken from the first entry and is replaced by a later one only
                    // while it is empty or equals "1.2.410.100110.40.2.2.2.2". For example, codes
                    // [1.2.410.100110.40.2.2.2.2, X] give X, while [X, 1.2.410.100110.40.2.2.2.2]
                    // give X as well.
                    if (string.IsNullOrEmpty(ConsentStatus) || ConsentStatus == "1.2.410.100110.40.2.2.2.2")
                    {
                        ConsentStatus = documentEntry.EventCodeList;
                    }
                    // Partial-withdrawal lists are read from every entry with event code
                    // "1.2.410.100110.40.2.2.2.5", whether or not that entry decided the status.
                    if (documentEntry.EventCodeList == "1.2.410.100110.40.2.2.2.5")
                    {
                        if (documentEntry.PartWithDrawal_Department.Any())
                        {
                            // Non-empty lists overwrite earlier ones, so with several such entries
                            // the last one in registry order wins.
                            resp.PartWithdrawalDep = documentEntry.PartWithDrawal_Department;
                        }
                        if (documentEntry.PartWithDrawal_Organization.Any())
                        {
                            resp.PartWithdrawalOrg = documentEntry.PartWithDrawal_Organization;
                        }
                    }
                }
                // The event code itself becomes the returned status; it is not mapped to a label.
                resp.ConsentStatus = ConsentStatus;
                #endregion
            }

            // Added in both branches, so a registered patient without consent entries still gets
            // an MPI id in the response.
            resp.MPIId = mpiId;

            return resp;
        }

        /// <summary>
        /// Reads the ITI-41 registry response. On success it lists the submitted documents; on any
        /// other status it throws, choosing ArgumentException for the input-related error codes.
        /// </summary>
        private AddConsentResponseObject SetResponseAddConsent(string iti41request, string iti41response, List<string> xmlCdas, string mpiId)
        {
            AddConsentResponseObject resp = new AddConsentResponseObject();
            //RegistryResponse
            XmlDocument doc = new XmlDocument { InnerXml = iti41response };
            // Element names are matched by local-name() in any namespace, anywhere in the
            // response.
            XmlNode regResponse = doc.SelectSingleNode("//*[local-name()='RegistryResponse']");
            if (regResponse == null)
            {
                // Checked before the Fault test, so a response holding a fault but no
                // RegistryResponse ends here as an ArgumentException carrying the whole response
                // XML.
                throw new ArgumentException(string.Format("{0}: {1}", "InvalidRequest", doc.OuterXml));
            }

            // A Fault next to a RegistryResponse is reported as a plain Exception with the fault's
            // XML.
            var faultNode = doc.SelectSingleNode("//*[local-name()='Fault']");
            if (faultNode != null)
            {
                throw new Exception(string.Format("{0}: {1}", "ITI-41 Response message is Fault", faultNode.OuterXml));
            }

            // Only the text after the last colon is compared. For example
            // "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success" gives "Success"; any
            // other status takes the error branch.
            string status = regResponse.Attributes["status"].Value.Split(':').LastOrDefault();
            // Partial results count as failures; only an exact "Success" fills the response.
            if (status == "Success")
            {
                resp.ResponseStatus = status;
                List<RegisteredDocumentObject> registeredDocs = new List<RegisteredDocumentObject>();
                // One RegisteredDocument per submitted CDA, in the same order as xmlCdas.
                foreach (var xc in xmlCdas)
                {
                    RegisteredDocumentObject resp_doc = new RegisteredDocumentObject();
                    XmlDocument tDoc = new XmlDocument { InnerXml = xc };
                    // Both lookups take the first matching element in document order anywhere in
                    // the CDA, not a child at a fixed path.
                    var node_id = tDoc.SelectSingleNode("//*[local-name()='id']");
                    var node_title = tDoc.SelectSingleNode("//*[local-name()='title']");
                    // The root attribute of that first id element is reported as the document's
                    // unique id.
                    resp_doc.DocumentUniqueId = node_id.Attributes["root"].Value;
                    resp_doc.Title = node_title.InnerText;
                    resp_doc.Document = xc;
                    registeredDocs.Add(resp_doc);
                }
                // MPIId is set only on success; a failure throws before a response is returned.
                resp.RegisteredDocument = registeredDocs.ToArray();
                resp.MPIId = mpiId;
            }
            else
            {
                // An XPath starting with // searches the whole document despite being called on
                // regResponse, so the first RegistryError anywhere is used and any further errors
                // are not reported.
                var err_node = regResponse.SelectSingleNode("//*[local-name()='RegistryError']");
                var errCode = err_node.Attributes["errorCode"].Value;
                var codeContext = err_node.Attributes["codeContext"].Value;
                // Matching is by substring on the error code. Unknown patient, document unique id
                // and unknown repository id errors are treated as input problems.
                if (errCode.Contains(Vocabulary.XDS_ERROR_XDSUnknownPatientId) ||
                    errCode.Contains(Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError) ||
                    errCode.Contains(Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID))
                {
                    // Becomes an ArgumentException, which AddConsent rewraps as an
                    // ArgumentException and the JSON and XML variants return as ExceptionHandling
                    // text.
                    throw new ArgumentException(string.Format("{0}: {1}", errCode, codeContext));
                }
                else
                {
                    // Every other registry error code is reported as a plain Exception with the
                    // same "code: context" message.
                    throw new Exception(string.Format("{0}: {1}", errCode, codeContext));
                }
            }

            return resp;
        }

        #endregion private method
    }
}
