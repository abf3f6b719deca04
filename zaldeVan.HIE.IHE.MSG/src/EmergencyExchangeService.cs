/*
 * Sends emergency medical CDA documents through an ITI-41 Provide and Register transaction and
 * then posts a notification over REST. It also lists registered notification entries, adding
 * recipients from ITI-18 queries, and fetches an institution status list over REST GET. The
 * instance holds the certificate path and password, the service URLs, the log settings, the
 * request model and the response models. The flat-parameter and JSON/XML wrappers set those fields
 * and then call AddDocumentER(), which reads ReqModelAddDocumentER, fills RespModelAddDocumentER
 * and resets the request on success. Void methods report through properties; string methods return
 * serialized results or error text instead of throwing.
 */
using zaldeVan.GLOBAL.Model.COM;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.HIE.IHE.MSG.XDSb;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using Newtonsoft.Json;
using System.Diagnostics;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using zaldeVan.GLOBAL.COM.UTIL;
using System.Text.RegularExpressions;
using System.Web;
using zaldeVan.GLOBAL.Model.CDA.CUS;

namespace zaldeVan.HIE.IHE.MSG {
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
    /// the members through IEmergencyExchangeService. The fixed Guid keeps the COM class identity
    /// the same from build to build.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("F4239FAF-8916-4B64-A5C1-3924C0CCD39A")]
    [ComVisible(true)]
    public class EmergencyExchangeService : IEmergencyExchangeService {
        #region Private Property
        /// <summary>
        /// Rebuilt for every CDA object in AddDocumentER, so after a call it holds only the library
        /// used for the last generated document.
        /// </summary>
        private CdaDocumentLibrary cdaDocLib;
        private AppDomain currentDomain = AppDomain.CurrentDomain;
        /// <summary>
        /// One message builder and sender is shared by the ITI-41 send path and the ITI-18 query
        /// path for the life of the instance.
        /// </summary>
        private MessagingXDSb xdsb = new MessagingXDSb();
        /// <summary>
        /// Empty until a constructor or a flat-parameter/JSON/XML method assigns it. AddDocumentER
        /// passes both URLs to InputValidation before sending anything.
        /// </summary>
        private string URL_ProvideAndRegisterDocumentSetService = string.Empty;
        private string URL_AddNotificationInfoService = string.Empty;
        /// <summary>
        /// Used by the send path for the authorization check, ITI-41, the REST notification post
        /// and the audit. The query methods take their own certificate arguments and do not read or
        /// change these fields.
        /// </summary>
        private string senderCertPath = string.Empty;
        private string senderCertPassword = string.Empty;
        /// <summary>
        /// When false, the audit receives an empty log path. The flag is still passed to every
        /// ExceptionHandling call.
        /// </summary>
        private bool logSaveEnable = true;
        /// <summary>
        /// Evaluated at construction, so the default follows the process's current directory at
        /// that moment, not at logging time.
        /// </summary>
        private string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
        /// <summary>
        /// Becomes the middle part of the audit user role when the request carries no ReqInfo.
        /// </summary>
        private string assemblyName = "EMR";
        /// <summary>
        /// The file version of the executing assembly, read once per instance and sent with every
        /// ITI-41 audit.
        /// </summary>
        private readonly string ASSEMBLYVERSION = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        /// <summary>
        /// Only the eight-argument constructor sets this. Otherwise the audit receives an empty
        /// string.
        /// </summary>
        private string arrEndpoint = string.Empty;
        #endregion

        #region Public Properties

        /// <summary>
        /// <para xml:lang="ko">HIE Log Directory</para>
        /// <para xml:lang="en">HIE Log Directory</para>
        /// </summary>
        public string LogPath {
            get { return logPath; }
            set {
                // The directory is not created here. A null, empty or missing path falls back to
                // HIElog under the current directory, so the overloads that pass null always log
                // to that default.
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value)) {
                    logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
                } else {
                    logPath = value;
                }
            }
        }
        public string AssemblyName {
            get { return assemblyName; }
            set {
                // Null or empty resets the name to "EMR". Overloads that pass null therefore
                // always audit as "EMR" unless ReqInfo is supplied.
                if (string.IsNullOrEmpty(value)) {
                    assemblyName = "EMR";
                } else {
                    assemblyName = value;
                }
            }
        }
        /// <summary>
        /// <para xml:lang="ko">문서 입력 객체 정보(전송할 문서 정보)</para>
        /// <para xml:lang="en">Document input object information (document information to be sent)</para>
        /// </summary>
        public AddDocumentERRequestObject ReqModelAddDocumentER { get; set; }
        /// <summary>
        /// <para xml:lang="ko">문서 입력 응답 객체 정보</para>
        /// <para xml:lang="en">Document input response object information</para>
        /// </summary>
        public AddDocumentERResponseObject RespModelAddDocumentER { get; set; }
        /// <summary>
        /// 응급의료정보 공유에 등록된 문서 정보
        /// </summary>
        public NotificationER[] RespModelGetNotificationInfoER { get; set; }
        /// <summary>
        /// 전자응급의료기관현황조회 응답 객체 정보
        /// </summary>
        public EgytListInfoInqireResponseModel RespModelGetEgytListInfoInqire { get; set; }
        #endregion

        #region Construct
        /// <summary>
        /// For COM activation. URLs and certificate stay empty, so COM callers set them through the
        /// flat-parameter or JSON/XML methods, which assign them before sending.
        /// </summary>
        public EmergencyExchangeService() {
            // The handler is added to the process-wide AssemblyResolve event once per process,
            // whichever constructor runs first. It holds no reference to any instance.
            AddResolveHandler();
            // An empty request model is ready so COM callers can fill its fields directly before
            // calling AddDocumentER.
            ReqModelAddDocumentER = new AddDocumentERRequestObject();
        }
        /// <summary>
        /// Delegates with logging on, and null for the log path and name, which the property
        /// setters turn into their defaults.
        /// </summary>
        public EmergencyExchangeService(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService) 
                                        : this(senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null) {

        }
        /// <summary>
        /// Log path and name go through the property setters rather than the fields, so invalid
        /// values fall back to the defaults. arrEndpoint stays empty.
        /// </summary>
        public EmergencyExchangeService(string senderCertPath, string senderCertPassword
                                        , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService
                                        , bool logSaveEnable, string logPath, string assemblyName) {
            AddResolveHandler();
            ReqModelAddDocumentER = new AddDocumentERRequestObject();
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
        }
        /// <summary>
        /// Same as the seven-argument constructor, plus the endpoint that is forwarded to every
        /// ITI-41 audit.
        /// </summary>
        public EmergencyExchangeService(string senderCertPath, string senderCertPassword
                                        , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService
                                        , bool logSaveEnable, string logPath, string assemblyName, string arrEndpoint) {
            AddResolveHandler();
            ReqModelAddDocumentER = new AddDocumentERRequestObject();
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            this.arrEndpoint = arrEndpoint;
        }
        #endregion

        /// <summary>
        /// Answers any failed load whose requested name contains "Newtonsoft" with
        /// Newtonsoft.Json.dll from this assembly's own directory, whatever version was asked for.
        /// Every other name gets null, leaving resolution to the runtime or to other handlers.
        /// </summary>
        private static Assembly MyResolveEventHandler(Object sender, ResolveEventArgs args) {
            if (args.Name.Contains("Newtonsoft")) {
                string NewtonsoftDllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "Newtonsoft.Json.dll";
                Assembly MyAssembly = Assembly.LoadFrom(NewtonsoftDllPath);
                return MyAssembly;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Together with the flag below, guards a one-time subscription that is shared by all
        /// instances in the process.
        /// </summary>
        private static readonly object resolveHandlerLock = new object();
        private static bool resolveHandlerAdded = false;

        /// <summary>
        /// The check and the set happen under one lock, so constructors running at the same time
        /// cannot subscribe the handler twice.
        /// </summary>
        private static void AddResolveHandler() {
            lock (resolveHandlerLock) {
                if (!resolveHandlerAdded) {
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
                    resolveHandlerAdded = true;
                }
            }
        }


        #region 10 ITI : DES 발송
        /// <summary>
        /// Internal use, passing false to validation. The wrapper methods also go through this
        /// overload.
        /// </summary>
        public void AddDocumentER() {
            AddDocumentER(false);
        }
        /// <summary>
        /// 응급의료정보교류 ITI-41 호출 (필수 입력 인자를 포함한 컬렉션 클래스 사용시)
        /// </summary>
        /// <param name="useType_Xave">외부 활용 시 true 설정, false : 내부 활용(병원정보시스템 ,MDC등) (default: false) </param>
        public void AddDocumentER(bool useType_Xave) {
            // Supplies the class and method names that ExceptionHandling records with each
            // failure.
            MethodBase mth = MethodBase.GetCurrentMethod();
            // Filled once, from caller XML or generated CDA. The same list drives the consent
            // check, the ITI-41 message and the per-document response entries.
            List<string> xmlCdas = new List<string>();
            string iti41request = string.Empty;
            string iti41response = string.Empty;
            bool isConsentCDA = false;
            // Stays empty if validation throws first, so such failures are logged without a
            // transaction ID.
            string TransactionID = string.Empty;

            try {
                // Runs before any network call. ArgumentExceptions from it reach the outer catch
                // and are rethrown as ArgumentException.
                InputValidation.InputValidation_AddDocumentER(ReqModelAddDocumentER, URL_ProvideAndRegisterDocumentSetService, URL_AddNotificationInfoService, useType_Xave);

                // Concatenating "" turns a null TRST_ID into an empty string, which triggers a new
                // ID. The same ID then goes to both ITI-41 and the REST post.
                TransactionID = string.IsNullOrEmpty(this.ReqModelAddDocumentER.TRST_ID+"") ? zaldeVan.GLOBAL.COM.UTIL.CommonMethod.GetNewTransactionID() : this.ReqModelAddDocumentER.TRST_ID;

                ReqInfo _reqInfo = new ReqInfo();
                string _userRole = string.Empty;
                // The role is vendor^app^version, e.g. "V", "A", "1.0" gives "V^A^1.0". Without
                // ReqInfo it becomes "^EMR^" under the default name.
                if (ReqModelAddDocumentER.ReqInfo != null) {
                    _reqInfo = ReqModelAddDocumentER.ReqInfo;
                    _userRole = string.Format("{0}^{1}^{2}", _reqInfo.VendorName, _reqInfo.APPName, _reqInfo.APPVersion);
                } else {
                    _userRole = string.Format("{0}^{1}^{2}", string.Empty, this.AssemblyName, string.Empty);
                }

                //사용 기관 정보 오류 처리
                if (string.IsNullOrEmpty(_reqInfo.InstitutionOid)) {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }
                // The institution is checked before any CDA is built, so an unauthorized caller
                // causes no document generation or transmission.
                MessagingBase.CheckAuthorizedInstitution(_reqInfo.InstitutionOid, URL_ProvideAndRegisterDocumentSetService, senderCertPath, senderCertPassword);

                #region CDAObject 입력 부분

                // Caller-supplied XML takes precedence. When CDAXml has any entry, CDAObjects are
                // not generated at all.
                if (ReqModelAddDocumentER.CDAXml != null && ReqModelAddDocumentER.CDAXml.Any()) {
                    foreach (var item in ReqModelAddDocumentER.CDAXml) {
                        xmlCdas.Add(item);
                    }
                } else {
                foreach (var item in ReqModelAddDocumentER.CDAObjects) {
                    // Objects with blood-sugar readings get a library configured with the extra
                    // common code D3021. All others use the default library. A new library is
                    // built for each object.
                    if (item.ETC != null && item.ETC.BloodSugar != null && item.ETC.BloodSugar.Any()) {
                        CdaCommonCode commonCode = new CdaCommonCode {
                            COMN_CD = "D3021",
                            COMN_CD_NM = "혈당 - 간이혈당기 측정",
                            OPT_1 = "ELDERICT",
                            OPT_2 = "Glucose"
                        };
                        cdaDocLib = new CdaDocumentLibrary(new List<CdaCommonCode> { commonCode });
                    } else {
                        cdaDocLib = new CdaDocumentLibrary();
                    }

                    // Generated documents keep the order of CDAObjects, and that order carries
                    // through to the ITI-41 message and RegisteredDocument.
                    string xmlCda = cdaDocLib.GenerateCDA(item);
                    xmlCdas.Add(xmlCda);
                }
                        
                }
                #region #2.1 1.3.6.1.4.1.19376.1.5.3.1.1.7, 1.3.6.1.4.1.19376.1.5.3.1.1.1, 2.16.840.1.113883.3.445.1.1 templateId가 들어있지 않은 CDA 문서만 보낼 수 있음
                // Each document is parsed with XmlResolver null, so no external entities are
                // fetched. Every templateId's root is collected whatever its namespace, and a
                // document counts as consent only when all three listed roots appear in that same
                // document.
                foreach (string item in xmlCdas) {
                    XmlDocument xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = item };
                    XmlNodeList templateIds = xmlDoc.SelectNodes("//*[local-name()='templateId']");
                    if (templateIds != null && templateIds.Count > 0) {
                        List<string> SplTemplateIdList = new List<string>();
                        foreach (XmlNode node in templateIds) {
                            SplTemplateIdList.Add(node.Attributes["root"].Value);
                        }

                        if (SplTemplateIdList.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.7") &&
                            SplTemplateIdList.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.1") &&
                            SplTemplateIdList.Contains("2.16.840.1.113883.3.445.1.1")) {
                            isConsentCDA = true;
                        }
                    }
                }
                // The check runs only after every document has been scanned. One consent document
                // rejects the whole batch before any message is sent.
                if (isConsentCDA) {
                    throw new ArgumentException("InvalidParameter: Not support consent CDA");
                }
                #endregion
                #endregion

                #region #2.4 생성 객체의 필드 채우기
                // Copies the request fields into the ITI-41 generator input. Documents keep the
                // order of xmlCdas.
                ITI41GenerateRequestObject iti41ReqObj = new ITI41GenerateRequestObject();
                iti41ReqObj.Documents = xmlCdas.ToArray();
                iti41ReqObj.MPIId = ReqModelAddDocumentER.MPIId;
                iti41ReqObj.SourceId = ReqModelAddDocumentER.SourceId;
                iti41ReqObj.Attachments = ReqModelAddDocumentER.Attachments;
                iti41ReqObj.InsurerCategory = ReqModelAddDocumentER.InsurerCategory;
                iti41ReqObj.HIRAPatConsentConfirm = ReqModelAddDocumentER.HIRAPatConsentConfirm;
                iti41ReqObj.HIRAMedStaffConsent = ReqModelAddDocumentER.HIRAMedStaffConsent;
                // Only transfer mode "2" attaches recipient references, built by
                // SetReferenceIdList. In any other mode ReferenceIdList is left unset.
                if (ReqModelAddDocumentER.TransferMode.Equals("2")) {
                    iti41ReqObj.ReferenceIdList = SetReferenceIdList(ReqModelAddDocumentER.Recipient);
                }

                //2.5 ITI-41 요청 메시지 생성
                iti41request = xdsb.GenerateITI41Message(iti41ReqObj);
                #endregion

                #region #3 ITI-41 요청 메시지 전송
                // The inner try audits both outcomes with the same arguments, with status "0" on
                // success and "8" on failure. A registry error found by SetResponseAddDocument is
                // therefore audited as "8" too.
                try {
                    iti41response = xdsb.TransactionITI41(iti41request, URL_ProvideAndRegisterDocumentSetService, senderCertPath, senderCertPassword, TransactionID);
                    RespModelAddDocumentER = new AddDocumentERResponseObject();
                    // Throws on a SOAP Fault, a missing RegistryResponse or a non-Success status.
                    // It returns only with ResponseStatus set to "Success".
                    RespModelAddDocumentER = SetResponseAddDocument(iti41request, iti41response, xmlCdas);
                    //reqeust audit
                    AuditManager.ExecuteAudit("ITI-41", iti41request, iti41response, "Document Source", "R", "0", _userRole, URL_ProvideAndRegisterDocumentSetService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, _reqInfo.UserId, _reqInfo.InstitutionOid);
                } catch (Exception e) {
                    //request audit
                    AuditManager.ExecuteAudit("ITI-41", iti41request, iti41response, "Document Source", "R", "8", _userRole, URL_ProvideAndRegisterDocumentSetService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, _reqInfo.UserId, _reqInfo.InstitutionOid);
                    // Rethrown to the outer catches, which wrap it with the ExceptionHandling
                    // message.
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                //REST 전송
                if (RespModelAddDocumentER.ResponseStatus.Equals("Success")) {
                    // A notification failure does not fail the call: the ITI-41 result is kept,
                    // AddNotificationStatus becomes "Failure" and the error is only logged.
                    try {
                        // The complete ITI-41 request message is posted as the notification body,
                        // and the service's reply string is stored as the status.
                        this.RespModelAddDocumentER.AddNotificationStatus = RESTCall.RESTPostCall<string, string>(iti41request, URL_AddNotificationInfoService, senderCertPath, senderCertPassword, TransactionID);
                    } catch (Exception e) {
                        this.RespModelAddDocumentER.AddNotificationStatus = "Failure";
                        MessagingBase.ExceptionHandling<AddDocumentERRequestObject>(e, mth.ReflectedType.Name, mth.Name, this.ReqModelAddDocumentER, logSaveEnable, LogPath, TransactionID);
                    }
                }

                // Reset only on success. On any exception the filled request remains, and the
                // outer catch logs it.
                ReqModelAddDocumentER = new AddDocumentERRequestObject();
                #endregion


            } catch (ArgumentException e) {
                // Keeps the ArgumentException type, so callers can tell input errors from other
                // failures. The original exception is preserved as the inner exception.
                throw new ArgumentException(MessagingBase.ExceptionHandling<AddDocumentERRequestObject>(e, mth.ReflectedType.Name, mth.Name, ReqModelAddDocumentER, logSaveEnable, LogPath, TransactionID), e);
            } catch (Exception e) {
                throw new Exception(MessagingBase.ExceptionHandling<AddDocumentERRequestObject>(e, mth.ReflectedType.Name, mth.Name, ReqModelAddDocumentER, logSaveEnable, LogPath, TransactionID), e);
            }
        }
        #endregion


        #region 10 ITI-RESTfull : DES 발송 (COM 인터페이스에서 사용을 위한 FLAT 변환)
        /// <summary>
        /// [script 엔진 연동으로 인해 FLAT 인자 목록 유지] ITI-RESTfull 입력 정보로 문서 송신.
        /// </summary>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="url_ProvideAndRegisterDocumentSetService">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="url_AddNotificationInfoService">Send Notification pub/sub(ITI-RESTfull) service url</param>
        public void AddDocumentERWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService) {
            // Delegates with logging on and null log path and name, which the setters turn into
            // defaults.
            AddDocumentERWithParam(senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null);
        }
        /// <summary>
        /// [script 엔진 연동으로 인해 FLAT 인자 목록 유지] ITI-RESTfull 입력 정보로 문서 송신.
        /// </summary>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="url_ProvideAndRegisterDocumentSetService">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="url_AddNotificationInfoService">Send Notification pub/sub(ITI-RESTfull) service url</param>
        /// <param name="logSaveEnable">1. 로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">2. 로그 저장 Path</param>
        /// <param name="assemblyName">3. ITI (어셈블리)명</param>
        public void AddDocumentERWithParam(string senderCertPath, string senderCertPassword
                                        , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService
                                        , bool logSaveEnable, string logPath, string assemblyName) {
            // The caller must have filled ReqModelAddDocumentER beforehand. These values stay on
            // the instance and apply to later calls as well.
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            AddDocumentER();
        }
        /// <summary>
        /// ITI-41 (RESTfull: JSON Request) 호출
        /// </summary>
        /// <param name="requestJson">문서 입력 객체 정보(전송할 문서 정보) RESTfull</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="url_ProvideAndRegisterDocumentSetService">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="url_AddNotificationInfoService">Send Notification pub/sub(ITI-RESTfull) service url</param>
        /// <returns>AddDocumentERResponseObject's JSON string</returns>
        public string AddDocumentERAsJson(string requestJson, string senderCertPath, string senderCertPassword
                                            , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService) {
            // Delegates with logging on and default log path and name.
            return AddDocumentERAsJson(requestJson, senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null);
        }
        /// <summary>
        /// ITI-41 (RESTfull: JSON Request) 호출
        /// </summary>
        /// <param name="requestJson">문서 입력 객체 정보(전송할 문서 정보) RESTfull</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="url_ProvideAndRegisterDocumentSetService">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="url_AddNotificationInfoService">Send Notification pub/sub(ITI-RESTfull) service url</param>
        /// <param name="logSaveEnable">1. 로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">2. 로그 저장 Path</param>
        /// <param name="assemblyName">3. ITI (어셈블리)명</param>
        /// <returns>AddDocumentERResponseObject's JSON string</returns>
        public string AddDocumentERAsJson(string requestJson, string senderCertPath, string senderCertPassword
                                            , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService
                                            , bool logSaveEnable, string logPath, string assemblyName) {
            // Log settings are applied before parsing, so an invalid JSON request is logged with
            // them.
            MethodBase mth = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string ReturnString = string.Empty;


            try {
                #region #2. json request validity check
                try {
                    // The JSON literal null deserializes to null and is turned into an
                    // ArgumentException. Any parse error is wrapped as "Invalid Request Json! :"
                    // plus its message.
                    ReqModelAddDocumentER = JsonConvert.DeserializeObject<AddDocumentERRequestObject>(requestJson);
                    if (ReqModelAddDocumentER == null) {
                        throw new ArgumentException();
                    }
                } catch (Exception e) {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }
                #endregion

                #region #3. RESTfull Invoke ITI-41
                // Assigned only after the JSON parses, so a bad request leaves the previous
                // certificate and URLs in place.
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
                URL_AddNotificationInfoService = url_AddNotificationInfoService;

                // Failures are logged inside AddDocumentER. An ArgumentException from it passes
                // through ExceptionHandling again below, this time with the raw JSON.
                AddDocumentER();

                //response to json
                JsonSerializerSettings rsp_jsonSA = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented };
                ReturnString = JsonConvert.SerializeObject(RespModelAddDocumentER, rsp_jsonSA);
                ReqModelAddDocumentER = new AddDocumentERRequestObject();
                #endregion
            } catch (ArgumentException ae) {
                // This method never throws to its caller. Input errors come back as the
                // ExceptionHandling message, and other errors as message plus stack trace.
                ReturnString = MessagingBase.ExceptionHandling<string>(ae, mth.ReflectedType.Name, mth.Name, requestJson, logSaveEnable, LogPath, "");
            } catch (Exception e) {
                ReturnString = e.Message + Environment.NewLine + e.StackTrace;
            }

            return ReturnString;
        }
        /// <summary>
        /// ITI-41 (RESTfull: XML Request) 호출
        /// </summary>
        /// <param name="requestJson">문서 입력 객체 정보(전송할 문서 정보) RESTfull</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="url_ProvideAndRegisterDocumentSetService">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="url_AddNotificationInfoService">Send Notification pub/sub(ITI-RESTfull) service url</param>
        /// <returns>AddDocumentERResponseObject's Xml string</returns>
        public string AddDocumentERReturnXml(string requestJson, string senderCertPath, string senderCertPassword
                                            , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService) {
            return AddDocumentERReturnXml(requestJson, senderCertPath, senderCertPassword, url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService, true, null, null);
        }
        /// <summary>
        /// ITI-41 (RESTfull: XML Request) 호출
        /// </summary>
        /// <param name="requestJson">문서 입력 객체 정보(전송할 문서 정보) RESTfull</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="url_ProvideAndRegisterDocumentSetService">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="url_AddNotificationInfoService">Send Notification pub/sub(ITI-RESTfull) service url</param>
        /// <param name="logSaveEnable">1. 로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">2. 로그 저장 Path</param>
        /// <param name="assemblyName">3. ITI (어셈블리)명</param>
        /// <returns>AddDocumentERResponseObject's Xml string</returns>
        public string AddDocumentERReturnXml(string requestJson, string senderCertPath, string senderCertPassword
                                            , string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService
                                            , bool logSaveEnable, string logPath, string assemblyName) {
            // Same flow as the JSON variant: the input is still JSON despite the parameter
            // description, and only the success output is XML.
            MethodBase mth = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            string ReturnString = string.Empty;

            try {
                #region #2. json request validity check
                try {
                    // The literal null also fails here, and is reported as invalid JSON.
                    ReqModelAddDocumentER = JsonConvert.DeserializeObject<AddDocumentERRequestObject>(requestJson);
                    if (ReqModelAddDocumentER == null) {
                        throw new ArgumentException();
                    }
                } catch (Exception e) {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }
                #endregion

                #region #3. RESTfull Invoke ITI-41
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
                URL_AddNotificationInfoService = url_AddNotificationInfoService;

                AddDocumentER();

                //response object to xml
                ReturnString = XmlSerializer<AddDocumentERResponseObject>.Serialize(RespModelAddDocumentER);

                ReqModelAddDocumentER = new AddDocumentERRequestObject();
                #endregion
            } catch (ArgumentException ae) {
                ReturnString = MessagingBase.ExceptionHandling<string>(ae, mth.ReflectedType.Name, mth.Name, requestJson, logSaveEnable, LogPath, "");
            } catch (Exception e) {
                ReturnString = e.Message + Environment.NewLine + e.StackTrace;
            }

            return ReturnString;
        }
        #endregion


        #region 20 ITI : DES 수신
        /// <summary>
        /// 의료문서(응급)조회 ITI-18, ITI-38 호출
        /// </summary>
        /// <param name="url">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        public void GetNotificationInfoER(string url, string senderCertPath, string senderCertPassword) {
            // Delegates with logging on and the default log path.
            GetNotificationInfoER(url, senderCertPath, senderCertPassword, true, null);
        }
        /// <summary>
        /// 응급의료정보 공유에 등록된 문서 정보를 조회 ITI-18, ITI-38 호출
        /// </summary>
        /// <param name="url">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="logSaveEnable">로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">로그 저장 Path</param>
        public void GetNotificationInfoER(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath) {
            // Stores the result in RespModelGetNotificationInfoER. Each call uses a new
            // transaction ID, and the instance certificate fields are not changed.
            MethodBase mth = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            string TransactionID = string.Empty;

            try {
                TransactionID = zaldeVan.GLOBAL.COM.UTIL.CommonMethod.GetNewTransactionID();
                this.RespModelGetNotificationInfoER = GetNotificationInfoER(url, senderCertPath, senderCertPassword, TransactionID);
            } catch (ArgumentException e) {
                // Argument problems such as a missing or malformed institutionOid are rethrown as
                // ArgumentException. Endpoint, URI format and transport errors become Exception.
                throw new ArgumentException(MessagingBase.ExceptionHandling<string>(e, mth.ReflectedType.Name, mth.Name, url, logSaveEnable, LogPath, TransactionID), e);
            } catch (Exception e) {
                throw new Exception(MessagingBase.ExceptionHandling<string>(e, mth.ReflectedType.Name, mth.Name, url, logSaveEnable, LogPath, TransactionID), e);
            }
        }
        /// <summary>
        /// 응급의료정보 공유에 등록된 문서 정보를 조회 ITI-18, ITI-38 호출 (JSON Response)
        /// </summary>
        /// <param name="url">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <returns>Json string</returns>
        public string GetNotificationInfoERAsJson(string url, string senderCertPath, string senderCertPassword) {
            return GetNotificationInfoERAsJson(url, senderCertPath, senderCertPassword, true, null);
        }
        /// <summary>
        /// 응급의료정보 공유에 등록된 문서 정보를 조회 ITI-18, ITI-38 호출 (JSON Response)
        /// </summary>
        /// <param name="url">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="logSaveEnable">로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">로그 저장 Path</param>
        /// <returns>Json string</returns>
        public string GetNotificationInfoERAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath) {
            // Every failure, argument or not, is logged and returned as the message string instead
            // of being thrown.
            MethodBase mth = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            string ReturnString = string.Empty;
            string TransactionID = string.Empty;

            try {
                TransactionID = zaldeVan.GLOBAL.COM.UTIL.CommonMethod.GetNewTransactionID();
                NotificationER[] responseObj = GetNotificationInfoER(url, senderCertPath, senderCertPassword, TransactionID);

                JsonSerializerSettings SerializerSettings= new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented };
                // A call that finds nothing serializes as an empty JSON array.
                ReturnString = JsonConvert.SerializeObject(responseObj, SerializerSettings);
            } catch (Exception e) {
                ReturnString = MessagingBase.ExceptionHandling<string>(e, mth.ReflectedType.Name, mth.Name, url, logSaveEnable, LogPath, TransactionID);
            }

            return ReturnString;
        }


        /// <summary>
        /// [공용] 응급의료정보 공유에 등록된 문서 정보를 조회 ITI-18, ITI-38 호출
        /// </summary>
        /// <param name="url">Register(ITI-41), Query(ITI-18) Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        private NotificationER[] GetNotificationInfoER(string url, string senderCertPath, string senderCertPassword, string TRST_ID = null) {
            // Validates the query parameters in the URL and looks up the stored-query endpoint on
            // the same host. It fetches the notification list, filters it, then runs one ITI-18
            // query per entry to fill recipients. All requests share TRST_ID.
            List<NotificationER> notificationInfo = new List<NotificationER>();

            try {
                #region #1 입력변수 체크 (url 분해)
                // A relative or malformed URL throws UriFormatException, which is not an
                // ArgumentException and so surfaces as a general Exception.
                Uri uri = new Uri(url);
                // Values are URL-decoded. A repeated key yields comma-joined values, e.g.
                // institutionOid=a&institutionOid=b gives "a,b", which fails the format check.
                string queryString = HttpUtility.ParseQueryString(uri.Query).Get("institutionOid");
                if (string.IsNullOrEmpty(queryString)) {
                    throw new ArgumentException("IsNullOrEmptyParameter: institutionOid");
                }
                queryString = queryString.Trim();
                // Trimming first lets surrounding spaces pass. Three shapes are accepted: e.g.
                // 1.2.410.100110.10.12345678, the same with .1 to .9999 appended, and
                // 1.2.410.100110.40.1.3.25.
                Regex regexForOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$");
                Match matchingResult = regexForOid.Match(queryString);
                if (matchingResult.Success == false) {
                    throw new ArgumentException("InvalidParameter: institutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
                }

                // Optional. Only when present is it trimmed and checked against the same three
                // shapes, and it later narrows the results by exact match.
                string reqInstitute = HttpUtility.ParseQueryString(uri.Query).Get("reqInstitute");
                if (!string.IsNullOrEmpty(reqInstitute)) {
                    reqInstitute = reqInstitute.Trim();
                    Regex regexFoerqInstitute = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$");
                    Match reqInstituteResult = regexFoerqInstitute.Match(reqInstitute);
                    if (reqInstituteResult.Success == false) {
                        throw new ArgumentException("InvalidParameter: reqInstitute format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
                    }
                }

                // Optional and only trimmed. It later narrows the results by substring match.
                string reqInstituteNm = HttpUtility.ParseQueryString(uri.Query).Get("reqInstituteNm");
                if (!string.IsNullOrEmpty(reqInstituteNm)) {
                    reqInstituteNm = reqInstituteNm.Trim();
                }

                #endregion

                #region #2 ITI-18 Request 호출 Endpoint 획득

                string sqEndpoint = null;
                string hostport = uri.Scheme + Uri.SchemeDelimiter + uri.Host + ":" + uri.Port;
                string strURL = hostport + "/api/SupportCommon/GetServiceEndpoint?serviceCode=RegistryStoredQueryService";

                //응급/통합보건 공용 서비스 사용
                OuterServiceInfo[] osInfo = zaldeVan.GLOBAL.COM.UTIL.RESTCall.RESTGetCall<OuterServiceInfo[]>(strURL, senderCertPath, senderCertPassword, TRST_ID);
                // Only the first returned service entry's URL is used.
                if (osInfo != null && osInfo.Any()) {
                    sqEndpoint = osInfo[0].EXPO_INF_URL;
                }
                // Checked before the notification list is fetched, so a missing endpoint stops the
                // call with no results.
                if (string.IsNullOrEmpty(sqEndpoint)) {
                    throw new Exception($"sqEndpoint is null. -hostport:{hostport}");
                }
                #endregion

                #region #3 응급/통합보건 조회 WebService 호출

                // The caller's URL itself, query string included, is fetched as the notification
                // list.
                NotificationER[] notificationResult = zaldeVan.GLOBAL.COM.UTIL.RESTCall.RESTGetCall<NotificationER[]>(url, senderCertPath, senderCertPassword, TRST_ID);
                if (notificationResult != null && notificationResult.Any()) {

                    // Entries with any other docType are dropped before filtering and before any
                    // ITI-18 query.
                    var notificationTypeList = notificationResult.Where(w => w.docType == "78341-5" || w.docType == "51846-4").ToList();

                    if (!string.IsNullOrEmpty(reqInstitute)) {
                        // Exact, case-sensitive equality with the trimmed parameter.
                        notificationTypeList = notificationTypeList.Where(w => w.reqInstitute == reqInstitute).ToList();
                    }
                    if (!string.IsNullOrEmpty(reqInstituteNm)) {
                        // Ordinal, case-sensitive substring match, so "Seoul" matches "Seoul
                        // Hospital" but not "seoul hospital".
                        notificationTypeList = notificationTypeList.Where(w => w.reqInstituteNm.Contains(reqInstituteNm)).ToList();
                    }

                    // One ITI-18 round trip per remaining entry, sent one after another.
                    foreach (NotificationER item in notificationTypeList) {
                        #region #3.1 Request 메시지 정의
                        // Queries the single document by its uniqueID, with null passed as the
                        // second argument.
                        string request = xdsb.GenerateITI18GetDocuments(new string[] { item.uniqueID }, null);
                        #endregion

                        #region #3.2 ITI-18(Registry Stored Query Service) 호출 (Response DocumentEntry 추출)

                        string response = xdsb.TransactionITI18(request, sqEndpoint, senderCertPath, senderCertPassword, TRST_ID);

                        DocumentEntryModel2[] deobject2 = xdsb.ExtractITI18DocumentEntry2(response);
                        if (deobject2 != null && deobject2.Any()) {
                            // Only the first entry's ReferenceIdList is used. When that list is
                            // null or empty, recipient keeps whatever value the REST response
                            // supplied.
                            if (deobject2.Any(a => (a.ReferenceIdList != null && a.ReferenceIdList.Any()))) {
                                var ReferenceIdList = deobject2.Select(s => s.ReferenceIdList).FirstOrDefault();

                                if (ReferenceIdList != null && ReferenceIdList.Any()) {
                                    item.recipient = GetCXi_1_CODE(ReferenceIdList.ToList(), "urn:mohw:iti:emergency:2019:recipient");
                                }
                            }
                        }

                        #endregion
                        // Each filtered entry is returned, whether or not recipients were found
                        // for it.
                        notificationInfo.Add(item);
                    }
                }
                #endregion
            } catch (Exception e) {
                // Rethrown so the public wrappers can log and wrap the error with the transaction
                // ID.
                CommonMethod.PreserveStackTrace(e);
                throw e;
            }

            // Empty when the REST call returned nothing or no entry passed the filters.
            return notificationInfo.ToArray() ;
        }


        /// <summary>
        /// ReferenceIdList의 value 추출 (Recipient)
        /// </summary>
        /// <param name="slotValueList">ReferenceIdList 값 목록</param>
        /// <param name="identifierTypeCode">추출할 식별자 유형 코드</param>
        private string[] GetCXi_1_CODE(List<string> slotValueList, string identifierTypeCode) {
            // The reverse of SetReferenceIdList: "R01^^^^urn:mohw:iti:emergency:2019:recipient"
            // yields "R01". A value without '^' is returned whole.
            List<string> patientCode = new List<string>();

            // Substring match anywhere in the value, not only in the final component.
            List<string> ReferenceIdList = slotValueList.Where(w => w.Contains(identifierTypeCode)).ToList();

            if (ReferenceIdList != null && ReferenceIdList.Any()) {
                foreach (string item in ReferenceIdList) {
                    patientCode.Add(item.Split('^')[0]);
                }
            }

            return patientCode.ToArray();
        }
        #endregion


        #region 30 전자응급의료기관현황조회 호출
        /// <summary>
        /// Delegates with logging on and the default log path.
        /// </summary>
        public void GetEgytListInfoInqire(string url, string senderCertPath, string senderCertPassword) {
            GetEgytListInfoInqire(url, senderCertPath, senderCertPassword, true, null);
        }
        /// <summary>
        /// 전자응급의료기관현황조회 호출
        /// </summary>
        /// <param name="url">Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="logSaveEnable">로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">로그 저장 Path</param>
        public void GetEgytListInfoInqire(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath) {
            // The response is deserialized into EgytListInfoInqireResponseModel and stored on the
            // instance.
            MethodBase mth = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            string TransactionID = string.Empty;

            try {
                TransactionID = zaldeVan.GLOBAL.COM.UTIL.CommonMethod.GetNewTransactionID();
                this.RespModelGetEgytListInfoInqire = zaldeVan.GLOBAL.COM.UTIL.RESTCall.RESTGetCall<EgytListInfoInqireResponseModel>(url, senderCertPath, senderCertPassword, TransactionID);
            } catch (ArgumentException e) {
                throw new ArgumentException(MessagingBase.ExceptionHandling<string>(e, mth.ReflectedType.Name, mth.Name, url, logSaveEnable, LogPath, TransactionID), e);
            } catch (Exception e) {
                throw new Exception(MessagingBase.ExceptionHandling<string>(e, mth.ReflectedType.Name, mth.Name, url, logSaveEnable, LogPath, TransactionID), e);
            }
        }
        /// <summary>
        /// 전자응급의료기관현황조회 
        /// </summary>
        /// <param name="url">Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <returns>Json string</returns>
        public string GetEgytListInfoInqireAsJson(string url, string senderCertPath, string senderCertPassword) {
            return GetEgytListInfoInqireAsJson(url, senderCertPath, senderCertPassword, true, null);
        }
        /// <summary>
        /// 전자응급의료기관현황조회 
        /// </summary>
        /// <param name="url">Service url</param>
        /// <param name="senderCertPath">인증서 Path</param>
        /// <param name="senderCertPassword">인증서 PW</param>
        /// <param name="logSaveEnable">로그 활성화 여부 (default : true) </param>
        /// <param name="logPath">로그 저장 Path</param>
        /// <returns>Json string</returns>
        public string GetEgytListInfoInqireAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath) {
            // Returns the raw response body from the non-generic call unchanged, not a
            // re-serialized model. Failures come back as the ExceptionHandling message.
            MethodBase mth = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            string ReturnString = string.Empty;
            string TransactionID = string.Empty;

            try {
                TransactionID = zaldeVan.GLOBAL.COM.UTIL.CommonMethod.GetNewTransactionID();
                ReturnString = zaldeVan.GLOBAL.COM.UTIL.RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, TransactionID);
            } catch (Exception e) {
                ReturnString = MessagingBase.ExceptionHandling<string>(e, mth.ReflectedType.Name, mth.Name, url, logSaveEnable, LogPath, TransactionID);
            }

            return ReturnString;
        }
        #endregion


        #region 174788 CR-0006
        /// <summary>
        /// Each recipient becomes a reference value with the recipient type code, e.g. "R01"
        /// becomes "R01^^^^urn:mohw:iti:emergency:2019:recipient". A null or empty input gives an
        /// empty array.
        /// </summary>
        private string[] SetReferenceIdList(string[] recipient) {
            List<string> SetReferenceIdList = new List<string>();

            if (recipient != null && recipient.Any()) {
                foreach (string item in recipient) {
                    SetReferenceIdList.Add(String.Format("{0}^^^^urn:mohw:iti:emergency:2019:recipient", item));
                }
            }
            return SetReferenceIdList.ToArray();
        }
        #endregion


        /// <summary>
        /// [191821] ITI-41 Response message의 RegistryError에서 ContextCode와 ErrorCode를 추출하여 setting
        /// </summary>
        private AddDocumentERResponseObject SetResponseAddDocument(string iti41request, string iti41response, List<string> xmlCdas) {
            // The response is parsed without resolving external entities. A missing
            // RegistryResponse is rejected before the Fault check, so it is reported as
            // InvalidRequest even when the body is a Fault.
            AddDocumentERResponseObject ARDResponseObject = new AddDocumentERResponseObject();

            XmlDocument xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = iti41response };
            XmlNode registryResponseNode = xmlDoc.SelectSingleNode("//*[local-name()='RegistryResponse']");

            if (registryResponseNode == null) {
                throw new ArgumentException($"{"InvalidRequest"}: {xmlDoc.OuterXml}");
            }

            #region ITI-41 응답 에러 Confirm
            // A Fault anywhere in the response becomes a plain Exception, so AddDocumentER
            // rethrows it as Exception, not ArgumentException.
            var anyNodes = xmlDoc.SelectSingleNode("//*[local-name()='Fault']");

            if (anyNodes != null) {
                throw new Exception($"{"ITI-41 Response message is Fault"}: {anyNodes.OuterXml}");
            }
            #endregion

            // Keeps the text after the last colon, so
            // "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success" becomes "Success". Any
            // other result takes the error branch.
            string registryResponseStatusCode = registryResponseNode.Attributes["status"].Value.Split(':').LastOrDefault();

            if (registryResponseStatusCode == "Success") {
                ARDResponseObject.ResponseStatus = registryResponseStatusCode;

                #region RegisteredDocument
               // One entry per sent document, in the same order as xmlCdas.
               List<RegisteredDocumentObject> RegisteredDocumentList = new List<RegisteredDocumentObject>();
                foreach (string item in xmlCdas) {
                    RegisteredDocumentObject one = new RegisteredDocumentObject();

                    XmlDocument xmlDoc2 = new XmlDocument() { XmlResolver = null, InnerXml = item };
                    // The first id and the first title elements in document order are used,
                    // whatever their namespace.
                    XmlNode setIdNode = xmlDoc2.SelectSingleNode("//*[local-name()='id']");
                    XmlNode titleNode = xmlDoc2.SelectSingleNode("//*[local-name()='title']");
                    one.DocumentUniqueId = setIdNode.Attributes["root"].Value;
                    one.Title = titleNode.InnerText;
                    one.Document = item;

                    RadiologyExtractUtil RadiologyUtil = new RadiologyExtractUtil();
                    // KOS UID and accession number pairs found in the CDA are copied into
                    // KosInfoList. A document without them gets an empty array, never null.
                    GetPACSInfoResponseObject[] PACSObjs = RadiologyUtil.GetPACSInfo(new GetPACSInfoRequestObject() { cdaXml =  item });

                    List<KosInfoList> KosInfos = new List<KosInfoList>();
                    if (PACSObjs != null && PACSObjs.Any()) {
                        foreach (GetPACSInfoResponseObject aPACS in PACSObjs) {
                            KosInfoList aPACSKosInfo = new KosInfoList();
                            aPACSKosInfo.KosInstanceUid = aPACS.kosUid;
                            aPACSKosInfo.AccessNo = aPACS.accessionNumber;
                            KosInfos.Add(aPACSKosInfo);
                        }
                    }
                    one.KosInfoList = KosInfos.ToArray();
                    RegisteredDocumentList.Add(one);
                }

                ARDResponseObject.RegisteredDocument = RegisteredDocumentList.ToArray();
                #endregion
            } else {
                // The "//" path searches the whole response document, so the first RegistryError
                // anywhere is used.
                XmlNode registryErrorNode = registryResponseNode.SelectSingleNode("//*[local-name()='RegistryError']");
                string ITI41ErrorCode = registryErrorNode.Attributes["errorCode"].Value;
                string ITI41CodeContext = registryErrorNode.Attributes["codeContext"].Value;

                // The three listed codes, matched by substring, are raised as ArgumentException
                // and treated as input errors upstream. Any other code is raised as Exception.
                if (ITI41ErrorCode.Contains(Vocabulary.XDS_ERROR_XDSUnknownPatientId)
                    || ITI41ErrorCode.Contains(Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError)
                    || ITI41ErrorCode.Contains(Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID)) {
                    throw new ArgumentException($"{ITI41ErrorCode}: {ITI41CodeContext}");
                } else {
                    throw new Exception($"{ITI41ErrorCode}: {ITI41CodeContext}");
                }
            }
            return ARDResponseObject;        
        }
        /// <summary>
        /// 적용하는 CDA XML에서 <custodian> > <assignedCustodian> > <representedCustodianOrganization> > <id> 요소의 root 속성 값 가져오는 기능을 구현
        /// </summary>
        /// <param name="cdaXml">적용 CDA XML 문서</param>
        /// <returns>기관 OID 값</returns>
        private string GetCustodianOid(string cdaXml) {
            // Returns the root attribute of the first child of the first
            // representedCustodianOrganization element. GetElementsByTagName matches the qualified
            // name, so a prefixed element is not found.
            string CustodianOid = string.Empty;
            try {
                if (!string.IsNullOrEmpty(cdaXml)) {
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(cdaXml);
                    XmlNodeList nodes = xml.GetElementsByTagName("representedCustodianOrganization");
                    if (nodes != null && nodes.Count > 0) {
                        List<XmlNode> node = new List<XmlNode>(nodes.Cast<XmlNode>());
                        XmlNode targetNode = node != null && node.Any() ? node.FirstOrDefault() : null;
                        // A whitespace or comment first child has no attributes, which yields null
                        // rather than an OID.
                        XmlNode childNode = targetNode != null ? targetNode.FirstChild : null;
                        CustodianOid = (childNode != null && childNode.Attributes != null && childNode.Attributes["root"] != null) ? childNode.Attributes["root"].Value : null;

                        return CustodianOid;
                    } else {
                        return null;
                    }
                } else {
                    return null;
                }
            } catch (Exception) {
                return null;
            }
        }
    }
}
