using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IHE.MSG.PIXv3;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// A single COM-visible instance carries request, response and connection settings in mutable
    /// fields shared across calls. Each call overwrites them, so one instance should not serve
    /// concurrent requests.
    /// </summary>
    [ComVisible(true)]
    [Guid("E8F4C93B-0B1D-401F-880D-C098E92559A2")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PatientInfoService : IPatientInfoService
    {
        /// <summary>
        /// 호출함수 (GetMPIIdWithParam, GetMPIIdBySSNWithParam, GetSSNWithParam, GetPatientIdWithParam)
        /// 로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)
        /// </summary>
        public string LogPath
        {
            get { return logPath; }
            set
            {
                // A missing or non-existent directory falls back to "HIElog" under the current
                // working directory. That fallback is not created here, and the working directory
                // is read at the time of the assignment.
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                {
                    logPath = Path.Combine(Environment.CurrentDirectory, "HIElog"); ;
                }
                else
                {
                    logPath = value;
                }
            }
        }

        /// <summary>
        /// 호출함수 (GetMPIIdWithParam, GetMPIIdBySSNWithParam, GetSSNWithParam, GetPatientIdWithParam)
        /// 로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)
        /// </summary>
        public string AssemblyName
        {
            get { return assemblyName; }
            set
            {
                // A null or empty name falls back to "EMR". This name is used as the application
                // part of the sender info when a request has no ReqInfo.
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
        /// 호출함수 (GetMPIId, GetMPIIdBySSN, GetSSN, GetPatientId)
        /// </summary>
        public PIXGenerateRequestObject ReqModel { get; set; }

        /// <summary>
        /// 호출함수 (GetMPIId, GetMPIIdBySSN, GetSSN, GetPatientId)
        /// </summary>
        public string RespModel { get; set; }

        /// <summary>
        /// The domain is captured when the object is created, and every constructor hooks the
        /// resolve handler on it.
        /// </summary>
        private AppDomain currentDomain = AppDomain.CurrentDomain;

        private MessagingPIXv3 pixV3 = new MessagingPIXv3();

        private string URL_PIXManagerService = string.Empty;

        private string senderCertPath = string.Empty;

        private string senderCertPassword = string.Empty;

        /// <summary>
        /// Logging is on by default. Audit calls receive LogPath only while this flag is true, and
        /// an empty string when it is false.
        /// </summary>
        private bool logSaveEnable = true;
        private string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
        private string assemblyName = "EMR";
        /// <summary>
        /// The file version is read once per instance from this DLL's location and is sent with
        /// every audit.
        /// </summary>
        private readonly string ASSEMBLYVERSION = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

        private string arrEndpoint = string.Empty;

        public PatientInfoService()
        {
            // The static handler is removed before it is added, so the AppDomain holds at most
            // one copy and no instance.
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            this.ReqModel = new PIXGenerateRequestObject();
        }

        /// <summary>
        /// 경로, 비밀번호, URL 지정한 경우 생성자
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        public PatientInfoService(string senderCertPath, string senderCertPassword, string url_PIXManagerService)
            : this(senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null)
        {
        }

        /// <summary>
        /// 경로, 비밀번호, URL, 로그저장여부, 로그경로, 기기정보 지정한 경우 생성자
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        public PatientInfoService(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            // These constructors repeat the handler registration instead of chaining to the
            // default constructor. Any change to that setup has to be made in all three.
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            this.ReqModel = new PIXGenerateRequestObject();
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            // Assigning through the properties rather than the fields applies the fallbacks, so a
            // null logPath or assemblyName becomes the default.
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
        }

        /// <summary>
        /// 경로, 비밀번호, URL, 로그저장여부, 로그경로, 기기정보 지정한 경우 생성자
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        /// <param name="arrEndpoint">배열로 콤마(,) 구분으로 할당된 로컬 서버 endpoint</param>
        public PatientInfoService(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName, string arrEndpoint)
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            this.ReqModel = new PIXGenerateRequestObject();
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;
            // arrEndpoint is held as a comma-separated string and passed unchanged to every audit
            // call. The other constructors leave it empty.
            this.arrEndpoint = arrEndpoint;
        }

        /// <summary>
        /// DLL 내부에서 사용되어지는 Newtonsoft.Json.dll 의 FilerNotFound문제로 존재하는 Function 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args">문제가 발생된 assembly 정보</param>
        /// <returns></returns>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            // Any assembly name containing "Newtonsoft" is loaded from Newtonsoft.Json.dll beside
            // this DLL. Under COM, the host's probing path may not include this DLL's folder.
            // Other failed loads return null, which leaves them to normal resolution failure.
            if (args.Name.Contains("Newtonsoft"))
            {
                string myPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +"\\Newtonsoft.Json.dll";

                return Assembly.LoadFrom(myPath);
            }
            return null;
        }

        /// <summary>
        /// 전입원자의 MPI-ID 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        public void GetMPIIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            // The shorter overloads pass true, null, null. Logging is then on, and the LogPath and
            // AssemblyName setters fall back to their defaults.
            GetMPIIdWithParam(senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 전입원자의 MPI-ID 값을 조회하는 함수(사용자 입력)
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        public void GetMPIIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            // The settings are stored on the instance before the query runs. They stay in effect
            // for later calls that pass none, including the parameterless Get methods.
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            GetMPIId();
        }

        /// <summary>
        /// 전입원자의 MPI-ID 값을 조회하는 함수(Json)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : LocalPatientId, OrganizationId, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <returns>
        /// - 조회된 MPI-ID (string), 오류 시 오류 메시지
        /// </returns>
        public string GetMPIIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            return GetMPIIdAsJson(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 전입원자의 MPI-ID 값을 조회하는 함수(Json)(사용자 입력)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : LocalPatientId, OrganizationId, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        /// <returns>
        /// - 조회된 MPI-ID (string), 오류 시 오류 메시지
        /// </returns>
        public string GetMPIIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            // The logging settings are applied before parsing, so they take effect even when the
            // JSON is rejected. They also persist on the instance for later calls.
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string resp = string.Empty;

            try
            {
                try
                {
                    // Any deserialization failure, including a null result from empty or "null"
                    // JSON, is turned into an ArgumentException. The outer catch below therefore
                    // logs it through ExceptionHandling with the raw JSON.
                    this.ReqModel = JsonConvert.DeserializeObject<PIXGenerateRequestObject>(requestJson);
                    if (ReqModel == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception e)
                {
                    throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                // The certificate and URL fields are assigned only after the JSON parses. A
                // malformed request leaves the values from the previous call on this instance
                // unchanged.
                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                this.URL_PIXManagerService = url_PIXManagerService;

                GetMPIId();

                resp = this.RespModel;

                // ReqModel is reset only on success. After a failure the parsed request stays on
                // the instance until the next call replaces it.
                this.ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                // ArgumentException failures are returned as the result of ExceptionHandling
                // rather than thrown, because this method answers COM callers with a string. The
                // result is an empty transaction id because no id was assigned at this level.
                resp = MessagingBase.ExceptionHandling<string>(e, methodInfo.ReflectedType.Name, methodInfo.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception e)
            {
                // Any other failure is returned as message plus stack trace instead of being
                // rethrown. Callers must tell an error from a real MPI id by the content of the
                // string.
                resp = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resp;
        }

        /// <summary>
        /// 전출원자의 MPI-ID 값을 조회하는 함수
        /// </summary>
        public void GetMPIId()
        {
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodBase.GetCurrentMethod();

            string soap_id = string.Empty;
            string soap_env = string.Empty;
            // A TRST_ID supplied by the caller is reused as the transaction id. Otherwise a new
            // one is generated, and the error handlers below report whichever id was used.
            string transactionID = string.Empty;
            string soap_mpiid = string.Empty;

            try
            {
                /* Input Validation */
                InputValidation.InputValidation_GetMPIId(ReqModel, URL_PIXManagerService);

                /* Create soap */
                transactionID = string.IsNullOrEmpty(ReqModel.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModel.TRST_ID;
                ReqInfo reqInfoModel = new ReqInfo();

                string senderInfo = string.Empty;

                // When ReqInfo is absent, an empty ReqInfo stands in for it, and the sender info
                // becomes "^" + AssemblyName + "^". For example, with the default it is "^EMR^".
                // That empty ReqInfo has no InstitutionOid, so the check below then always throws.
                // A request without ReqInfo therefore never reaches the service.
                if (ReqModel.ReqInfo != null)
                {
                    reqInfoModel = ReqModel.ReqInfo;
                    senderInfo = string.Format("{0}^{1}^{2}", reqInfoModel.VendorName, reqInfoModel.APPName, reqInfoModel.APPVersion);
                }
                else
                {
                    senderInfo = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                // InstitutionOid is checked here rather than in InputValidation. The authorization
                // call below needs it, and so do both audit calls.
                if (string.IsNullOrEmpty(reqInfoModel.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }

                /* Check OID from Institution */
                MessagingBase.CheckAuthorizedInstitution(reqInfoModel.InstitutionOid, URL_PIXManagerService, senderCertPath, senderCertPassword);

                soap_id = pixV3.GenerateITI45Message(ReqModel.LocalPatientId, ReqModel.OrganizationId);

                try
                {
                    soap_env = pixV3.TransactionITI45(soap_id, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionID);

                    soap_mpiid = pixV3.ExtractITI45MPIID(soap_env);

                    // The success audit runs only after the MPI id has been extracted. If
                    // ExtractITI45MPIID throws, the catch below records the exchange as failed,
                    // even though a response envelope was received.
                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "0", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                }
                catch (Exception e)
                {
                    // The failure audit is sent before the exception is rethrown. soap_env is
                    // still empty if the transaction itself threw, so the audit then carries only
                    // the request message. "8" marks the failed outcome here, where the success
                    // path passes "0".
                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "8", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                    // PreserveStackTrace is called before "throw e" so that rethrowing the same
                    // exception object does not replace the trace of where it first failed.
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                RespModel = soap_mpiid;

                // ReqModel is replaced only after success. On failure it keeps the request that
                // failed, so ExceptionHandling below can still see it, and so does the next call
                // on this instance unless it is reset.
                ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                // The outer handlers wrap every failure in a new exception, keeping the
                // ArgumentException type apart from other exceptions. The AsJson callers depend on
                // that type to pick between the logged-message path and the
                // message-plus-stack-trace path. ReqModel is passed with an "as" cast, so the
                // handler receives null whenever ReqModel is not a GetMPIIdRequestObject.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetMPIIdRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetMPIIdRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
            catch (Exception e)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetMPIIdRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetMPIIdRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
        }

        /// <summary>
        /// 경로, 비밀번호, URL 지정한 경우
        /// 주민번호에 대한 MPI-ID 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        public void GetMPIIdBySSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            GetMPIIdBySSNWithParam(senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 경로, 비밀번호, URL, 로그저장여부, 로그경로, 기기정보 지정한 경우
        /// 주민번호에 대한 MPI-ID 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        public void GetMPIIdBySSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            GetMPIIdBySSN();
        }

        /// <summary>
        /// 주민번호에 대한 MPI-ID 값을 조회하는 함수(Json)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : SSN, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <returns>
        /// - 조회된 MPI-ID (string), 오류 시 오류 메시지
        /// </returns>
        public string GetMPIIdBySSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            return GetMPIIdBySSNAsJson(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 주민번호에 대한 MPI-ID 값을 조회하는 함수(Json)(사용자 입력)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : SSN, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        /// <returns>
        /// - 조회된 MPI-ID (string), 오류 시 오류 메시지
        /// </returns>
        public string GetMPIIdBySSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string resp = string.Empty;

            try
            {
                try
                {
                    this.ReqModel = JsonConvert.DeserializeObject<PIXGenerateRequestObject>(requestJson);
                    if (ReqModel == null)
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
                this.URL_PIXManagerService = url_PIXManagerService;

                GetMPIIdBySSN();

                resp = this.RespModel;

                this.ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                resp = MessagingBase.ExceptionHandling<string>(e, methodInfo.ReflectedType.Name, methodInfo.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception e)
            {
                resp = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resp;
        }

        /// <summary>
        /// 주민번호에 대한 MPI-ID 값을 조회하는 함수
        /// </summary>
        public void GetMPIIdBySSN()
        {
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodBase.GetCurrentMethod();

            string soap_id = string.Empty;
            string soap_env = string.Empty;
            string transactionID = string.Empty;
            string soap_mpiid = string.Empty;

            try
            {
                // OrganizationId is overwritten with MessagingBase.SSN_OID before validation. Any
                // OrganizationId the caller supplied is ignored, and the SSN is always sent under
                // this fixed OID.
                ReqModel.OrganizationId = MessagingBase.SSN_OID;

                /* Input Validation */
                InputValidation.InputValidation_GetMPIIdBySSN(ReqModel, URL_PIXManagerService);

                /* Create soap */
                transactionID = string.IsNullOrEmpty(ReqModel.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModel.TRST_ID;
                ReqInfo reqInfoModel = new ReqInfo();

                string senderInfo = string.Empty;

                if (ReqModel.ReqInfo != null)
                {
                    reqInfoModel = ReqModel.ReqInfo;
                    senderInfo = string.Format("{0}^{1}^{2}", reqInfoModel.VendorName, reqInfoModel.APPName, reqInfoModel.APPVersion);
                }
                else
                {
                    senderInfo = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                if (string.IsNullOrEmpty(reqInfoModel.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }

                /* Check OID from Institution */
                MessagingBase.CheckAuthorizedInstitution(reqInfoModel.InstitutionOid, URL_PIXManagerService, senderCertPath, senderCertPassword);

                // The SSN goes in the patient-id slot of the same ITI-45 message that GetMPIId
                // builds from LocalPatientId. Only the id and the OID set above differ.
                soap_id = pixV3.GenerateITI45Message(ReqModel.SSN, ReqModel.OrganizationId);

                try
                {
                    soap_env = pixV3.TransactionITI45(soap_id, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionID);

                    soap_mpiid = pixV3.ExtractITI45MPIID(soap_env);

                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "0", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                }
                catch (Exception e)
                {
                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "8", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                RespModel = soap_mpiid;

                ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetMPIIdBySSNRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetMPIIdBySSNRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
            catch (Exception e)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetMPIIdBySSNRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetMPIIdBySSNRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
        }

        /// <summary>
        /// 경로, 비밀번호, URL 지정한 경우
        /// 환자의 SSN(주민번호) 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        public void GetSSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            GetSSNWithParam(senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 경로, 비밀번호, URL, 로그저장여부, 로그경로, 기기정보 지정한 경우
        /// 환자의 SSN(주민번호) 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        public void GetSSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            GetSSN();
        }

        /// <summary>
        /// 환자의 SSN(주민번호) 값을 조회하는 함수(Json)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : MPIId, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <returns>
        /// - 조회된 SSN (string), 오류 시 오류 메시지
        /// </returns>
        public string GetSSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            return GetSSNAsJson(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 환자의 SSN(주민번호) 값을 조회하는 함수(Json)(사용자 입력)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : MPIId, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        /// <returns>
        /// - 조회된 SSN (string), 오류 시 오류 메시지
        /// </returns>
        public string GetSSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string resp = string.Empty;

            try
            {
                try
                {
                    this.ReqModel = JsonConvert.DeserializeObject<PIXGenerateRequestObject>(requestJson);
                    if (ReqModel == null)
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
                this.URL_PIXManagerService = url_PIXManagerService;

                GetSSN();

                resp = this.RespModel;

                this.ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                resp = MessagingBase.ExceptionHandling<string>(e, methodInfo.ReflectedType.Name, methodInfo.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception e)
            {
                resp = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resp;
        }

        /// <summary>
        /// 환자의 SSN(주민번호) 값을 조회하는 함수
        /// </summary>
        public void GetSSN()
        {
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodBase.GetCurrentMethod();

            string soap_id = string.Empty;
            string soap_env = string.Empty;
            string transactionID = string.Empty;
            string soap_mpiid = string.Empty;

            try
            {
                // MPIOID is forced to MessagingBase.MPI_OID before validation. The query therefore
                // always asks for the MPIId under that fixed OID, whatever the caller set.
                ReqModel.MPIOID = MessagingBase.MPI_OID;

                /* Input Validation */
                InputValidation.InputValidation_GetSSN(ReqModel, URL_PIXManagerService);

                /* Create soap */
                transactionID = string.IsNullOrEmpty(ReqModel.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModel.TRST_ID;
                ReqInfo reqInfoModel = new ReqInfo();

                string senderInfo = string.Empty;

                if (ReqModel.ReqInfo != null)
                {
                    reqInfoModel = ReqModel.ReqInfo;
                    senderInfo = string.Format("{0}^{1}^{2}", reqInfoModel.VendorName, reqInfoModel.APPName, reqInfoModel.APPVersion);
                }
                else
                {
                    senderInfo = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                if (string.IsNullOrEmpty(reqInfoModel.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }

                /* Check OID from Institution */
                MessagingBase.CheckAuthorizedInstitution(reqInfoModel.InstitutionOid, URL_PIXManagerService, senderCertPath, senderCertPassword);

                soap_id = pixV3.GenerateITI45Message(ReqModel.MPIId, ReqModel.MPIOID);

                try
                {
                    soap_env = pixV3.TransactionITI45(soap_id, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionID);

                    soap_mpiid = pixV3.ExtractITI45MPIID(soap_env);

                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "0", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                }
                catch (Exception e)
                {
                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "8", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                // The lookup result may come back with '^'-separated components. Only the part
                // before the first '^' is returned. For example, "A1^B^C" becomes "A1", while a
                // value with no '^' is returned unchanged.
                if (soap_mpiid.Contains('^'))
                {
                    RespModel = soap_mpiid.Split('^')[0];
                }
                else
                {
                    RespModel = soap_mpiid;
                }

                ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetSSNRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetSSNRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
            catch (Exception e)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetSSNRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetSSNRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
        }

        /// <summary>
        /// 경로, 비밀번호, URL 지정한 경우
        /// 연계기관 PatiendId 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        public void GetPatientIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            GetPatientIdWithParam(senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 경로, 비밀번호, URL, 로그저장여부, 로그경로, 기기정보 지정한 경우
        /// 연계기관 PatiendId 값을 조회하는 함수
        /// </summary>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        public void GetPatientIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            this.URL_PIXManagerService = url_PIXManagerService;
            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            GetPatientId();
        }

        /// <summary>
        /// 연계기관 PatiendId 값을 조회하는 함수(Json)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : MPIId, OrganizationId, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <returns>
        /// - 조회된 PatientId (string), 오류 시 오류 메시지
        /// </returns>
        public string GetPatientIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService)
        {
            return GetPatientIdAsJson(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, true, null, null);
        }

        /// <summary>
        /// 연계기관 PatiendId 값을 조회하는 함수(Json)(사용자 입력)
        /// </summary>
        /// <param name="requestJson">
        /// - Request : PIXGenerateRequestObject - Json 형식(string)
        /// - Key 에 대한 설명은, zaldeVan.GLOBAL.Model.COM.CPX.PIXGenerateRequestObject 클래스 참조
        /// - 필수 입력값 : MPIId, OrganizationId, ReqInfo/InstitutionOid
        /// </param>
        /// <param name="senderCertPath">송신기관 인증서 경로</param>
        /// <param name="senderCertPassword">송신기관 인증서 비밀번호</param>
        /// <param name="url_PIXManagerService">URL : PIXManager Service 주소</param>
        /// <param name="logSaveEnable">로그 저장여부 : 로그경로 지정 시 해당 경로에 로그 파일 생성</param>
        /// <param name="logPath">로그파일 GEAR_YYYYMMddhhmmss.txt 로 저장되는 경로 (Default : 현재 작업 디렉터리\HIElog)</param>
        /// <param name="assemblyName">로그파일 GEAR_YYYYMMddhhmmss.txt 에 기록되는 기기정보 (Default : EMR)</param>
        /// <returns>
        /// - 조회된 PatientId (string), 오류 시 오류 메시지
        /// </returns>
        public string GetPatientIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase methodInfo = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;
            this.AssemblyName = assemblyName;

            string resp = string.Empty;

            try
            {
                try
                {
                    this.ReqModel = JsonConvert.DeserializeObject<PIXGenerateRequestObject>(requestJson);
                    if (ReqModel == null)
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
                this.URL_PIXManagerService = url_PIXManagerService;

                GetPatientId();

                resp = this.RespModel;

                this.ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                resp = MessagingBase.ExceptionHandling<string>(e, methodInfo.ReflectedType.Name, methodInfo.Name, requestJson, this.logSaveEnable, this.LogPath, "");
            }
            catch (Exception e)
            {
                resp = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resp;
        }

        /// <summary>
        /// 연계기관 PatiendId 값을 조회하는 함수
        /// </summary>
        public void GetPatientId()
        {
            System.Reflection.MethodBase methodInfo = System.Reflection.MethodBase.GetCurrentMethod();

            string soap_id = string.Empty;
            string soap_env = string.Empty;
            string transactionID = string.Empty;
            string soap_mpiid = string.Empty;

            try
            {
                /* Input Validation */
                InputValidation.InputValidation_GetPatientId(ReqModel, URL_PIXManagerService);

                /* Create soap */
                transactionID = string.IsNullOrEmpty(ReqModel.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModel.TRST_ID;
                ReqInfo reqInfoModel = new ReqInfo();

                string senderInfo = string.Empty;

                if (ReqModel.ReqInfo != null)
                {
                    reqInfoModel = ReqModel.ReqInfo;
                    senderInfo = string.Format("{0}^{1}^{2}", reqInfoModel.VendorName, reqInfoModel.APPName, reqInfoModel.APPVersion);
                }
                else
                {
                    senderInfo = string.Format("{0}^{1}^{2}", string.Empty, AssemblyName, string.Empty);
                }

                if (string.IsNullOrEmpty(reqInfoModel.InstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
                }

                /* Check OID from Institution */
                MessagingBase.CheckAuthorizedInstitution(reqInfoModel.InstitutionOid, URL_PIXManagerService, senderCertPath, senderCertPassword);

                // Unlike GetSSN, the OrganizationId here comes from the caller, so the query is
                // for that site's id of the given MPIId.
                soap_id = pixV3.GenerateITI45Message(ReqModel.MPIId, ReqModel.OrganizationId);

                try
                {
                    soap_env = pixV3.TransactionITI45(soap_id, URL_PIXManagerService, senderCertPath, senderCertPassword, transactionID);

                    soap_mpiid = pixV3.ExtractITI45MPIID(soap_env);

                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "0", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                }
                catch (Exception e)
                {
                    AuditManager.ExecuteAudit("ITI-45", soap_id, soap_env, "Patient Identifier Cross-reference Consumer", "E", "8", senderInfo, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable == true ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, reqInfoModel.UserId, reqInfoModel.InstitutionOid);
                    CommonMethod.PreserveStackTrace(e);
                    throw e;
                }

                // As in GetSSN, only the text before the first '^' becomes RespModel. GetMPIId and
                // GetMPIIdBySSN return the extracted value whole, without this trimming.
                if (soap_mpiid.Contains('^'))
                {
                    RespModel = soap_mpiid.Split('^')[0];
                }
                else
                {
                    RespModel = soap_mpiid;
                }

                ReqModel = new PIXGenerateRequestObject();
            }
            catch (ArgumentException e)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetPatientIdRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetPatientIdRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
            catch (Exception e)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetPatientIdRequestObject>(e, methodInfo.ReflectedType.Name, methodInfo.Name, (object)ReqModel as GetPatientIdRequestObject, logSaveEnable, LogPath, transactionID), e);
            }
        }
    }
}
