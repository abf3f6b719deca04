using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Linq;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Text;
using Newtonsoft.Json;
using System.Reflection;
using System.Web;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Net;
using System.Net.Security;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// COMService Impklementation
    /// 서비스 컴포넌트 COMService Component에 대한 구현 단계
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8E0AA68D-480D-47B6-A8A4-E9A528D1F63B")]
    public class SupportCommonService : ISupportCommonService
    {
        AppDomain currentDomain = AppDomain.CurrentDomain;

        string senderCertPath = string.Empty;
        string senderCertPassword = string.Empty;

        bool logSaveEnable = true;
        string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");

        public string LogPath
        {
            get
            {
                return logPath;
            }
            set
            {
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                {
                    this.logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
                }
                else
                {
                    this.logPath = value;
                }
            }
        }
        

        /// <summary>
        /// Response vaule of GetMedicalInstitution
        /// </summary>
        public HealthProvider[] RespModelGetMedicalInstitution { get; set; }

        /// <summary>
        /// Response vaule of GetMedDept
        /// </summary>
        public MedDepartment[] RespModelGetMedDept { get; set; }

        /// <summary>
        /// Response vaule of GetMedicalStaff
        /// </summary>
        public Doctors[] RespModelGetMedicalStaff { get; set; }

        /// <summary>
        /// Response vaule of GetCommonCode
        /// </summary>
        public CommonCode[] RespModelGetCommonCode { get; set; }

        /// <summary>
        /// Response vaule of GetRepository
        /// </summary>
        public Repositories[] RespModelGetRepository { get; set; }        
        
        public HealthProvider[] RespModelGetMedicalInstitutionByRepository { get; set; }

        /// <summary>
        /// Response vaule of GetRepositoryEndpoint
        /// </summary>
        public string RespModelGetRepositoryEndpoint { get; set; }

        /// <summary>
        /// Response vaule of GetCommunityEndpoint
        /// </summary>
        public Community[] RespModelGetCommunityEndpoint { get; set; }

        /// <summary>
        /// Response vaule of GetServiceEndpoint
        /// </summary>
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService.OuterServiceInfo[] RespModelGetServiceEndpoint { get; set; }

        

        /// <summary>
        /// Request vaule of AddSMSMessage
        /// </summary>
        public SMSMessageModel ReqModelAddSMSMessage { get; set; }
        /// <summary>
        /// Response vaule of AddSMSMessage
        /// </summary>
        public string RespModelAddSMSMessage { get; set; }

        /// <summary>
        /// Response vaule of GetGatewayEndpoint
        /// </summary>
        public string RespModelGetGatewayEndpoint { get; set; }

        /// <summary>
        /// Request vaule of GetKostomTerminology
        /// </summary>
        public KostomTerminologyQueryParam ReqModelGetKostomTerminology { get; set; }
        /// <summary>
        /// Response vaule of GetKostomTerminology
        /// </summary>
        public KostomTerminologyModel[] RespModelGetKostomTerminology { get; set; }

        /// <summary>
        /// Response vaule of GetMedicalInstitutionForHiraIntf
        /// </summary>
        public HiraHealthProvider RespModelGetMedicalInstitutionForHiraIntf { get; set; }

        /// <summary>
        /// GetPACSInfo Request data
        /// </summary>
        public GetPACSInfoRequestObject ReqModelGetPACSInfo { get; set; }
        /// <summary>
        /// GetPACSInfo Repsonse data
        /// </summary>
        public GetPACSInfoResponseObject[] RespModelGetPACSInfo { get; set; }

        /// <summary>
        /// Request vaule of GetEdiAtcMappingCode
        /// </summary>
        public EdiAtcMappingCodeQueryParam ReqModelGetEdiAtcMappingCode { get; set; }
        /// <summary>
        /// Response vaule of GetEdiAtcMappingCode
        /// </summary>
        public EdiAtcMappingCodeModel[] RespModelGetEdiAtcMappingCode { get; set; }

        /// <summary>
        /// Response vaule of GetStrongPointList
        /// </summary>
        public StrongPointModel[] RespModelGetStrongPointList { get; set; }

        /// <summary>
        /// Response vaule of GetNoticeListForHospital
        /// </summary>
        public NoticeForHospitalHeaderModel[] RespModelGetNoticeListForHospital { get; set; }

        /// <summary>
        /// Response vaule of GetNoticeDetailForHospital
        /// </summary>
        public NoticeForHospitalModel RespModelGetNoticeDetailForHospital { get; set; }

        /// <summary>
        /// Response vaule of AddNoticeForHospitalHistory
        /// </summary>
        public string RespModelAddNoticeForHospitalHistory { get; set; }

        /// <summary>
        /// GetPACSViewerToken Request data
        /// </summary>
        public GetPACSViewerTokenRequestObject ReqModelGetPACSViewerToken { get; set; }

        /// <summary>
        /// GetPACSViewerToken Response data
        /// </summary>
        public GetPACSViewerTokenResponseObject RespModelGetPACSViewerToken { get; set; }

        public MedicalInstitutionResponseModel RespModelGetMedicalInstitution2 { get; set; }
        
        /// <summary>
        /// Default Constructor
        /// </summary>
        public SupportCommonService()
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
        }

        /// <summary>
        /// dll 위치찾기.
        /// 서비스에서는 라이브러리 참조 설정을 모두 복사가 필요 한듯.
        /// http://stackoverflow.com/questions/18590158/newtonsoft-json-not-found-in-plugin
        /// </summary>
        private static System.Reflection.Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Newtonsoft"))
            {
                string folderPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string assemblyPath = folderPath + @"\Newtonsoft.Json.dll";
                return System.Reflection.Assembly.LoadFrom(assemblyPath);
            }

            return null;
        }

#region "Common"
        /// <summary>
        /// 의료기관조회  (기존 COM에 있는 함수)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalInstitution(string url, string senderCertPath, string senderCertPassword)
        {
            GetMedicalInstitution(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관조회  (기존 COM에 있는 함수)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        public void GetMedicalInstitution(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedicalInstitution = RESTCall.RESTGetCall<HealthProvider[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의료기관조회 (JSON, 기존 COM에 있는 함수)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitutionAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetMedicalInstitutionAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관조회 (JSON, 기존 COM에 있는 함수)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitutionAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }


        /// <summary>
        /// 진료과목조회
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedDept(string url, string senderCertPath, string senderCertPassword)
        {
            GetMedDept(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 진료과목조회
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedDept(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedDept = RESTCall.RESTGetCall<MedDepartment[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 진료과조회 (JSON)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedDeptAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetMedDeptAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 진료과조회 (JSON)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedDeptAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }


        /// <summary>
        /// 의료진조회
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalStaff(string url, string senderCertPath, string senderCertPassword)
        {
            GetMedicalStaff(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료진조회
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalStaff(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedicalStaff = RESTCall.RESTGetCall<Doctors[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의료진조회 (JSON)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalStaffAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetMedicalStaffAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료진조회 (JSON)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalStaffAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }


        /// <summary>
        /// 공통코드조회
        /// /common.code/query_common_code_v20_ko.npd
        /// /common.code/query_common_code_v20_en.npd
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetCommonCode(string url, string senderCertPath, string senderCertPassword)
        {
            GetCommonCode(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 공통코드조회
        /// /common.code/query_common_code_v20_ko.npd
        /// /common.code/query_common_code_v20_en.npd
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetCommonCode(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetCommonCode = RESTCall.RESTGetCall<CommonCode[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 공통코드조회 (JSON)
        /// /common.code/query_common_code_v20_ko.npd
        /// /common.code/query_common_code_v20_en.npd
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetCommonCodeAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetCommonCodeAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 공통코드조회 (JSON)
        /// /common.code/query_common_code_v20_ko.npd
        /// /common.code/query_common_code_v20_en.npd
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetCommonCodeAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        

        /// <summary>
        /// 관련기관목록조회
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetRepository(string url, string senderCertPath, string senderCertPassword)
        {
            GetRepository(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 관련기관목록조회
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetRepository(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetRepository = RESTCall.RESTGetCall<Repositories[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 관련기관목록조회 (JSON)
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetRepositoryAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetRepositoryAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 관련기관목록조회 (JSON)
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetRepositoryAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }


        
        /// <summary>
        /// 관련기관별의료기관조회
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalInstitutionByRepository(string url, string senderCertPath, string senderCertPassword)
        {
            GetMedicalInstitutionByRepository(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 관련기관별의료기관조회
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalInstitutionByRepository(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedicalInstitutionByRepository = RESTCall.RESTGetCall<HealthProvider[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 관련기관별의료기관조회  (JSON)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitutionByRepositoryAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetMedicalInstitutionByRepositoryAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 관련기관별의료기관조회  (JSON)
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitutionByRepositoryAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }


        /// <summary>
        /// 관련기관엔드포인트조회
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetRepositoryEndpoint(string url, string senderCertPath, string senderCertPassword)
        {
            GetRepositoryEndpoint(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 관련기관엔드포인트조회
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetRepositoryEndpoint(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                //웹서비스 추가
                RespModelGetRepositoryEndpoint = RESTCall.RESTGetCall<string>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 관련기관엔드포인트조회 (JSON)
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetRepositoryEndpointAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetRepositoryEndpointAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 관련기관엔드포인트조회 (JSON)
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetRepositoryEndpointAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        /// <summary>
        /// 서비스엔드포인트조회
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetServiceEndpoint(string url, string senderCertPath, string senderCertPassword)
        {
            GetServiceEndpoint(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 서비스엔드포인트조회
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        public void GetServiceEndpoint(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetServiceEndpoint = RESTCall.RESTGetCall<zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService.OuterServiceInfo[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 서비스엔드포인트조회 (JSON)
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetServiceEndpointAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetServiceEndpointAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 서비스엔드포인트조회 (JSON)
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetServiceEndpointAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        /// <summary>
        /// 거점병원조회
        /// /cmclient.resource/query_strong_point_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetStrongPointList(string url, string senderCertPath, string senderCertPassword)
        {
            GetStrongPointList(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 거점병원조회
        /// /cmclient.resource/query_strong_point_v20.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetStrongPointList(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetStrongPointList = RESTCall.RESTGetCall<StrongPointModel[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 거점병원조회 (JSON)
        /// /cmclient.resource/query_strong_point_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetStrongPointListAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetStrongPointListAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 거점병원조회 (JSON)
        /// /cmclient.resource/query_strong_point_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetStrongPointListAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        /// <summary>
        /// 의료기관게시판공지목록조회
        /// cmclient.resource/query_bulletin_list.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetNoticeListForHospital(string url, string senderCertPath, string senderCertPassword)
        {
            GetNoticeListForHospital(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관게시판공지목록조회
        /// cmclient.resource/query_bulletin_list.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetNoticeListForHospital(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetNoticeListForHospital = RESTCall.RESTGetCall<NoticeForHospitalHeaderModel[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의료기관게시판공지목록조회 (JSON)
        /// cmclient.resource/query_bulletin_list.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetNoticeListForHospitalAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetNoticeListForHospitalAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관게시판공지목록조회 (JSON)
        /// cmclient.resource/query_bulletin_list.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetNoticeListForHospitalAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        /// <summary>
        /// 의료기관게시판공지상세조회
        /// cmclient.resource/query_bulletin_list_prt.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetNoticeDetailForHospital(string url, string senderCertPath, string senderCertPassword)
        {
            GetNoticeDetailForHospital(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관게시판공지상세조회
        /// cmclient.resource/query_bulletin_list_prt.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetNoticeDetailForHospital(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetNoticeDetailForHospital = RESTCall.RESTGetCall<NoticeForHospitalModel>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의료기관게시판공지상세조회 (JSON)
        /// cmclient.resource/query_bulletin_list_prt.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetNoticeDetailForHospitalAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetNoticeDetailForHospitalAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관게시판공지상세조회 (JSON)
        /// cmclient.resource/query_bulletin_list_prt.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetNoticeDetailForHospitalAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        /// <summary>
        /// 의료기관게시판공지열람이력저장
        /// cmclient.resource/query_bulletin_list_see.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void AddNoticeForHospitalHistory(string url, string senderCertPath, string senderCertPassword)
        {
            AddNoticeForHospitalHistory(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관게시판공지열람이력저장
        /// cmclient.resource/query_bulletin_list_see.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void AddNoticeForHospitalHistory(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelAddNoticeForHospitalHistory = RESTCall.RESTGetCall<string>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의료기관게시판공지열람이력저장 (JSON)
        /// cmclient.resource/query_bulletin_list_see.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string AddNoticeForHospitalHistoryAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return AddNoticeForHospitalHistoryAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관게시판공지열람이력저장 (JSON)
        /// cmclient.resource/query_bulletin_list_see.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string AddNoticeForHospitalHistoryAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }
#endregion 
        

#region "cmclient.resource/send_message.npj"
        /// <summary>
        /// SMS문자메시지, 카카오 알림톡 전송 
        /// /cmclient.resource/send_message.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void AddSMSMessage(string url, string senderCertPath, string senderCertPassword)
        {
            AddSMSMessage(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// SMS문자메시지, 카카오 알림톡 전송
        /// /cmclient.resource/send_message.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void AddSMSMessage(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                InputValidation.InputValidation_AddSMSMessage(ReqModelAddSMSMessage);

                RespModelAddSMSMessage = RESTCall.RESTPostCall<SMSMessageModel, string>(ReqModelAddSMSMessage, url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

                ReqModelAddSMSMessage = new SMSMessageModel();

            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, ReqModelAddSMSMessage, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, ReqModelAddSMSMessage, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// SMS문자메시지, 카카오 알림톡 전송 (JSON)
        /// /cmclient.resource/send_message.npj
        /// </summary>
        /// <param name="requestJson">Http RequestMsg Body(JSON)</param>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string AddSMSMessageAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            return AddSMSMessageAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// SMS문자메시지, 카카오 알림톡 전송 (JSON)
        /// /cmclient.resource/send_message.npj
        /// </summary>
        /// <param name="requestJson">Http RequestMsg Body(JSON)</param>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string AddSMSMessageAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                else
                {
                    try
                    {
                        this.ReqModelAddSMSMessage = JsonConvert.DeserializeObject<SMSMessageModel>(requestJson);
                    }
                    catch (Exception ex)
                    {
                        throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                    }
                }

                this.AddSMSMessage(url, senderCertPath, senderCertPassword, this.logSaveEnable, this.LogPath);

                ReqModelAddSMSMessage = new SMSMessageModel();

                respJson = RespModelAddSMSMessage;
            }
            catch (ArgumentException aex)
            {
                respJson = MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, this.LogPath, string.Empty);
            }
            catch (Exception ex)
            {
                respJson = ex.Message + ex.StackTrace;
            }

            return respJson;
        }
#endregion

#region "cmclient.resource/query_gateway_info.npj"
        /// <summary>
        /// 통계활용정보 게이트웨이 엔드포인트 조회
        /// /cmclient.resource/query_gateway_info.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetGatewayEndpoint(string url, string senderCertPath, string senderCertPassword)
        {
            GetGatewayEndpoint(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 통계활용정보 게이트웨이 엔드포인트 조회
        /// /cmclient.resource/query_gateway_info.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetGatewayEndpoint(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetGatewayEndpoint = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, true, false);

            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 통계활용정보 게이트웨이 엔드포인트 조회 (JSON)
        /// /cmclient.resource/query_gateway_info.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetGatewayEndpointAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetGatewayEndpointAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 통계활용정보 게이트웨이 엔드포인트 조회 (JSON)
        /// /cmclient.resource/query_gateway_info.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetGatewayEndpointAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, true, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }
#endregion

#region "mediacl.organ/dna_query_org_v20_ko.npi - 의료기관연계정보조회 (본원연계정보)"
        /// <summary>
        /// 단골의료기관조회
        /// ( biz.common->com.mediacl.organ.mediaclorgan->selectFavoriteMediaclOrgan )
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetFavoriteMedicalInstitution(string url, string senderCertPath, string senderCertPassword)
        {
            GetFavoriteMedicalInstitution(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 단골의료기관조회
        /// ( biz.common->com.mediacl.organ.mediaclorgan->selectFavoriteMediaclOrgan )
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// 로그설정
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        public void GetFavoriteMedicalInstitution(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedicalInstitution = RESTCall.RESTGetCall<HealthProvider[]>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 단골의료기관조회 (JSON)
        /// ( biz.common->com.mediacl.organ.mediaclorgan->selectFavoriteMediaclOrgan )
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetFavoriteMedicalInstitutionAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetFavoriteMedicalInstitutionAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 단골의료기관조회 (JSON)
        /// ( biz.common->com.mediacl.organ.mediaclorgan->selectFavoriteMediaclOrgan )
        /// /mediacl.organ/dna_query_org_v20_ko.npi
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetFavoriteMedicalInstitutionAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        #endregion
        #region "common.terminology/query_common_terminology_h_v20_ko.npd - 권역별(코스텀) 코드맵핑정보"
        public void GetKostomTerminology(string url, string senderCertPath, string senderCertPassword)
        {
            GetKostomTerminology(url, senderCertPath, senderCertPassword, true, null);
        }
        public void GetKostomTerminology(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                InputValidation.InputValidation_GetKostomTerminology(ReqModelGetKostomTerminology);

                RespModelGetKostomTerminology = RESTCall.RESTPostCall<KostomTerminologyQueryParam, KostomTerminologyModel[]>(ReqModelGetKostomTerminology, url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

                ReqModelGetKostomTerminology = new KostomTerminologyQueryParam();

            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, ReqModelGetKostomTerminology, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, ReqModelGetKostomTerminology, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }
        public string GetKostomTerminologyAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            return GetKostomTerminologyAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);
        }
        public string GetKostomTerminologyAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                else
                {
                    try
                    {
                        this.ReqModelGetKostomTerminology = JsonConvert.DeserializeObject<KostomTerminologyQueryParam>(requestJson);
                    }
                    catch (Exception ex)
                    {
                        throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                    }
                }

                this.GetKostomTerminology(url, senderCertPath, senderCertPassword, this.logSaveEnable, this.LogPath);

                ReqModelGetKostomTerminology = new KostomTerminologyQueryParam();

                if (RespModelGetKostomTerminology != null)
                {
                    respJson = JsonConvert.SerializeObject(RespModelGetKostomTerminology);
                }
            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }
        #endregion

        #region "cmclient.resource/query_assist_info.npj - 내과열림보조앱정보조회"
        /// <summary>
        /// 의학정보조회 (내과 - 처방전관리조제조회)
        /// cmclient.resource/query_assist_info.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalInstitutionForHiraIntf(string url, string senderCertPath, string senderCertPassword)
        {
            GetMedicalInstitutionForHiraIntf(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의학정보조회 (내과 - 처방전관리조제조회)
        /// cmclient.resource/query_assist_info.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        public void GetMedicalInstitutionForHiraIntf(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedicalInstitutionForHiraIntf = RESTCall.RESTGetCall<HiraHealthProvider>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의학정보조회 (내과 - 처방전관리조제조회) (JSON)
        /// cmclient.resource/query_assist_info.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitutionForHiraIntfAsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetMedicalInstitutionForHiraIntfAsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의학정보조회 (내과 - 처방전관리조제조회) (JSON)
        /// cmclient.resource/query_assist_info.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitutionForHiraIntfAsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }
        #endregion

        #region "GXPxService - PACS WCF Service"
        /// <summary>
        /// Get PACS Informtion
        /// that is host name, account id and password
        /// </summary>
        public void GetPACSInfo()
        {
            GetPACSInfo(true, null);
        }

        /// <summary>
        /// Get PACS Informtion with log
        /// that is host name, account id and password 
        /// </summary>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        public void GetPACSInfo(bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            try
            {
                InputValidation.InputValidation_GetPACSInfo(ReqModelGetPACSInfo);

                XDSb.RadiologyExtractUtil radiologyExtractUtil = new XDSb.RadiologyExtractUtil();
                this.RespModelGetPACSInfo = radiologyExtractUtil.GetPACSInfo(ReqModelGetPACSInfo).ToArray();

                ReqModelGetPACSInfo = new GetPACSInfoRequestObject();
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, ReqModelGetPACSInfo, this.logSaveEnable, this.LogPath, ""), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, ReqModelGetPACSInfo, this.logSaveEnable, this.LogPath, ""), ex);
                throw exception;
            }
        }

        /// <summary>
        /// Get PACS Informtion
        /// that is host name, account id and password
        /// </summary>
        /// <param name="requestJson"> Data for GetPACSInfo</param>
        public string GetPACSInfoAsJson(string requestJson)
        {
            return GetPACSInfoAsJson(requestJson, true, null);
        }

        /// <summary>
        /// Get PACS Informtion with log
        /// that is host name, account id and password 
        /// </summary>
        /// <param name="requestJson"> Data for GetPACSInfo</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        public string GetPACSInfoAsJson(string requestJson, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                else
                {
                    try
                    {
                        this.ReqModelGetPACSInfo = JsonConvert.DeserializeObject<GetPACSInfoRequestObject>(requestJson);
                    }
                    catch (Exception ex)
                    {
                        throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                    }
                }

                this.GetPACSInfo(this.logSaveEnable, this.LogPath);                

                if (RespModelGetPACSInfo != null)
                {
                    respJson = JsonConvert.SerializeObject(RespModelGetPACSInfo);
                }
            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, ReqModelGetPACSInfo, this.logSaveEnable, this.LogPath, "");
            }

            return respJson;
        }
        #endregion

        #region "common.terminology/query_atc_code_map_v20_ko.npd - EDI 질병분류코드 처방전 Mapping 정보"
        public void GetEdiAtcMappingCode(string url, string senderCertPath, string senderCertPassword)
        {
            GetEdiAtcMappingCode(url, senderCertPath, senderCertPassword, true, null);
        }
        public void GetEdiAtcMappingCode(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                InputValidation.InputValidation_GetEdiAtcMappingCode(ReqModelGetEdiAtcMappingCode);

                RespModelGetEdiAtcMappingCode = RESTCall.RESTPostCall<EdiAtcMappingCodeQueryParam, EdiAtcMappingCodeModel[]>(ReqModelGetEdiAtcMappingCode, url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

                ReqModelGetEdiAtcMappingCode = new EdiAtcMappingCodeQueryParam();

            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, ReqModelGetEdiAtcMappingCode, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, ReqModelGetEdiAtcMappingCode, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        public string GetEdiAtcMappingCodeAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            return GetEdiAtcMappingCodeAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);
        }
        public string GetEdiAtcMappingCodeAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                else
                {
                    try
                    {
                        this.ReqModelGetEdiAtcMappingCode = JsonConvert.DeserializeObject<EdiAtcMappingCodeQueryParam>(requestJson);
                    }
                    catch (Exception ex)
                    {
                        throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                    }
                }

                this.GetEdiAtcMappingCode(url, senderCertPath, senderCertPassword, this.logSaveEnable, this.LogPath);

                ReqModelGetEdiAtcMappingCode = new EdiAtcMappingCodeQueryParam();

                if (RespModelGetEdiAtcMappingCode != null)
                {
                    respJson = JsonConvert.SerializeObject(RespModelGetEdiAtcMappingCode);
                }
            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }
        #endregion


        #region "mobile.login/query_viewer_token_v20.npe - PACS Viewer Token"
        /// <summary>
        /// Get PACS Viewer Token
        /// </summary>
        public void GetPACSViewerToken(string url, string senderCertPath, string senderCertPassword)
        {
            GetPACSViewerToken(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// Get PACS Viewer Token with log
        /// </summary>
        public void GetPACSViewerToken(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();


                if (ReqModelGetPACSViewerToken != null)
                {
                    if (string.IsNullOrEmpty(ReqModelGetPACSViewerToken.client_id))
                    {
                        // app id default value setting
                        ReqModelGetPACSViewerToken.client_id = @"YOUR_CLIENT_ID";
                    }

                    if (string.IsNullOrEmpty(ReqModelGetPACSViewerToken.client_secret))
                    {
                        // app secret default value setting
                        ReqModelGetPACSViewerToken.client_secret = @"YOUR_CLIENT_SECRET";
                    }

                    if (string.IsNullOrEmpty(ReqModelGetPACSViewerToken.grant_type))
                    {
                        // grant_type default value setting
                        ReqModelGetPACSViewerToken.grant_type = @"client_credentials";
                    }
                }

                InputValidation.InputValidation_GetPACSViewerToken(ReqModelGetPACSViewerToken);

                // make client token
                string clientToken = Convert.ToBase64String(Encoding.UTF8.GetBytes(ReqModelGetPACSViewerToken.client_id + ":" + ReqModelGetPACSViewerToken.client_secret));

                // set header for http request
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("Authorization", "Basic " + clientToken);
                headers.Add("TRST_ID", newTRST_ID);
                string requestForm = string.Format("grant_type={0}&institution_uid={1}&kos_uid={2}&user_id={3}", this.ReqModelGetPACSViewerToken.grant_type, this.ReqModelGetPACSViewerToken.institution_uid, this.ReqModelGetPACSViewerToken.kos_uid, this.ReqModelGetPACSViewerToken.user_id);
                this.RespModelGetPACSViewerToken = RESTPostCallt<GetPACSViewerTokenResponseObject>(requestForm, url, headers, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

                ReqModelGetPACSViewerToken = new GetPACSViewerTokenRequestObject();

            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, ReqModelGetPACSViewerToken, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, ReqModelGetPACSViewerToken, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// Get PACS Viewer Token (JSON)
        /// </summary>
        /// <param name="requestJson">Request Body (Json)</param>
        /// <returns></returns>
        public string GetPACSViewerTokenAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            return GetPACSViewerTokenAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// Get PACS Viewer Token (JSON)
        /// </summary>
        /// <param name="requestJson">Http RequestMsg Body(Json)</param>
        /// <returns></returns>
        public string GetPACSViewerTokenAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                if (string.IsNullOrEmpty(requestJson))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: requestJson");
                }
                else
                {
                    try
                    {
                        this.ReqModelGetPACSViewerToken = JsonConvert.DeserializeObject<GetPACSViewerTokenRequestObject>(requestJson);
                    }
                    catch (Exception ex)
                    {
                        throw new ArgumentException("Invalid Request Json! :" + ex.Message);
                    }
                }

                this.GetPACSViewerToken(url, senderCertPath, senderCertPassword, this.logSaveEnable, this.LogPath);

                ReqModelGetPACSViewerToken = new GetPACSViewerTokenRequestObject();

                if (RespModelGetPACSViewerToken != null)
                {
                    respJson = JsonConvert.SerializeObject(RespModelGetPACSViewerToken);
                }
            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, requestJson, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }

        public static U RESTPostCallt<U>(string requestObj, string url, Dictionary<string, string> headers, string senderCertPath, string senderCertPassword, string TRST_ID = null, bool remoteCertificateChainErrors = false, bool remoteCertificateNameMismatch = false, bool remoteCertificateNotAvailable = false)
        {
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentException("RESTPostCall input URL is null or empty");
            }

            U respData = default(U);

            byte[] data = Encoding.UTF8.GetBytes(requestObj);

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentLength = data.Length;
            req.Accept = "application/json";
            req.ContentType = "application/x-www-form-urlencoded";

            if(headers != null)
            {
                foreach(KeyValuePair<string, string> header in headers)
                {
                    req.Headers.Add(header.Key, header.Value);
                }
            }

            req.Timeout = 60000;
            req.Proxy = null;

            // set ssl option
            ServicePointManager.CheckCertificateRevocationList = false;
            ServicePointManager.ServerCertificateValidationCallback =
                delegate (object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors errors)
                {
                    // 서버 인증서 검증 (SSL 처리)
                    if (errors == SslPolicyErrors.None)
                    {
                        return true;
                    }
                    else if (errors == SslPolicyErrors.RemoteCertificateChainErrors && remoteCertificateChainErrors == true)
                    {
                        return true;
                    }
                    else if (errors == SslPolicyErrors.RemoteCertificateNameMismatch && remoteCertificateNameMismatch == true)
                    {
                        return true;
                    }
                    else if (errors == SslPolicyErrors.RemoteCertificateNotAvailable && remoteCertificateNotAvailable == true)
                    {
                        return true;
                    }

                    return false;
                };


            // add client certification
            if (!string.IsNullOrEmpty(senderCertPath) && !string.IsNullOrEmpty(senderCertPassword))
            {
                try
                {
                    X509Certificate2Collection certCollection = new X509Certificate2Collection();
                    certCollection.Add(new X509Certificate2(senderCertPath, senderCertPassword));
                    req.ClientCertificates = certCollection;
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
            }


            using (var stream = req.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
            {
                if (response.StatusCode < HttpStatusCode.OK || response.StatusCode >= HttpStatusCode.MultipleChoices)
                {
                    throw new Exception(string.Format("Server error (HTTP {0}: {1}).", response.StatusCode, response.StatusDescription));
                }

                var serializer = new DataContractJsonSerializer(typeof(U));

                using (var s = response.GetResponseStream())
                {
                    respData = (U)serializer.ReadObject(s);
                    return respData;
                }
            }
        }


        #endregion
        #region "common.code/query_cmpo_info_v20.npj - 의료기관조회"
        /// <summary>
        /// 의료기관연계정보조회
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalInstitution2(string url, string senderCertPath, string senderCertPassword)
        {
            GetMedicalInstitution2(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관연계정보조회
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// 로그설정 
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        public void GetMedicalInstitution2(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                RespModelGetMedicalInstitution2 = RESTCall.RESTGetCall<MedicalInstitutionResponseModel>(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);
            }
            catch (ArgumentException aex)
            {
                throw new ArgumentException(MessagingBase.ExceptionHandling(aex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), aex);
            }
            catch (Exception ex)
            {
                Exception exception = new Exception(MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID), ex);
                throw exception;
            }
        }

        /// <summary>
        /// 의료기관연계정보조회 (JSON)
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitution2AsJson(string url, string senderCertPath, string senderCertPassword)
        {
            return GetMedicalInstitution2AsJson(url, senderCertPath, senderCertPassword, true, null);
        }

        /// <summary>
        /// 의료기관연계정보조회 (JSON)
        /// /cmclient.resource/query_cmpo_info_v20.npj
        /// </summary>
        /// <param name="url">조회조건 생성 url</param>
        /// <param name="senderCertPath">인증서 경로</param>
        /// <param name="senderCertPassword">인증서 비밀번호</param>
        /// <param name="logSaveEnable">log 저장 여부 default : true</param>
        /// <param name="logPath">log 저장 경로 default : [Current Directory]\HIElog</param>
        /// <returns>Http RequestMsg Body (JSON)</returns>
        public string GetMedicalInstitution2AsJson(string url, string senderCertPath, string senderCertPassword,
                bool logSaveEnable, string logPath)
        {
            MethodBase method = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            this.LogPath = logPath;

            string respJson = string.Empty;
            string newTRST_ID = string.Empty;

            try
            {
                newTRST_ID = CommonMethod.GetNewTransactionID();

                respJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, newTRST_ID, true, false, false);

            }
            catch (Exception ex)
            {
                respJson = MessagingBase.ExceptionHandling(ex, method.ReflectedType.Name, method.Name, url, this.logSaveEnable, this.LogPath, newTRST_ID);
            }

            return respJson;
        }
        #endregion
    }
}
