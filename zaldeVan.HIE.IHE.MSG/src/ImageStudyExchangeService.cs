/*
 * Exchanges imaging-study documents and images with remote registry, repository and image servers
 * for COM or .NET callers, using the ITI-41, ITI-18 and ITI-43 transactions plus a REST zip
 * download. Each operation follows one pattern: the caller fills a ReqModel property, calls a core
 * method, then reads the matching RespModel property. The WithParam, AsJson and ReturnXml
 * overloads first copy certificate, endpoint and log settings into instance fields, then call the
 * core method; the JSON and XML variants also serialize the response or return any failure as
 * text. Core methods validate input, pick a transaction ID, check the institution, build and send
 * the message through the shared MessagingXDSb instance, audit success or failure, and reset the
 * request model only after success. All settings and models live in instance fields, so each call
 * reads whatever settings earlier calls left there.
 */
using zaldeVan.HIE.IHE.MSG.XDSb;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// The class is exposed to COM under a fixed GUID with ClassInterfaceType.None, so COM clients
    /// reach it only through the IImageStudyExchangeService interface. Changing the GUID changes
    /// the CLSID that COM clients register and create.
    /// </summary>
    [ComVisible(true)]
    [Guid("E844EBEE-7066-48EA-94B5-4DD11BEEF1D1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ImageStudyExchangeService : IImageStudyExchangeService
    {
        /// <summary>
        /// Rebuilt for every CDA object that AddDocumentIS generates, with either the default
        /// constructor or one given an extra common code, so it holds only the library used for the
        /// last generated document.
        /// </summary>
        private CdaDocumentLibrary cdaDocLib = null;
        private List<zaldeVan.HIE.HL7.CDA.Validator.DTO.ValidatedCDAResult> listValidatedCDAResult = null;

        /// <summary>
        /// Captured at construction so the constructors can attach the Newtonsoft resolver to the
        /// domain this instance runs in.
        /// </summary>
        private AppDomain currentDomain = AppDomain.CurrentDomain;

        /// <summary>
        /// One generator and transport object serves every transaction of this instance: it builds
        /// the ITI-18, ITI-41 and ITI-43 request messages, sends them and parses the responses.
        /// </summary>
        private MessagingXDSb xdsb = new MessagingXDSb();
        private zaldeVan.HIE.HL7.CDA.Validator.Helper.CdaValidatorLibrary cdaValidatorLib = new HL7.CDA.Validator.Helper.CdaValidatorLibrary();

        /// <summary>
        /// 요청 ITI 엔드포인트
        /// </summary>
        private string URL_RegistryStoredQueryService = string.Empty;
        /// <summary>
        /// Target of ITI-41 submissions; AddDocumentIS also derives the SMS service endpoint from
        /// its scheme, host and port.
        /// </summary>
        private string URL_ProvideAndRegisterDocumentSetService = string.Empty;
        /// <summary>
        /// Used by both GetDocumentIS and GetAttachmentIS, which send the same kind of ITI-43
        /// request to it.
        /// </summary>
        private string URL_RetrieveDocumentSetService = string.Empty;
        private string URL_AddNotificationInfoService = string.Empty; //문서이벤트 전달 Url
        /// <summary>
        /// Base URI for the KOS zip download; GetImageStudy appends a trailing slash to this field
        /// the first time it runs without one, and the change persists for later calls.
        /// </summary>
        private string URL_HimeServer = string.Empty;

        /// <summary>
        /// 인증서 파일 경로 (확장자 .pfx or .p12)
        /// </summary>
        private string senderCertPath = string.Empty;

        /// <summary>
        /// 인증서 패스워드
        /// </summary>
        private string senderCertPassword = string.Empty;

        /// <summary>
        /// HIElog 에 XDS 메시지 기록 여부 (default : true)
        /// </summary>
        private bool logSaveEnable = true;

        /// <summary>
        /// HIElog 기록 경로 (default : currentDirectory)
        /// </summary>
        private string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");

        /// <summary>
        /// EXE Assembly Name (logPath 미지정시 참고)
        /// </summary>
        private string assemblyName = "EMR";

        /// <summary>
        /// Read once when the instance is built, from the file version of this assembly's file on
        /// disk, and passed to every audit record as the library version.
        /// </summary>
        private readonly string ASSEMBLYVERSION = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        /// <summary>
        /// Only the longest constructor sets this; with every other constructor it stays an empty
        /// string, and it is forwarded unchanged to each audit call.
        /// </summary>
        private string arrEndpoint = string.Empty;



        #region Constructor

        /// <summary>
        /// Leaves certificate and endpoint fields as empty strings, so a caller using this
        /// constructor must supply them through a WithParam, AsJson or ReturnXml overload before a
        /// core method can pass validation.
        /// </summary>
        public ImageStudyExchangeService()
        {
            //Dependency 파일을 리플렉션을 이용해서 읽어온다.
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            // Removing the handler before adding it keeps a single registration per domain however
            // many instances are built, because delegates to the same static method compare equal.
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
           
            /* Model 초기화 */
            this.ReqModelGetDocumentMetaInfoIS = new GetDocumentMetaInfoISRequestObject();
            this.ReqModelAddDocumentIS = new AddDocumentISRequestObject();
            this.ReqModelGetDocumentIS = new GetDocumentISRequestObject();
            this.ReqModelGetImageStudy = new GetImageStudyRequestObject();
        }

        /// <summary>
        /// Shortcut that turns logging on and passes null for log path and assembly name, which the
        /// LogPath and AssemblyName setters replace with their defaults.
        /// </summary>
        public ImageStudyExchangeService(string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService, string url_ProvideAndRegisterDocumentSetService, string url_RetrieveDocumentSetService, string url_AddNotificationInfoService, string url_HimeServer)
            : this(senderCertPath, senderCertPassword, url_RegistryStoredQueryService, url_ProvideAndRegisterDocumentSetService, url_RetrieveDocumentSetService, url_AddNotificationInfoService, url_HimeServer,
                    true, null, null)
        {

        }

        /// <summary>
        /// Adds the log settings but passes a null audit endpoint.
        /// </summary>
        public ImageStudyExchangeService(string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService, string url_ProvideAndRegisterDocumentSetService, string url_RetrieveDocumentSetService, string url_AddNotificationInfoService, string url_HimeServer,
                                        bool logSaveEnable, string logPath, string assemblyName)
            : this(senderCertPath, senderCertPassword, url_RegistryStoredQueryService, url_ProvideAndRegisterDocumentSetService, url_RetrieveDocumentSetService, url_AddNotificationInfoService, url_HimeServer,
                    logSaveEnable, logPath, assemblyName, null)
        {

        }

        /// <summary>
        /// Full constructor: stores every certificate, endpoint and log setting in instance fields
        /// so the parameterless core methods can be called directly afterwards.
        /// </summary>
        public ImageStudyExchangeService(string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService, string url_ProvideAndRegisterDocumentSetService, string url_RetrieveDocumentSetService, string url_AddNotificationInfoService, string url_HimeServer,
                                        bool logSaveEnable, string logPath, string assemblyName, string arrEndpoint)
        {
            //Dependency 파일을 리플렉션을 이용해서 읽어온다.
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            
            /* Model 초기화 */
            this.ReqModelGetDocumentMetaInfoIS = new GetDocumentMetaInfoISRequestObject();
            this.ReqModelAddDocumentIS = new AddDocumentISRequestObject();
            this.ReqModelGetDocumentIS = new GetDocumentISRequestObject();
            this.ReqModelGetImageStudy = new GetImageStudyRequestObject();

            /* 인증서 정보 초기화 */
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;

            /* Endpoint 정보 초기화 */
            this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;
            this.URL_HimeServer = url_HimeServer;

            /* log 정보 초기화 */
            this.logSaveEnable = logSaveEnable;
            // Goes through the property, not the field, so a null or missing directory is replaced
            // by the HIElog folder under the current directory.
            this.LogPath = logPath;
            // Through the property as well, so a null or empty name becomes "EMR", which later
            // appears in the audit agent string when a request carries no ReqInfo.
            this.AssemblyName = assemblyName;

            this.arrEndpoint = arrEndpoint;
            // Of the constructors here, only this one creates the nested retrieve request, so
            // GetDocumentIS and GetAttachmentIS can read DocumentUniqueId from
            // ReqModelGetDocumentIS without the caller first building that object.
            this.ReqModelGetDocumentIS.RetrieveRequestObject = new RetrieveRequestObject();
        }

        #endregion

        #region Method

        /// <summary>
        /// Runs when the runtime cannot bind an assembly; only names containing "Newtonsoft" are
        /// handled, and returning null for anything else leaves the runtime's normal failure in
        /// place.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Newtonsoft"))
            {
                //출력 경로의 Newtonsoft.json.dll 파일을 읽는다
                var path =  Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Newtonsoft.Json.dll";

                // Loads Newtonsoft.Json.dll from the directory holding this assembly, not from the
                // host process's probing path; the path is joined with a backslash.
                return Assembly.LoadFrom(path);
            }
            return null;
        }



        #region ProvideAndRegisterDocumentSetService (ITI-41) 처리

        /// <summary>
        /// Uses the non-Xave path; every WithParam, AsJson and ReturnXml wrapper for adding
        /// documents goes through this overload.
        /// </summary>
        public void AddDocumentIS()
        {
            AddDocumentIS(false);
        }

        /// <summary>
        /// Registers one or more imaging CDA documents through ITI-41. The steps are: validate,
        /// resolve the transaction ID, check the institution, collect or generate the CDA strings,
        /// require the imaging template and KOS data in each, build and send the message, map the
        /// response, then on success post a notification and an optional SMS. The flag only reaches
        /// input validation.
        /// </summary>
        public void AddDocumentIS(bool useType_Xave)
        {

            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            
            // Holds the CDA strings in submission order; the same list later feeds response
            // mapping, and its first element supplies the organization name for the SMS.
            List<string> listXmlCDA = new List<string>();
            string iti41requestMessage = string.Empty;
            string iti41responseMessage = string.Empty;

            // Stays empty if validation fails before the ID is resolved, so the outer handlers log
            // with an empty transaction ID in that case.
            string trstID = string.Empty;

            try
            {
                /* 입력값 유효성 체크 및 URL 검증*/
                InputValidation.InputValidation_AddDocumentIS(ReqModelAddDocumentIS, URL_ProvideAndRegisterDocumentSetService, URL_AddNotificationInfoService, useType_Xave);
                InputValidation.InputValidation_Cert(this.senderCertPath, this.senderCertPassword);

                // A caller-supplied TRST_ID is reused so the whole exchange, including
                // notification and SMS calls, shares one ID; otherwise a new one is generated.
                trstID = string.IsNullOrEmpty(ReqModelAddDocumentIS.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelAddDocumentIS.TRST_ID;

                // The agent string has the form vendor^app^version; with no ReqInfo the vendor and
                // version are blank and the app is AssemblyName, for example "^EMR^".
                ReqInfo reqInfo = new ReqInfo();
                string agent = string.Empty;
                if (ReqModelAddDocumentIS.ReqInfo != null)
                {
                    reqInfo = ReqModelAddDocumentIS.ReqInfo;
                    agent = string.Format("{0}^{1}^{2}", reqInfo.VendorName, reqInfo.APPName, reqInfo.APPVersion);
                }
                else
                {
                    agent = string.Format("{0}^{1}^{2}", string.Empty, this.AssemblyName, string.Empty);
                }
                // Thrown as ArgumentException so it takes the outer ArgumentException path and
                // reaches the caller with that type kept.
                if (string.IsNullOrEmpty(reqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                // Checked against the submission endpoint with the client certificate before any
                // document is generated or sent, so an unauthorized institution costs no CDA work.
                MessagingBase.CheckAuthorizedInstitution(reqInfo.InstitutionOid, URL_ProvideAndRegisterDocumentSetService, this.senderCertPath, this.senderCertPassword);

                /* 문서부터 XDS 인코딩 */
                if (ReqModelAddDocumentIS.CDAXml != null && ReqModelAddDocumentIS.CDAXml.Any())
                {
                    // Ready-made XML takes priority: when CDAXml has any entry the strings are
                    // copied as they are and CDAObjects is never read.
                    foreach (var xmlCda in ReqModelAddDocumentIS.CDAXml)
                    {
                        listXmlCDA.Add(xmlCda);
                    }
                }
                else
                {
                    // Reached when CDAXml is null or empty; each CDA object becomes one generated
                    // CDA string, in the same order as the input.
                    foreach (var cdaObject in ReqModelAddDocumentIS.CDAObjects)
                    {
                        string cda;
                        //혈당-간이혈당기 사용 그룹일 경우
                        if (cdaObject.ETC != null && cdaObject.ETC.BloodSugar != null && cdaObject.ETC.BloodSugar.Any())
                        {
                            // Objects carrying blood-sugar readings get a library built with this
                            // one extra common code for validation; every other object gets the
                            // default library.
                            CdaCommonCode cdaCommonCode = new CdaCommonCode
                            {
                                COMN_CD = "D3021",
                                COMN_CD_NM = "혈당 - 간이혈당기 측정",
                                OPT_1 = "ELDERICT",
                                OPT_2 = "Glucose"
                            };
                            List<CdaCommonCode> cdaCodeForValidation = new List<CdaCommonCode>() { cdaCommonCode };
                            cdaDocLib = new CdaDocumentLibrary(cdaCodeForValidation);
                        }
                        else
                        {
                            cdaDocLib = new CdaDocumentLibrary();
                        }

                        // The generated XML string is what gets validated below and submitted,
                        // exactly as a caller-supplied CDAXml entry would be.
                        cda = cdaDocLib.GenerateCDA(cdaObject);

                        listXmlCDA.Add(cda);
                    }

                    
                    
                }

                /* 영상의료정보는 KOS 를 개별 CDA 에 매핑하여 Submission 처리 */
                foreach (var cda in listXmlCDA)
                {
                    // 영상의 경우 KOS UID 확인
                    XmlDocument cdaDocument = new XmlDocument();
                    // Every CDA, supplied or generated, is parsed here, so malformed XML fails the
                    // whole submission before anything is sent.
                    cdaDocument.InnerXml = cda;
                    // The local-name() test matches templateId elements at any depth whatever
                    // their namespace, so the check does not depend on the CDA namespace prefix.
                    XmlNodeList templateIdNodeList = cdaDocument.SelectNodes("//*[local-name()='templateId']");
                    List<string>templateId = new List<string>();
                    foreach (XmlNode templateIdNode in templateIdNodeList)
                    {
                        // A templateId without a root attribute yields a null attribute here, and
                        // the resulting exception reaches the general outer handler.
                        templateId.Add(templateIdNode.Attributes["root"].Value);
                    }
                     
                    // Each document must carry the template ID that the existing comment marks as
                    // imaging medical information; one document without it aborts the whole batch.
                    if (!templateId.Contains("1.2.410.100110.40.2.1.4"))//영상의료정보
                        throw new ArgumentException("InvalidParameter: Only CRS CDA should be entered");

                    // The KOS references are pulled out only to confirm that at least one exists;
                    // the extracted data is not kept, and SetResponseAddDocumentIS extracts it
                    // again after registration.
                    RadiologyExtractUtil extractUtil = new RadiologyExtractUtil();
                    GetPACSInfoResponseObject[] pacsInfo = null;
                    GetPACSInfoRequestObject getPACSInfoRequestObject = new GetPACSInfoRequestObject();
                    getPACSInfoRequestObject.cdaXml = cda;
                    pacsInfo = extractUtil.GetPACSInfo(getPACSInfoRequestObject);

                    /* KOS가 없는 영상일경우 에러 처리. */
                    if (pacsInfo == null || !pacsInfo.Any())
                        throw new ArgumentException("InvalidParameter: 'LaboratoryTest-Radiology' should be entered");

                }

                /* ITI-41 Request 메시지 생성 */
                ITI41GenerateRequestObject input = new ITI41GenerateRequestObject();
                // The CDA list, patient, source, attachments and SMS fields all go into one ITI-41
                // message, so every document is registered in a single submission.
                input.Documents = listXmlCDA.ToArray();
                input.MPIId = ReqModelAddDocumentIS.MPIId;
                input.SourceId = ReqModelAddDocumentIS.SourceId;
                input.Attachments = ReqModelAddDocumentIS.Attachments;
                input.SMSAcceptance = ReqModelAddDocumentIS.SMSAcceptance;
                input.PatientPhone = ReqModelAddDocumentIS.PatientPhone;
                // Built outside the inner try, so a generation failure skips the ITI-41 audit
                // record and goes straight to the outer handlers.
                iti41requestMessage = xdsb.GenerateITI41MessageForIS(input);
                // Only the network exchange and response mapping are audited: success is recorded
                // with outcome "0", any failure with "8", and the exception is then rethrown to
                // the outer handlers.
                try
                {
                    /* ITI-41 Response 결과 수령 및 매핑 */
                    iti41responseMessage = xdsb.TransactionITI41(iti41requestMessage, URL_ProvideAndRegisterDocumentSetService, this.senderCertPath, this.senderCertPassword, trstID);

                    this.RespModelAddDocumentIS = new AddDocumentISResponseObject();
                    // SetResponseAddDocumentIS throws for any registry status other than Success,
                    // so this method goes on past this point only after a successful registration.
                    this.RespModelAddDocumentIS = this.SetResponseAddDocumentIS(iti41requestMessage, iti41responseMessage, listXmlCDA);
                    
                    // The log path is passed only when logging is enabled; otherwise an empty
                    // string goes to the audit call.
                    AuditManager.ExecuteAudit("ITI-41", iti41requestMessage, iti41responseMessage, "Document Source", "R", "0", agent, URL_ProvideAndRegisterDocumentSetService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                }
                catch (Exception e)
                {
                    // The request and response text reaching this audit is whatever had been set
                    // before the failure, so the response is empty when the transaction itself
                    // threw.
                    AuditManager.ExecuteAudit("ITI-41", iti41requestMessage, iti41responseMessage, "Document Source", "R", "8", agent, URL_ProvideAndRegisterDocumentSetService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                /* Notification Info 송신(Success에 한에서만) */
                if (this.RespModelAddDocumentIS.ResponseStatus.Equals("Success"))
                {
                    try
                    {
                        // Posts the raw ITI-41 request message to the notification endpoint and
                        // stores the returned text. A failure here is logged but not rethrown, so
                        // the registration still counts as successful.
                        this.RespModelAddDocumentIS.AddNotificationStatus =
                            RESTCall.RESTPostCall<string, string>(iti41requestMessage, URL_AddNotificationInfoService, senderCertPath, senderCertPassword, trstID);                            
                    }
                    catch(Exception e)
                    {
                        // Marks only the notification as failed; the response model otherwise
                        // keeps its successful registration data.
                        this.RespModelAddDocumentIS.AddNotificationStatus = "Failure";
                        // The "-AddNotificationInfo" suffix on the method name separates these log
                        // entries from failures of the main submission.
                        MessagingBase.ExceptionHandling<AddDocumentISRequestObject>(e, baseMethod.ReflectedType.Name, baseMethod.Name + "-AddNotificationInfo", this.ReqModelAddDocumentIS, this.logSaveEnable, this.LogPath, trstID);
                    }

                    /* SMS 메시지 전송 요청 */
                    if (!string.IsNullOrEmpty(this.ReqModelAddDocumentIS.SMSAcceptance) && string.Compare(this.ReqModelAddDocumentIS.SMSAcceptance.Trim(), "Y", true) == 0)
                    {
                        //SMSAcceptance OK, SEND SMS Message
                        try
                        {
                            // The SMS endpoint shares scheme, host and port with the ITI-41
                            // endpoint but uses a fixed path, and the port is always written out.
                            // For example, scheme https, host h and port 8443 give https, then
                            // "://", then h, ":8443/" and the path.
                            Uri requestUri = new Uri(URL_ProvideAndRegisterDocumentSetService);
                            string servicePath = "api/SupportCommon/AddSMSMessage";
                            string SMSMessageServiceEndpoint = string.Format("{0}{1}{2}:{3}/{4}", requestUri.Scheme, Uri.SchemeDelimiter, requestUri.Host, requestUri.Port,servicePath);
                                
                            /* 보낸곳 기관 명 추출*/
                            string organizationName = String.Empty;
                            XmlDocument doc = new XmlDocument();
                            // The organization name comes from the first CDA only; when several
                            // custodian organizations exist, the loop keeps the name of the last
                            // one.
                            doc.LoadXml(listXmlCDA[0]);
                            XmlNodeList nodes = doc.SelectNodes("//*[local-name()='representedCustodianOrganization']");
                            foreach (XmlNode node in nodes)
                            {
                                // A custodian organization with no name child makes this line
                                // throw, which the SMS catch turns into a "Failure" result.
                                organizationName = node.SelectSingleNode("*[local-name()='name']").InnerText;
                            }

                            /* SMS Message */
                            var SMSMessageRequest = new zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.SMSMessageModel()
                            {
                                MSG_ID = "IMAGESTUDY_EXCHANGE", /* SMS 전송 메시지 규약 코드(zaldeVan) */
                                CALL_TO = ReqModelAddDocumentIS.PatientPhone, /* 수진자 전화번호 */
                                SMSAcceptance = ReqModelAddDocumentIS.SMSAcceptance,
                                PARAM = organizationName /* "보낸곳의 기관 명" */
                            };
                            // The returned text is stored as the SMS result; like the
                            // notification, an SMS failure never undoes the registration result.
                            this.RespModelAddDocumentIS.AddSMSMessageResult =
                                    RESTCall.RESTPostCall<zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.SMSMessageModel, string>(SMSMessageRequest, SMSMessageServiceEndpoint, senderCertPath, senderCertPassword, trstID);

                        }
                        catch (Exception e)
                        {
                            this.RespModelAddDocumentIS.AddSMSMessageResult = "Failure";
                            MessagingBase.ExceptionHandling<AddDocumentISRequestObject>(e, baseMethod.ReflectedType.Name, baseMethod.Name + "-AddSMSMessage", this.ReqModelAddDocumentIS, this.logSaveEnable, this.LogPath, trstID);
                        }
                    }
                    
                }

                /* Clone Model */
                this.ReqModelAddDocumentIS = new AddDocumentISRequestObject(); //입력 모델 Clear
                // The request model is cleared only on this success path, so on failure the outer
                // handlers still receive the failing request for logging.
                return;

            }
            catch (ArgumentException ex)
            {
                // Rewraps with the message from ExceptionHandling and keeps the original as the
                // inner exception, so callers still see ArgumentException for input and registry
                // errors.
                throw new ArgumentException(MessagingBase.ExceptionHandling<AddDocumentISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelAddDocumentIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
            catch (Exception ex)
            {
                // Every other failure, including transport errors and Fault responses, comes back
                // as a plain Exception carrying the handled message.
                throw new Exception(MessagingBase.ExceptionHandling<AddDocumentISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelAddDocumentIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        /// <param name="url_AddNotificationInfoService"></param>
        public void AddDocumentISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService)
        {
            // Forwards with logging on and null log path and assembly name, which the property
            // setters replace with their defaults.
            this.AddDocumentISWithParam(senderCertPath, senderCertPassword,
                                        url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService,
                                        true, null, null);
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        /// <param name="url_AddNotificationInfoService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        public void AddDocumentISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            /* 인증서 정보 초기화 */
            this.senderCertPath = senderCertPath;
            // Overwrites only the certificate and the two endpoints this operation uses; other
            // endpoints keep their earlier values. ReqModelAddDocumentIS must already be filled
            // before this call.
            this.senderCertPassword = senderCertPassword;

            /* Endpoint 정보 초기화 */
            this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
            this.URL_AddNotificationInfoService = url_AddNotificationInfoService;

            /* log 정보 초기화 */
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            /* 기능 호출 */
            this.AddDocumentIS();
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        /// <param name="url_AddNotificationInfoService"></param>
        /// <returns></returns>
        public string AddDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService)
        {
            return this.AddDocumentISAsJson(requestJson, senderCertPath, senderCertPassword,
                                        url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method (log 설정 포함)
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        /// <param name="url_AddNotificationInfoService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string AddDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // Log settings are applied before deserializing so that even a malformed request is
            // logged under them.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string jsonData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // Any parse error, and a body that yields null such as the JSON literal null,
                    // becomes an ArgumentException with the message prefix added below.
                    this.ReqModelAddDocumentIS = JsonConvert.DeserializeObject<AddDocumentISRequestObject>(requestJson);
                    if (this.ReqModelAddDocumentIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    // Rewrapping as ArgumentException routes bad JSON through the
                    // ArgumentException handler below, which logs the raw request text.
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
                this.URL_AddNotificationInfoService = url_AddNotificationInfoService;

                /* Backend 호출 */
                this.AddDocumentIS();

                /* Response Json 직렬화 */
                var jsonSerializerSettings = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented }; //Json 형식 보기 좋게 개행처리
                // Indented output of the response model; it is reached only when AddDocumentIS
                // returned without throwing.
                jsonData = JsonConvert.SerializeObject(this.RespModelAddDocumentIS, jsonSerializerSettings);

                /* Clone Request Model */
                this.ReqModelAddDocumentIS = new AddDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Validation and registry input errors from AddDocumentIS also arrive here as
                // ArgumentException, and the returned text is whatever ExceptionHandling produces;
                // the transaction ID passed is always empty.
                jsonData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                // Other failures are not rethrown: the caller gets the message and stack trace as
                // the returned string and must tell them apart from a JSON response by content.
                jsonData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return jsonData;
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Xml 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        /// <param name="url_AddNotificationInfoService"></param>
        /// <returns></returns>
        public string AddDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService)
        {
            return this.AddDocumentISReturnXml(requestJson, senderCertPath, senderCertPassword,
                                        url_ProvideAndRegisterDocumentSetService, url_AddNotificationInfoService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Xml 형식으로 반환하는 Method (log 설정 포함)
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        /// <param name="url_AddNotificationInfoService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns>성공시 Response , 실패시 - >Exception Msg</returns>
        public string AddDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // Same flow as the JSON variant; only the serialization of a successful response
            // differs.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string xmlData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null or unparsable body is reported as ArgumentException, as in the JSON
                    // variant.
                    this.ReqModelAddDocumentIS = JsonConvert.DeserializeObject<AddDocumentISRequestObject>(requestJson);
                    if (this.ReqModelAddDocumentIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_ProvideAndRegisterDocumentSetService = url_ProvideAndRegisterDocumentSetService;
                this.URL_AddNotificationInfoService = url_AddNotificationInfoService;

                /* Backend 호출 */
                this.AddDocumentIS();

                /* Response Xml 직렬화 */
                xmlData = XmlSerializer<AddDocumentISResponseObject>.Serialize(this.RespModelAddDocumentIS);
                
                /* Clone Request Model */
                this.ReqModelAddDocumentIS = new AddDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text goes back in place of the XML, so success and failure share the
                // return channel.
                xmlData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                // Non-argument failures return the message and stack trace, not serialized XML.
                xmlData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return xmlData;
        }


        #endregion

        #region RegistryStoredQueryService (ITI-18) 처리

        /// <summary>
        /// Builds a list of imaging notifications for a patient from the registry. One
        /// FindDocuments query uses the fixed class code and the creation-time window; then, for
        /// each document found, one query gets its submission set and another lists that set's
        /// contents. N documents therefore cost 1 + 2N round trips, for example seven for three
        /// documents.
        /// </summary>
        public void GetDocumentMetaInfoIS()
        {
            MethodBase baseMethod = MethodBase.GetCurrentMethod();

            string iti18requestMessage = string.Empty;
            string iti18responseMessage = string.Empty;

            string trstID = string.Empty;

            try
            {
                /* 입력값 유효성 체크 및 URL 검증*/
                InputValidation.InputValidation_GetDocumentMetaInfoIS(this.ReqModelGetDocumentMetaInfoIS, this.URL_RegistryStoredQueryService);
                // Certificate checks run after input checks, so a bad request is reported before a
                // bad certificate.
                InputValidation.InputValidation_Cert(this.senderCertPath, this.senderCertPassword);

                trstID = string.IsNullOrEmpty(this.ReqModelGetDocumentMetaInfoIS.TRST_ID) ? CommonMethod.GetNewTransactionID() : this.ReqModelGetDocumentMetaInfoIS.TRST_ID;

                ReqInfo reqInfo = new ReqInfo();
                string agent = string.Empty;
                if (this.ReqModelGetDocumentMetaInfoIS.ReqInfo != null)
                {
                    reqInfo = this.ReqModelGetDocumentMetaInfoIS.ReqInfo;
                    agent = string.Format("{0}^{1}^{2}", reqInfo.VendorName, reqInfo.APPName, reqInfo.APPVersion);
                }
                else
                {
                    agent = string.Format("{0}^{1}^{2}", string.Empty, this.AssemblyName, string.Empty);
                }
                if (string.IsNullOrEmpty(reqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                // The institution is checked against the registry endpoint before any query is
                // sent.
                MessagingBase.CheckAuthorizedInstitution(reqInfo.InstitutionOid, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword);

                /* ITI-18 Registry Stored Query 생성 */
                try
                {
                    // Single fixed class code passed to the FindDocuments query.
                    string[] classCodes = { "34133-9b^^2.16.840.1.113883.6.1" };
                    iti18requestMessage =
                      this.xdsb.GenerateITI18FindDocumentsForIS(this.ReqModelGetDocumentMetaInfoIS.MPIId,
                                                        classCodes,
                                                        this.ReqModelGetDocumentMetaInfoIS.CreationTimeFrom, this.ReqModelGetDocumentMetaInfoIS.CreationTimeTo);
                    // Every query in this operation, including those in the loop, reuses this one
                    // transaction ID.
                    iti18responseMessage = xdsb.TransactionITI18(iti18requestMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword, trstID);
                    DocumentEntryModel[] documentEntryByFindDocumentTransaction =
                    xdsb.ExtractITI18DocumentEntry(iti18responseMessage);

                    /* 문서목록에 대한 Document Entry 상세 정보 조회 및 KOS, Image Attachment 분류 */
                    List<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT> listNotification = new List<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT>();

                    foreach (var documentEntry in documentEntryByFindDocumentTransaction)
                    {
                        // The request and response variables are overwritten by each query, so the
                        // audit below records only the last exchange, not the first FindDocuments
                        // call.
                        iti18requestMessage =
                          this.xdsb.GenerateITI18GetDocumentsAndAssociations(
                              new string[] { documentEntry.DocumentUniqueId }, null);
                        iti18responseMessage = xdsb.TransactionITI18(iti18requestMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword, trstID);
                        // Yields the submission-set UUID that the next query needs; each document
                        // is resolved on its own even when several belong to the same submission.
                        DocumentEntryModel resultOfGetDocmetupdAssociations =
                          xdsb.ExtractITI18GetDocumentsAndAssociations(iti18responseMessage);

                        iti18requestMessage =
                    this.xdsb.GenerateITI18GetSubmissionSetAndContents(null,
                      resultOfGetDocmetupdAssociations.SubmissionSetEntryUUID);
                        iti18responseMessage = xdsb.TransactionITI18(iti18requestMessage, URL_RegistryStoredQueryService, this.senderCertPath, this.senderCertPassword, trstID);
                        DocumentEntryModel2[] resultOfGetSubmissionSetAndContents =
                    xdsb.ExtractITI18DocumentEntry2(iti18responseMessage);

                        // A submission whose contents come back null or empty adds no notification
                        // for that document.
                        if (resultOfGetSubmissionSetAndContents != null && resultOfGetSubmissionSetAndContents.Length > 0)
                        {
                            /* 기본 속성 설정 */
                            zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT notification = new zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT();
                            List<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT> listAttachment = new List<zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT>();
                            foreach (var documentEntry2 in resultOfGetSubmissionSetAndContents)
                            {
                                // The case-sensitive "text/xml" entry fills the notification
                                // header; if a submission held several, each later one overwrites
                                // the earlier values. Every other MIME type becomes an attachment.
                                if (documentEntry2.MimeType.Equals("text/xml"))
                                {
                                    notification.pid = documentEntry2.PatientUID;
                                    notification.uniqueID = documentEntry2.DocumentUniqueId;
                                    notification.repositoryUniqueId = documentEntry2.RepositoryID;
                                    notification.regDate = documentEntry2.CreationTime;
                                    notification.title = documentEntry2.Title;
                                    notification.docType = documentEntry2.ClassCode;
                                    // The patient name is the text between "PID-5|" and "|PID-7"
                                    // with carets removed; for example "PID-5|X^Y|PID-7|…" gives
                                    // "XY".
                                    if (documentEntry2.SourcePatientInfo.Contains("PID-5|"))
                                    {
                                        notification.ptname = ExtractValue(documentEntry2.SourcePatientInfo, "PID-5|", "|PID-7");
                                        if (!String.IsNullOrEmpty(notification.ptname))
                                        {
                                            notification.ptname = notification.ptname.Replace("^", "");
                                        }
                                    }
                                    // Components 1 and 2 of the caret-split author are joined with
                                    // no separator; "id^FAM^GIV" gives "FAMGIV". Fewer components
                                    // make the index throw, which fails the whole query.
                                    notification.reqDrNm = this.subString(documentEntry2.AuthorPerson, '^', 1) + this.subString(documentEntry2.AuthorPerson, '^', 2);
                                    // Institution ID is component 9 and name is component 0:
                                    // "Org^^^^^^^^^1.2.3" gives "1.2.3" and "Org".
                                    notification.reqInstitute = this.subString(documentEntry2.AuthorInstitution, '^', 9);
                                    notification.reqInstituteNm = this.subString(documentEntry2.AuthorInstitution, '^', 0);
                                    // Count returns the number of carets, which is the index of
                                    // the last component. For "a^b^c^D1&Dept" it is 3, giving
                                    // "D1&Dept"; the department is then the first ampersand part,
                                    // "D1", and its name the last, "Dept".
                                    string reqInsDeptData = this.subString(documentEntry2.AuthorPerson, '^', Count(documentEntry2.AuthorPerson, '^'));
                                    notification.reqInstituteDept = this.subString(reqInsDeptData, '&', 0);
                                    notification.reqInstituteDeptNm = this.subString(reqInsDeptData, '&', Count(reqInsDeptData, '&'));
                                    // Keeps the first caret component of each reference ID that
                                    // contains the study-instance-UID type string.
                                    notification.kosInstanceUidArray = this.GetCXi_1_CODE(documentEntry2.ReferenceIdList.ToList(), "urn:ihe:iti:xds:2016:studyInstanceUID");
                                }
                                else
                                {
                                    // Non-XML entries from the same submission are listed as
                                    // attachments with their repository, size and creation time so
                                    // they can later be fetched with GetAttachmentIS.
                                    zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT attachment = new zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT()
                                    {
                                        entryUuid = documentEntry2.EntryUUID,
                                        repositoryUniqueId = documentEntry2.RepositoryID,
                                        title = documentEntry2.Title,
                                        type = documentEntry2.MimeType,
                                        uniqueId = documentEntry2.DocumentUniqueId,
                                        size = documentEntry2.Size,
                                        regDate = documentEntry2.CreationTime
                                    };
                                    listAttachment.Add(attachment);
                                }
                            }
                            // Assigned after the loop, so a notification with no attachments still
                            // gets an empty array, not null.
                            notification.attachments = listAttachment.ToArray();

                            listNotification.Add(notification);
                        }
                    }

                    this.RespModelGetDocumentMetaInfoIS = new GetDocumentMetaInfoISResponseObject();
                    // Only notifications built from non-empty submissions appear, in the order
                    // FindDocuments returned their documents.
                    this.RespModelGetDocumentMetaInfoIS.DocumentEntryList = listNotification.ToArray();

                    // Success is audited with outcome "0" once, after every query in the loop has
                    // finished.
                    AuditManager.ExecuteAudit("ITI-18", iti18requestMessage, iti18responseMessage, "Document Consumer", "E", "0", agent, URL_RegistryStoredQueryService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, this.arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                }
                catch (Exception e)
                {
                    // Any failing query in the chain is audited with outcome "8" and ends the
                    // whole operation; notifications built so far are discarded.
                    AuditManager.ExecuteAudit("ITI-18", iti18requestMessage, iti18responseMessage, "Document Consumer", "E", "8", agent, URL_RegistryStoredQueryService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, this.arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                /* Clone Model */
                this.ReqModelGetDocumentMetaInfoIS = new GetDocumentMetaInfoISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // The request model is still the failing one here, because it is replaced only
                // after success.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetDocumentMetaInfoISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelGetDocumentMetaInfoIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetDocumentMetaInfoISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelGetDocumentMetaInfoIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }

        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RegistryStoredQueryService"></param>
        public void GetDocumentMetaInfoISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService)
        {
            this.GetDocumentMetaInfoISWithParam(senderCertPath, senderCertPassword,
                                        url_RegistryStoredQueryService,
                                        true, null, null);
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RegistryStoredQueryService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        public void GetDocumentMetaInfoISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            /* 인증서 정보 초기화 */
            this.senderCertPath = senderCertPath;
            // Only the registry endpoint is replaced; other endpoints keep their earlier values.
            this.senderCertPassword = senderCertPassword;

            /* Endpoint 정보 초기화 */
            this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;

            /* log 정보 초기화 */
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            /* 기능 호출 */
            this.GetDocumentMetaInfoIS();
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RegistryStoredQueryService"></param>
        /// <returns></returns>
        public string GetDocumentMetaInfoISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService)
        {
            return this.GetDocumentMetaInfoISAsJson(requestJson, senderCertPath, senderCertPassword,
                                        url_RegistryStoredQueryService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RegistryStoredQueryService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GetDocumentMetaInfoISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RegistryStoredQueryService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // Same wrapper pattern as the other JSON methods: deserialize, store settings, call
            // the core method, serialize, and return error text in place of JSON on failure.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string jsonData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null result or parse error is converted to ArgumentException below.
                    this.ReqModelGetDocumentMetaInfoIS = JsonConvert.DeserializeObject<GetDocumentMetaInfoISRequestObject>(requestJson);
                    if (this.ReqModelGetDocumentMetaInfoIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_RegistryStoredQueryService = url_RegistryStoredQueryService;

                /* Backend 호출 */
                this.GetDocumentMetaInfoIS();

                /* Response Json 직렬화 */
                var jsonSerializerSettings = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented }; //Json 형식 보기 좋게 개행처리
                // The response holds the notification array built by the core method.
                jsonData = JsonConvert.SerializeObject(this.RespModelGetDocumentMetaInfoIS, jsonSerializerSettings);

                /* Clone Request Model */
                this.ReqModelGetDocumentMetaInfoIS = new GetDocumentMetaInfoISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text is returned in place of JSON; the transaction ID passed is always
                // empty.
                jsonData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                // Non-argument failures come back as message and stack trace.
                jsonData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return jsonData;
        }

        #endregion

        #region RetrieveDocumentSetService (ITI-43 DocumentPackage) 처리

        /* KOS 조회 */
        public void GetDocumentIS()
        {
            // Retrieves one document by its unique ID and repository ID through ITI-43 and exposes
            // the first retrieved entry as the response.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();

            List<DocumentEntryModel> listDocEntryModel = new List<DocumentEntryModel>();
            string iti43requestMessage = string.Empty;
            string iti43responseMessage = string.Empty;

            ITI43ExtractResponseObject out_extractedITI43ResponseObject = new ITI43ExtractResponseObject();

            string trstID = string.Empty;

            try
            {
                /* 입력값 유효성 체크 및 URL 검증*/
                InputValidation.InputValidation_GetDocumentIS(this.ReqModelGetDocumentIS, URL_RetrieveDocumentSetService);
                InputValidation.InputValidation_Cert(this.senderCertPath, this.senderCertPassword);

                trstID = string.IsNullOrEmpty(this.ReqModelGetDocumentIS.TRST_ID) ? CommonMethod.GetNewTransactionID() : this.ReqModelGetDocumentIS.TRST_ID;

                ReqInfo reqInfo = new ReqInfo();
                string agent = string.Empty;
                if (this.ReqModelGetDocumentIS.ReqInfo != null)
                {
                    reqInfo = this.ReqModelGetDocumentIS.ReqInfo;
                    agent = string.Format("{0}^{1}^{2}", reqInfo.VendorName, reqInfo.APPName, reqInfo.APPVersion);
                }
                else
                {
                    agent = string.Format("{0}^{1}^{2}", string.Empty, this.AssemblyName, string.Empty);
                }
                // As in the other operations, a missing institution OID is reported as an argument
                // error.
                if (string.IsNullOrEmpty(reqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                MessagingBase.CheckAuthorizedInstitution(reqInfo.InstitutionOid, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword);

                /* ITI-43 Retrieve CDA document set 생성 */

                listDocEntryModel.Add(new DocumentEntryModel()
                {
                    DocumentUniqueId = this.ReqModelGetDocumentIS.RetrieveRequestObject.DocumentUniqueId,
                    RepositoryID = this.ReqModelGetDocumentIS.RetrieveRequestObject.RepositoryUniqueId
                });

                // A one-element array: this operation always asks for exactly one document.
                iti43requestMessage = xdsb.GenerateITI43MessageByModel(listDocEntryModel.ToArray());
                try
                {
                    iti43responseMessage = xdsb.TransactionITI43(iti43requestMessage, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword, trstID);
                    // Success is audited right after extraction, before the result list is
                    // indexed.
                    out_extractedITI43ResponseObject = xdsb.ExtractITI43CDAListInfo(iti43responseMessage);
                    
                    AuditManager.ExecuteAudit("ITI-43", iti43requestMessage, iti43responseMessage, "Document Consumer", "C", "0", agent, URL_RetrieveDocumentSetService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, this.arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                }
                catch (Exception e)
                {
                    AuditManager.ExecuteAudit("ITI-43", iti43requestMessage, iti43responseMessage, "Document Consumer", "C", "8", agent, URL_RetrieveDocumentSetService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, this.arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }


                this.RespModelGetDocumentIS = new GetDocumentISResponseObject();
                // An empty result list makes this index throw after the success audit has already
                // been written; the exception reaches the general outer handler.
                this.RespModelGetDocumentIS.RetrieveResponseObject = out_extractedITI43ResponseObject.RetrieveResponseList[0];     //문서 Retrieve 결과 할당


                /* Clone Model */
                this.ReqModelGetDocumentIS = new GetDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // The request model is still the failing one, as the reset above happens only on
                // success.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetDocumentISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelGetDocumentIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetDocumentISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelGetDocumentIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        public void GetDocumentISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService)
        {
            this.GetDocumentISWithParam(senderCertPath, senderCertPassword,
                                        url_RetrieveDocumentSetService,
                                        true, null, null);
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        public void GetDocumentISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            /* 인증서 정보 초기화 */
            this.senderCertPath = senderCertPath;
            // Only the retrieve endpoint is replaced.
            this.senderCertPassword = senderCertPassword;

            /* Endpoint 정보 초기화 */
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;

            /* log 정보 초기화 */
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            /* 기능 호출 */
            this.GetDocumentIS();
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <returns></returns>
        public string GetDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService)
        {
            return this.GetDocumentISAsJson(requestJson, senderCertPath, senderCertPassword,
                                        url_RetrieveDocumentSetService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GetDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // Same deserialize, store, call and serialize pattern as the other JSON wrappers.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string jsonData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null or unparsable body becomes ArgumentException.
                    this.ReqModelGetDocumentIS = JsonConvert.DeserializeObject<GetDocumentISRequestObject>(requestJson);
                    if (this.ReqModelGetDocumentIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;

                /* Backend 호출 */
                this.GetDocumentIS();

                /* Response Json 직렬화 */
                var jsonSerializerSettings = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented }; //Json 형식 보기 좋게 개행처리
                // Serializes the single retrieved entry inside the response model.
                jsonData = JsonConvert.SerializeObject(this.RespModelGetDocumentIS, jsonSerializerSettings);

                /* Clone Request Model */
                this.ReqModelGetDocumentIS = new GetDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text is returned in place of JSON.
                jsonData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                jsonData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return jsonData;
        }


        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Xml 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <returns></returns>
        public string GetDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService)
        {
            return this.GetDocumentISReturnXml(requestJson, senderCertPath, senderCertPassword,
                                        url_RetrieveDocumentSetService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Xml 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GetDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // The XML variant of the document retrieve; only the final serialization differs from
            // the JSON one.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string xmlData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null or unparsable body becomes ArgumentException.
                    this.ReqModelGetDocumentIS = JsonConvert.DeserializeObject<GetDocumentISRequestObject>(requestJson);
                    if (this.ReqModelGetDocumentIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;

                /* Backend 호출 */
                this.GetDocumentIS();

                /* Response Xml 직렬화 */
                xmlData = XmlSerializer<GetDocumentISResponseObject>.Serialize(this.RespModelGetDocumentIS);

                /* Clone Request Model */
                this.ReqModelGetDocumentIS = new GetDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text is returned in place of XML.
                xmlData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                xmlData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return xmlData;
        }


        /* 이미지 조회 */
        public void GetAttachmentIS()
        {
            // The WithParam, AsJson and ReturnXml wrappers here all call this overload, so they
            // always use the non-Xave extraction.
            this.GetAttachmentIS(false);
        }

        /// <summary>
        /// Fetches one attachment through ITI-43. The request is built as in GetDocumentIS; only
        /// the extraction step and the empty-result handling differ.
        /// </summary>
        public void GetAttachmentIS(bool useType_Xave)
        {
            MethodBase baseMethod = MethodBase.GetCurrentMethod();

            List<DocumentEntryModel> listDocEntryModel = new List<DocumentEntryModel>();
            string iti43requestMessage = string.Empty;
            string iti43responseMessage = string.Empty;

            ITI43ExtractResponseObject out_extractedITI43ResponseObject = new ITI43ExtractResponseObject();

            string trstID = string.Empty;

            try
            {
                /* 입력값 유효성 체크 및 URL 검증*/
                InputValidation.InputValidation_GetAttachmentIS(this.ReqModelGetDocumentIS, URL_RetrieveDocumentSetService);
                InputValidation.InputValidation_Cert(this.senderCertPath, this.senderCertPassword);

                trstID = string.IsNullOrEmpty(this.ReqModelGetDocumentIS.TRST_ID) ? CommonMethod.GetNewTransactionID() : this.ReqModelGetDocumentIS.TRST_ID;

                ReqInfo reqInfo = new ReqInfo();
                string agent = string.Empty;
                if (this.ReqModelGetDocumentIS.ReqInfo != null)
                {
                    reqInfo = this.ReqModelGetDocumentIS.ReqInfo;
                    agent = string.Format("{0}^{1}^{2}", reqInfo.VendorName, reqInfo.APPName, reqInfo.APPVersion);
                }
                else
                {
                    agent = string.Format("{0}^{1}^{2}", string.Empty, this.AssemblyName, string.Empty);
                }
                if (string.IsNullOrEmpty(reqInfo.InstitutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");

                MessagingBase.CheckAuthorizedInstitution(reqInfo.InstitutionOid, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword);

                /* ITI-43 Retrieve InstanceSet 생성 */

                listDocEntryModel.Add(new DocumentEntryModel()
                {
                    DocumentUniqueId = this.ReqModelGetDocumentIS.RetrieveRequestObject.DocumentUniqueId,
                    RepositoryID = this.ReqModelGetDocumentIS.RetrieveRequestObject.RepositoryUniqueId
                });

                iti43requestMessage = xdsb.GenerateITI43MessageByModel(listDocEntryModel.ToArray());
                try
                {
                    iti43responseMessage = xdsb.TransactionITI43(iti43requestMessage, URL_RetrieveDocumentSetService, this.senderCertPath, this.senderCertPassword, trstID);

                    // The Xave path reads only the attachment info from the response; the other
                    // path passes the original request so the matching attachment is extracted.
                    if (useType_Xave)
                        out_extractedITI43ResponseObject = xdsb.ExtractITI43AttachmentInfo(iti43responseMessage);
                    else
                        out_extractedITI43ResponseObject = xdsb.ExtractITI43Attachment(iti43responseMessage, new[] { this.ReqModelGetDocumentIS.RetrieveRequestObject });
                    
                    // Success is audited after extraction, so an extraction failure is audited as
                    // outcome "8".
                    AuditManager.ExecuteAudit("ITI-43", iti43requestMessage, iti43responseMessage, "Document Consumer", "C", "0", agent, URL_RetrieveDocumentSetService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, this.arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                }
                catch (Exception e)
                {
                    AuditManager.ExecuteAudit("ITI-43", iti43requestMessage, iti43responseMessage, "Document Consumer", "C", "8", agent, URL_RetrieveDocumentSetService, senderCertPath, senderCertPassword, (logSaveEnable) ? logPath : string.Empty, null, this.arrEndpoint, ASSEMBLYVERSION, reqInfo.UserId, reqInfo.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                this.RespModelGetDocumentIS = new GetDocumentISResponseObject();
                // FirstOrDefault leaves the response entry null when nothing was extracted, where
                // GetDocumentIS throws instead.
                this.RespModelGetDocumentIS.RetrieveResponseObject = out_extractedITI43ResponseObject.RetrieveResponseList.FirstOrDefault();    //문서 Retrieve 결과 할당

                /* Clone Model */
                this.ReqModelGetDocumentIS = new GetDocumentISRequestObject(); //입력 모델 Clear
             }
            catch (ArgumentException ex)
            {
                // The request model is still the failing one here.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetDocumentISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelGetDocumentIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetDocumentISRequestObject>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, this.ReqModelGetDocumentIS, this.logSaveEnable, this.LogPath, trstID), ex);
            }
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        public void GetAttachmentISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService)
        {
            this.GetAttachmentISWithParam(senderCertPath, senderCertPassword,
                                        url_RetrieveDocumentSetService,
                                        true, null, null);
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        public void GetAttachmentISWithParam(string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            /* 인증서 정보 초기화 */
            this.senderCertPath = senderCertPath;
            // Only the retrieve endpoint is replaced.
            this.senderCertPassword = senderCertPassword;

            /* Endpoint 정보 초기화 */
            this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;

            /* log 정보 초기화 */
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            /* 기능 호출 */
            this.GetAttachmentIS();
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <returns></returns>
        public string GetAttachmentISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService)
        {
            return this.GetAttachmentISAsJson(requestJson, senderCertPath, senderCertPassword,
                                        url_RetrieveDocumentSetService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GetAttachmentISAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // Same wrapper pattern; the core call is GetAttachmentIS without the Xave flag.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string jsonData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null or unparsable body becomes ArgumentException.
                    this.ReqModelGetDocumentIS = JsonConvert.DeserializeObject<GetDocumentISRequestObject>(requestJson);
                    if (this.ReqModelGetDocumentIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;

                /* Backend 호출 */
                this.GetAttachmentIS();

                /* Response Json 직렬화 */
                var jsonSerializerSettings = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented }; //Json 형식 보기 좋게 개행처리
                // A null retrieved entry is serialized inside the response model as it is.
                jsonData = JsonConvert.SerializeObject(this.RespModelGetDocumentIS, jsonSerializerSettings);

                /* Clone Request Model */
                this.ReqModelGetDocumentIS = new GetDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text is returned in place of JSON.
                jsonData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                jsonData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return jsonData;
        }


        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Xml 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <returns></returns>
        public string GetAttachmentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService)
        {
            return this.GetAttachmentISReturnXml(requestJson, senderCertPath, senderCertPassword,
                                        url_RetrieveDocumentSetService,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Xml 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GetAttachmentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_RetrieveDocumentSetService,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // XML variant of the attachment retrieve.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string xmlData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null or unparsable body becomes ArgumentException.
                    this.ReqModelGetDocumentIS = JsonConvert.DeserializeObject<GetDocumentISRequestObject>(requestJson);
                    if (this.ReqModelGetDocumentIS == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_RetrieveDocumentSetService = url_RetrieveDocumentSetService;

                /* Backend 호출 */
                this.GetAttachmentIS();

                /* Response Xml 직렬화 */
                xmlData = XmlSerializer<GetDocumentISResponseObject>.Serialize(this.RespModelGetDocumentIS);

                /* Clone Request Model */
                this.ReqModelGetDocumentIS = new GetDocumentISRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text is returned in place of XML.
                xmlData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                xmlData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return xmlData;
        }

        /// <summary>
        /// 이미지뷰어 조회
        /// </summary>
        public void GetImageStudy()
        {
            // Non-Xave path: the study is written to disk and the response holds the file path.
            this.GetImageStudy(false);
        }

        /// <summary>
        /// 이미지뷰어 조회
        /// </summary>
        public void GetImageStudy(bool useType_Xave)
        {
            // Downloads the study's KOS zip from the image server over REST. Unlike the ITI
            // operations, it neither checks the institution nor writes an audit record, and it
            // does not reset its request model afterwards.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();

            // Stays empty until the URI is built, so earlier failures are logged with an empty
            // request string.
            string restUri = string.Empty;
            string trstID = string.Empty;

            try
            {
                /* 입력값 유효성 체크 및 URL 검증*/
                InputValidation.InputValidation_GetImageStudy(this.ReqModelGetImageStudy, URL_HimeServer, useType_Xave);
                InputValidation.InputValidation_Cert(this.senderCertPath, this.senderCertPassword);

                trstID = string.IsNullOrEmpty(this.ReqModelGetImageStudy.TRST_ID) ? CommonMethod.GetNewTransactionID() : this.ReqModelGetImageStudy.TRST_ID;

                ReqInfo reqInfo = new ReqInfo();
                string agent = string.Empty;
                if (this.ReqModelGetImageStudy.ReqInfo != null)
                {
                    reqInfo = this.ReqModelGetImageStudy.ReqInfo;
                    agent = string.Format("{0}^{1}^{2}", reqInfo.VendorName, reqInfo.APPName, reqInfo.APPVersion);
                }
                else
                {
                    agent = string.Format("{0}^{1}^{2}", string.Empty, this.AssemblyName, string.Empty);
                }
                
                /* KOS ZIP Download */

                string restEndpoint = "dcm/kos/{kos_uid}/zip?PatientID={PatientID}"
                                        .Replace("{kos_uid}", this.ReqModelGetImageStudy.KosUid);
                // The patient ID is the first caret component of MPIId, and neither value is
                // URL-escaped: KosUid "1.2.3" with MPIId "123^^^&1.9&ISO" gives
                // "dcm/kos/1.2.3/zip?PatientID=123".
                restEndpoint = restEndpoint.Replace("{PatientID}", this.ReqModelGetImageStudy.MPIId.Split('^')[0]);

                // Without a trailing slash, combining URIs replaces the base's last segment: base
                // ".../hime" plus the relative path would drop "hime". The slash is added to the
                // field itself.
                if (!URL_HimeServer.EndsWith("/")) URL_HimeServer += "/";
                restUri = (new Uri(new Uri(URL_HimeServer), restEndpoint)).ToString();

                // The zip comes back base64-encoded, and all three certificate-error allowances
                // are off, so only a server certificate with no policy errors is accepted.
                RespModelGetImageStudy = RESTGetCallForZipDownload(restUri, senderCertPath, senderCertPassword, trstID, false, false, false);

                // The Xave path leaves the base64 text in the response; the other path decodes it
                // to disk.
                if (!useType_Xave)
                {
                    // The file is named after the KOS UID inside the requested directory; the
                    // directory is created when missing, and an existing file with that name is
                    // overwritten.
                    string fileFullPath = Path.Combine(this.ReqModelGetImageStudy.DirectoryPath, this.ReqModelGetImageStudy.KosUid + ".zip");
                    if (!Directory.Exists(Path.GetDirectoryName(fileFullPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fileFullPath));
                    }
                    
                    byte[] imageBytes = Convert.FromBase64String(RespModelGetImageStudy);
                    File.WriteAllBytes(fileFullPath, imageBytes);

                    // After the write, the response holds the full path of the zip, not its
                    // contents.
                    RespModelGetImageStudy = fileFullPath;
                }
                    
            }
            catch (ArgumentException ex)
            {
                // Logs with the request URI as context, not the request model.
                throw new ArgumentException(MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, restUri, this.logSaveEnable, this.LogPath, trstID), ex);
            }
            catch (Exception ex)
            {
                throw new Exception(MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, restUri, this.logSaveEnable, this.LogPath, trstID), ex);
            }
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_HimeServer"></param>
        public void GetImageStudyWithParam(string senderCertPath, string senderCertPassword,
                                        string url_HimeServer)
        {
            this.GetImageStudyWithParam(senderCertPath, senderCertPassword,
                                        url_HimeServer,
                                        true, null, null);
        }

        /// <summary>
        /// 파라미터 직접 세팅 방식
        /// </summary>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_HimeServer"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        public void GetImageStudyWithParam(string senderCertPath, string senderCertPassword,
                                        string url_HimeServer,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            /* 인증서 정보 초기화 */
            this.senderCertPath = senderCertPath;
            // Only the image server endpoint is replaced.
            this.senderCertPassword = senderCertPassword;

            /* Endpoint 정보 초기화 */
            this.URL_HimeServer = url_HimeServer;

            /* log 정보 초기화 */
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            /* 기능 호출 */
            this.GetImageStudy();
        }


        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_HimeServer"></param>
        /// <returns></returns>
        public string GetImageStudyAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_HimeServer)
        {
            return this.GetImageStudyAsJson(requestJson, senderCertPath, senderCertPassword,
                                        url_HimeServer,
                                        true, null, null);
        }

        /// <summary>
        /// Request Json 형식으로 메시지를 받아서 Response도 Json 형식으로 반환하는 Method 
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_HimeServer"></param>
        /// <param name="logSaveEnable"></param>
        /// <param name="logPath"></param>
        /// <param name="assemblyName"></param>
        /// <returns></returns>
        public string GetImageStudyAsJson(string requestJson, string senderCertPath, string senderCertPassword,
                                        string url_HimeServer,
                                        bool logSaveEnable, string logPath, string assemblyName)
        {
            // Same wrapper pattern; the response is a plain string, so the JSON output is one
            // quoted string literal with its backslashes escaped.
            MethodBase baseMethod = MethodBase.GetCurrentMethod();
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string jsonData = string.Empty;
            try
            {
                /*Request Json 역직렬화*/
                try
                {
                    // A null or unparsable body becomes ArgumentException.
                    this.ReqModelGetImageStudy = JsonConvert.DeserializeObject<GetImageStudyRequestObject>(requestJson);
                    if (this.ReqModelGetImageStudy == null)
                        throw new ArgumentException();
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                /* 인증서 정보 초기화 */
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;

                /* Endpoint 정보 초기화 */
                this.URL_HimeServer = url_HimeServer;

                /* Backend 호출 */
                this.GetImageStudy();

                /* Response Json 직렬화 */
                var jsonSerializerSettings = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented }; //Json 형식 보기 좋게 개행처리
                jsonData = JsonConvert.SerializeObject(this.RespModelGetImageStudy, jsonSerializerSettings);

                /* Clone Request Model */
                this.ReqModelGetImageStudy = new GetImageStudyRequestObject(); //입력 모델 Clear
            }
            catch (ArgumentException ex)
            {
                // Error text is returned in place of JSON.
                jsonData = MessagingBase.ExceptionHandling<string>(ex, baseMethod.ReflectedType.Name, baseMethod.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception ex)
            {
                jsonData = ex.Message + System.Environment.NewLine + ex.StackTrace;
            }

            return jsonData;
        }


        #endregion

        #region Common Method

        /// <summary>
        /// ITI-41 Response 객체에서 결과를 추출해서 AddDocumentIS 전용 출력 Model로 변환
        /// </summary>
        /// <param name="iti41request"></param>
        /// <param name="iti41response"></param>
        /// <returns></returns>
        private AddDocumentISResponseObject SetResponseAddDocumentIS(string iti41request, string iti41response, List<string> xmlCdas)
        {
            // Turns the ITI-41 response into the caller's result model, throwing for any
            // non-Success status; AddDocumentIS relies on this to send notifications only after a
            // successful registration.
            AddDocumentISResponseObject outputModel = new AddDocumentISResponseObject();

            /* Registry 응답객체 획득 */
            XmlDocument xmlDocumentRespAdd = new XmlDocument();
            xmlDocumentRespAdd.InnerXml = iti41response;
            XmlNode registryResponseNode = xmlDocumentRespAdd.SelectSingleNode("//*[local-name()='RegistryResponse']");
            // A response without RegistryResponse is treated as an input error and carries the
            // whole response XML in its message.
            if (registryResponseNode == null)
            {
                throw new ArgumentException(string.Format("{0}: {1}",
                    "InvalidRequest", xmlDocumentRespAdd.OuterXml));
            }
            XmlNode faultNode = xmlDocumentRespAdd.SelectSingleNode("//*[local-name()='Fault']");
            // A SOAP Fault anywhere in the response is a plain Exception, not an argument error.
            if (faultNode != null)
            {
                throw new Exception(string.Format("{0}: {1}",
                        "ITI-41 Response message is Fault", faultNode.OuterXml));
            }
            
            /* 처리결과 확인 */
            string responseState = registryResponseNode.Attributes["status"].Value.Split(':').LastOrDefault();
            if (responseState == "Success")
            {
                outputModel.ResponseStatus = responseState;

                List<RegisteredDocumentObject> registeredDocumentObjectList = new List<RegisteredDocumentObject>();

                foreach (var xmlCda in xmlCdas)
                {
                    RegisteredDocumentObject registeredDocumentObject = new RegisteredDocumentObject();
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.InnerXml = xmlCda;

                    // Takes the first id and title elements in document order anywhere in the CDA;
                    // a CDA without them makes these lookups null and the next lines throw.
                    XmlNode documentUinqueId = xmlDocument.SelectSingleNode("//*[local-name()='id']");
                    XmlNode title = xmlDocument.SelectSingleNode("//*[local-name()='title']");

                    registeredDocumentObject.DocumentUniqueId = documentUinqueId.Attributes["root"].Value;
                    registeredDocumentObject.Title = title.InnerText;
                    registeredDocumentObject.Document = xmlCda;

                    /* 이미지 조회id (OID Type Only) 조회 및 세팅 => 조회유일키 */
                    RadiologyExtractUtil extractUtil = new RadiologyExtractUtil();
                    GetPACSInfoResponseObject[] pacsInfo = null;
                    GetPACSInfoRequestObject getPACSInfoRequestObject = new GetPACSInfoRequestObject();
                    getPACSInfoRequestObject.cdaXml = xmlCda;
                    // KOS data is extracted again for the response; a document with none gets an
                    // empty KosInfoList array, not null.
                    pacsInfo = extractUtil.GetPACSInfo(getPACSInfoRequestObject);
                    List<KosInfoList> kosInfoListOutput = new List<KosInfoList>();
                    if (pacsInfo != null && pacsInfo.Any())
                    {
                        foreach (var kosInfo in pacsInfo)
                        {
                            KosInfoList kosInfoList = new KosInfoList();
                            kosInfoList.KosInstanceUid = kosInfo.kosUid;
                            kosInfoList.AccessNo = kosInfo.accessionNumber;
                            kosInfoListOutput.Add(kosInfoList);
                        }
                    }
                    registeredDocumentObject.KosInfoList = kosInfoListOutput.ToArray();

                    // One registered entry per submitted CDA, in submission order, each holding
                    // the full CDA text.
                    registeredDocumentObjectList.Add(registeredDocumentObject);
                }

                outputModel.RegisteredDocument = registeredDocumentObjectList.ToArray();


            }
            else
            {
                /* Response 오류코드 획득 */
                XmlNode registryErrorNode = registryResponseNode.SelectSingleNode("//*[local-name()='RegistryError']");
                string errorCode = registryErrorNode.Attributes["errorCode"].Value;
                string errorDesc = registryErrorNode.Attributes["codeContext"].Value;

                // These three registry codes are reported as argument errors so callers can treat
                // them as bad input; every other code is a plain Exception. Both messages read
                // "code: context".
                if (errorCode.Contains("XDSUnknownPatientId") ||
                    errorCode.Contains("XDSDocumentUniqueIdError") ||
                    errorCode.Contains("XDSUnknownRepositoryUniqueID"))
                    throw new ArgumentException(string.Format("{0}: {1}", errorCode, errorDesc));
                else
                    throw new Exception(string.Format("{0}: {1}", errorCode, errorDesc));
            }

            return outputModel;
        }

        /// <summary>
        /// 요청 CDA 문서 문자열
        /// </summary>
        /// <param name="cdaXml"></param>
        /// <returns></returns>
        private string GetCustodianOid(string cdaXml)
        {
            // Returns null for empty input, for a CDA without a custodian organization, and for
            // any parse error, which the catch below swallows.
            if (string.IsNullOrEmpty(cdaXml))
                return null;

            try
            {
                XmlDocument rootDoc = new XmlDocument();
                rootDoc.LoadXml(cdaXml);
                // Matches by the unprefixed element name, so the lookup works when the CDA uses a
                // default namespace.
                XmlNodeList subObjectNodes = rootDoc.GetElementsByTagName("representedCustodianOrganization");

                if (subObjectNodes == null || subObjectNodes.Count == 0)
                    return null;

                List<XmlNode> subObjectNode = new List<XmlNode>(subObjectNodes.Cast<XmlNode>());

                XmlNode fnXmlNode = subObjectNode != null && subObjectNode.Any() ? subObjectNode.FirstOrDefault() : null;

                // The first child of the first custodian organization is taken as its id; its root
                // attribute is returned, or null when it is missing.
                XmlNode idNode = fnXmlNode?.FirstChild;
                return idNode?.Attributes != null && idNode.Attributes["root"] != null ? idNode.Attributes["root"].Value : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// CDAObjectList에서 값추출
        /// </summary>
        /// <param name="slotValueList"></param>
        /// <param name="identifierTypeCode"></param>
        /// <returns></returns>
        private string[] GetCXi_1_CODE(List<string> slotValueList, string identifierTypeCode)
        {
            // Keeps the first caret component of each value containing the type code;
            // "1.2.3^^^^typecode" gives "1.2.3". With no matches the result is an empty array.
            List<string> codeOutput = new List<string>();
            List<string> cxStringValues = slotValueList.Where(w => w.Contains(identifierTypeCode)).ToList();
            if (cxStringValues != null && cxStringValues.Any())
            {
                foreach (var cxStringValue in cxStringValues)
                {
                    codeOutput.Add(cxStringValue.Split('^')[0]);
                }
            }
            return codeOutput.ToArray();
        }

        /// <summary>
        /// 특수문자 카운트
        /// </summary>
        /// <param name="str"></param>
        /// <param name="del"></param>
        /// <returns></returns>
        static int Count(string str, char del)
        {
            // Null or empty strings count as zero, so a callers' last-component index falls back
            // to 0.
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            else
                return str.Count(f => (f == del));
        }

        /// <summary>
        /// Splits on a char delimiter or on a string used as a regular expression and returns the
        /// part at index. Empty input, a negative index or any other delimiter type returns an
        /// empty string; an index beyond the parts throws.
        /// </summary>
        private string subString(string str, object del, int index)
        {
            string returnS = string.Empty;
            if (!string.IsNullOrEmpty(str) && index > -1)
            {
                if (del is Char)
                {
                    returnS = str.Split((Char)del)[index];
                }
                else if (del is string)
                {
                    returnS = Regex.Split(str, (string)del)[index];
                }

            }
            return returnS;
        }


        /// <summary>
        /// Returns the text after del, cut at the first terminator found in this order: del2,
        /// "#!#", comma, "|", "^^". For "PID-5|X^Y|PID-7|…" with del2 "|PID-7" it gives "X^Y". With
        /// no terminator present the result is empty, not the rest of the string.
        /// </summary>
        private string ExtractValue(string str, string del, string del2 = "")
        {
            string value = string.Empty;
            int index = str.IndexOf(del) + del.Length;
            string tmpStr = str.Substring(index, str.Length - index);
            if (!string.IsNullOrEmpty(del2) && tmpStr.Contains(del2))
            {
                index = tmpStr.IndexOf(del2);
                value = tmpStr.Substring(0, index);
            }
            else if (tmpStr.Contains("#!#"))
            {
                index = tmpStr.IndexOf("#!#");
                value = tmpStr.Substring(0, index);
            }
            else if (tmpStr.Contains(","))
            {
                index = tmpStr.IndexOf(",");
                value = tmpStr.Substring(0, index);
            }
            else if (tmpStr.Contains("|"))
            {
                index = tmpStr.IndexOf("|");
                value = tmpStr.Substring(0, index);
            }
            else if (tmpStr.Contains("^^"))
            {
                index = tmpStr.IndexOf("^^");
                value = tmpStr.Substring(0, index);
            }

            return value;
        }

        /// <summary>
        /// ZIP 파일 다운로드 (REST API) => base64 encoding 인코딩 형태로 표출
        /// </summary>
        /// <param name="url"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="TRST_ID"></param>
        /// <param name="remoteCertificateChainErrors"></param>
        /// <param name="remoteCertificateNameMismatch"></param>
        /// <param name="remoteCertificateNotAvailable"></param>
        /// <returns></returns>
        private string RESTGetCallForZipDownload(string url, string senderCertPath, string senderCertPassword, string TRST_ID = null, bool remoteCertificateChainErrors = false, bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            // GETs a zip over HTTPS with an optional client certificate and returns the whole body
            // base64-encoded; a null or empty URL is rejected as an argument error.
            if (string.IsNullOrEmpty(url)) { throw new ArgumentException("Input URL is null or empty"); }

            HttpWebRequest httpRequest = WebRequest.Create(url) as HttpWebRequest;
            httpRequest.Method = "GET";
            httpRequest.Accept = "application/zip";
            // The transaction ID travels as a TRST_ID header so the server can correlate the
            // download.
            httpRequest.Headers.Add("TRST_ID", TRST_ID);
            // Sixty seconds, in milliseconds.
            httpRequest.Timeout = 60000; //1000 * 60 (miliseconds)
            // A null proxy sends the request directly, bypassing the system default proxy.
            httpRequest.Proxy = null;

            ServicePointManager.CheckCertificateRevocationList = false;
            httpRequest.ServerCertificateValidationCallback = (obj, certificate, chain, errors) =>
            {
                // SslPolicyErrors is a flags value, so a combination of errors equals none of the
                // single values tested here and is rejected even when the matching allowances are
                // on.
                if (errors == SslPolicyErrors.None) return true;
                else if (errors == SslPolicyErrors.RemoteCertificateChainErrors && remoteCertificateChainErrors == true) return true;
                else if (errors == SslPolicyErrors.RemoteCertificateNameMismatch && remoteCertificateNameMismatch == true) return true;
                else if (errors == SslPolicyErrors.RemoteCertificateNotAvailable && remoteCertificateNotAvailable == true) return true;
                else return false;
            };

            // The client certificate is attached only when both path and password are non-empty;
            // otherwise the request goes out without one.
            if (!string.IsNullOrEmpty(senderCertPath) && !string.IsNullOrEmpty(senderCertPassword))
            {
                try
                {
                    X509Certificate2Collection cSender = new X509Certificate2Collection();
                    cSender.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    httpRequest.ClientCertificates = cSender;
                }
                catch (Exception ex)
                {
                    // A certificate that cannot be opened becomes an argument error naming the
                    // path, which the caller's ArgumentException handler then logs.
                    throw new ArgumentException(string.Format("{0}:({1}):{2}", "Client certificate open error", senderCertPath, ex.Message));
                }
            }

            using (var httpResponse = httpRequest.GetResponse() as HttpWebResponse)
            {

                //if the remote file was found, download it
                if ((int)httpResponse.StatusCode < 200 || (int)httpResponse.StatusCode >= 300)
                    throw new Exception(string.Format("Server error (HTTP {0}: {1}).", httpResponse.StatusCode, httpResponse.StatusDescription));

                using (var fs = new MemoryStream())
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        // The body is copied in 4096-byte chunks into memory, so the whole zip is
                        // held in memory before encoding.
                        byte[] buffer = new byte[4096];
                        int bytesRead;
                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fs.Write(buffer, 0, bytesRead);
                        }
                    }
                    // Base64 grows the size by about four thirds: every 3 bytes become 4
                    // characters.
                    return Convert.ToBase64String(fs.ToArray());
                }
            }
        }


        #endregion

        #endregion


        /// <summary>
        /// Input for AddDocumentIS; the caller fills it before the call, and it is replaced with a
        /// fresh instance after a successful call.
        /// </summary>
        public AddDocumentISRequestObject ReqModelAddDocumentIS { get; set; }
        /// <summary>
        /// Replaced on each ITI-41 attempt that gets as far as the transaction, and filled by
        /// SetResponseAddDocumentIS plus the notification and SMS results.
        /// </summary>
        public AddDocumentISResponseObject RespModelAddDocumentIS { get; set; }

        /// <summary>
        /// 기록 경로 기본값 -> 현재 작업 경로/HIElog
        /// </summary>
        public string LogPath
        {
            get
            {
                return this.logPath;
            }
            set
            {
                // Checked when the value is set: a null path, or a directory that does not exist
                // then, falls back to the HIElog folder under the current directory rather than
                // failing.
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                {
                    this.logPath = Path.Combine(System.Environment.CurrentDirectory, "HIElog"); 
                    return;
                }
                this.logPath = value;
            }
        }

        /// <summary>
        /// EXE 파일 명칭(확장자 제외)
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return this.assemblyName;
            }
            set
            {
                // A null or empty name falls back to "EMR", which keeps the agent string "^EMR^"
                // non-empty when requests carry no ReqInfo.
                if (string.IsNullOrEmpty(value))
                {
                    this.assemblyName = "EMR"; 
                    return;
                }
                this.assemblyName = value;
            }
        }

        /// <summary>
        /// Input for GetDocumentMetaInfoIS; it is replaced after a successful query.
        /// </summary>
        public GetDocumentMetaInfoISRequestObject ReqModelGetDocumentMetaInfoIS { get; set; }
        public GetDocumentMetaInfoISResponseObject RespModelGetDocumentMetaInfoIS { get; set; }

        /// <summary>
        /// Shared by GetDocumentIS and GetAttachmentIS, so one filled request can drive either
        /// retrieve.
        /// </summary>
        public GetDocumentISRequestObject ReqModelGetDocumentIS { get; set; }
        /// <summary>
        /// Written by both retrieve operations, so it holds the result of whichever ran last.
        /// </summary>
        public GetDocumentISResponseObject RespModelGetDocumentIS { get; set; }

        public GetImageStudyRequestObject ReqModelGetImageStudy { get; set; }
        /// <summary>
        /// Holds the base64 zip after a Xave download, or the path of the written zip otherwise.
        /// </summary>
        public string RespModelGetImageStudy { get; set; }
    }
}
