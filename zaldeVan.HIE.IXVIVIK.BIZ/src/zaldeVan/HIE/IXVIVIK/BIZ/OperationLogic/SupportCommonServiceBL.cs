/*
 * Turns each public call into one request on a new SupportCommonService instance and returns the
 * response property that the operation fills on that instance. Most methods build the address
 * through GetServiceURL, which uses either the calling institution's gateway endpoint or the
 * configured one, and then append the method's own reflected name. Query-style methods add the
 * caller's reqQuery string after that name. Model-style methods first put the request model on the
 * instance and append only the name. GetPACSInfo builds no address, and GetPACSViewerToken skips
 * GetServiceURL and uses the configured endpoint directly.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;
using zaldeVan.HIE.IHE.MSG;
using System;
using System.Reflection;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    /// <summary>
    /// 지원공통서비스 Business Logic: static wrappers around the messaging SupportCommonService. Each
    /// call sends endpoint + method name (+ the caller's query) to the operation of the same name;
    /// a new service object per call, since it keeps request and response on itself.
    /// </summary>
    public class SupportCommonServiceBL
    {
        /// <summary>
        /// The constructor is protected and every member is static, so the class is only used
        /// through its static methods.
        /// </summary>
        protected SupportCommonServiceBL()
        {
        }

        /// <summary>
        /// Config.Endpoint_SupportCommonSVC, or the institution's gateway SupportCommonService when
        /// EndpointAutoSettingEnabled, with subPath appended.
        /// </summary>
        private static string GetServiceURL(string subPath, string institutionOid)
        {
            // The gateway branch requires an institution; with auto-setting off, institutionOid is
            // ignored, even when it is null.
            if (Config.EndpointAutoSettingEnabled)
            {
                // A null or empty oid throws here, before any validation or gateway lookup, so the
                // message always names the InstitutionOid header.
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                // This check runs before the lookup, so GetMyGatewayServiceEndpoint is only
                // reached for an oid that has passed validation.
                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // The gateway endpoint is looked up under the fixed service name
                // "SupportCommonService", and the same subPath is then appended as in the
                // configured case below.
                return GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "SupportCommonService"), subPath);
            }

            // This is the fallback when auto-setting is off, and subPath is appended to the same
            // configured base that GetPACSViewerToken uses.
            return GatewayEndpointBL.AppendToURL(Config.Endpoint_SupportCommonSVC, subPath);
        }

        public static HealthProvider[] GetMedicalInstitution(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            // The remote operation path comes from the method's runtime name, so renaming this
            // method changes the URL it calls.
            MethodBase method = MethodBase.GetCurrentMethod();
            // A fresh instance is used for every call.
            SupportCommonService supportCommonService = new SupportCommonService();
            // reqQuery is concatenated with no separator. For example, "?code=1" gives the subPath
            // "GetMedicalInstitution?code=1", so any "?" or "/" has to be supplied inside reqQuery
            // itself.
            supportCommonService.GetMedicalInstitution(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            // The result is read from the property that the matching operation fills, and each
            // method pairs its operation with its own RespModel property.
            return supportCommonService.RespModelGetMedicalInstitution;
        }

        /// <summary>
        /// The reflected name "GetMedicalInstitution2" makes this a separate remote operation, and
        /// it returns one response model rather than an array.
        /// </summary>
        public static MedicalInstitutionResponseModel GetMedicalInstitution2(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetMedicalInstitution2(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetMedicalInstitution2;
        }

        /// <summary>
        /// Same pattern: the subPath is "GetMedDept" plus reqQuery, and the department array comes
        /// back.
        /// </summary>
        public static MedDepartment[] GetMedDept(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetMedDept(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetMedDept;
        }

        /// <summary>
        /// The subPath is "GetMedicalStaff" plus reqQuery, and the result is typed as Doctors.
        /// </summary>
        public static Doctors[] GetMedicalStaff(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetMedicalStaff(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetMedicalStaff;
        }

        /// <summary>
        /// The subPath is "GetCommonCode" plus reqQuery.
        /// </summary>
        public static CommonCode[] GetCommonCode(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetCommonCode(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetCommonCode;
        }

        /// <summary>
        /// The subPath is "GetRepository" plus reqQuery.
        /// </summary>
        public static Repositories[] GetRepository(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetRepository(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetRepository;
        }

        /// <summary>
        /// It returns the same HealthProvider type as GetMedicalInstitution but calls its own
        /// operation and reads its own response property.
        /// </summary>
        public static HealthProvider[] GetMedicalInstitutionByRepository(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetMedicalInstitutionByRepository(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetMedicalInstitutionByRepository;
        }

        /// <summary>
        /// The result is a single string rather than a model.
        /// </summary>
        public static string GetRepositoryEndpoint(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetRepositoryEndpoint(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetRepositoryEndpoint;
        }

        /// <summary>
        /// The response type OuterServiceInfo comes from the SupportEndpointService model
        /// namespace, although the call still goes through SupportCommonService.
        /// </summary>
        public static OuterServiceInfo[] GetServiceEndpoint(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetServiceEndpoint(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetServiceEndpoint;
        }

        /// <summary>
        /// The messaging service keeps favourites in RespModelGetMedicalInstitution.
        /// </summary>
        public static HealthProvider[] GetFavoriteMedicalInstitution(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetFavoriteMedicalInstitution(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            // This property is shared with GetMedicalInstitution, so a change to where the service
            // stores either result affects both methods.
            return supportCommonService.RespModelGetMedicalInstitution;
        }

        /// <summary>
        /// This returns a single HiraHealthProvider, not an array.
        /// </summary>
        public static HiraHealthProvider GetMedicalInstitutionForHiraIntf(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetMedicalInstitutionForHiraIntf(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetMedicalInstitutionForHiraIntf;
        }

        public static StrongPointModel[] GetStrongPointList(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetStrongPointList(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetStrongPointList;
        }

        /// <summary>
        /// The list call returns header models; the matching detail is fetched separately through
        /// GetNoticeDetailForHospital.
        /// </summary>
        public static NoticeForHospitalHeaderModel[] GetNoticeListForHospital(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetNoticeListForHospital(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetNoticeListForHospital;
        }

        public static NoticeForHospitalModel GetNoticeDetailForHospital(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.GetNoticeDetailForHospital(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetNoticeDetailForHospital;
        }

        /// <summary>
        /// This is a write operation that is still driven only by the query string, and it returns
        /// the service's string response.
        /// </summary>
        public static string AddNoticeForHospitalHistory(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.AddNoticeForHospitalHistory(GetServiceURL(method.Name + reqQuery, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelAddNoticeForHospitalHistory;
        }

        /// <summary>
        /// The SMS model is sent as the request body, so only the method name forms the subPath and
        /// no query string is added.
        /// </summary>
        public static string AddSMSMessage(SMSMessageModel inObj, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            // The operation takes no model argument, so the request has to be set on the instance
            // before the call below.
            supportCommonService.ReqModelAddSMSMessage = inObj;
            supportCommonService.AddSMSMessage(GetServiceURL(method.Name, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelAddSMSMessage;
        }

        public static KostomTerminologyModel[] GetKostomTerminology(KostomTerminologyQueryParam inObj, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            // Same ordering as AddSMSMessage: the query parameters object is placed on the
            // instance, then the call is made on the bare method name.
            supportCommonService.ReqModelGetKostomTerminology = inObj;
            supportCommonService.GetKostomTerminology(GetServiceURL(method.Name, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetKostomTerminology;
        }

        public static EdiAtcMappingCodeModel[] GetEdiAtcMappingCode(EdiAtcMappingCodeQueryParam inObj, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            // The request model must be assigned before GetEdiAtcMappingCode runs, for the same
            // reason.
            supportCommonService.ReqModelGetEdiAtcMappingCode = inObj;
            supportCommonService.GetEdiAtcMappingCode(GetServiceURL(method.Name, institutionOid), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetEdiAtcMappingCode;
        }

        /// <summary>
        /// Worked out locally from the request (no remote service), so no endpoint.
        /// </summary>
        public static GetPACSInfoResponseObject[] GetPACSInfo(GetPACSInfoRequestObject inObj, string TRST_ID = "")
        {
            // No reflection, endpoint or certificate is needed here.
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.ReqModelGetPACSInfo = inObj;
            // Only the transaction-log switch and path are passed to the operation.
            supportCommonService.GetPACSInfo(Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetPACSInfo;
        }

        /// <summary>
        /// The callers pass no institution, so the configured endpoint is always used.
        /// </summary>
        public static GetPACSViewerTokenResponseObject GetPACSViewerToken(GetPACSViewerTokenRequestObject inObj, string TRST_ID = "")
        {
            // The method name is still taken by reflection and used as the path.
            MethodBase method = MethodBase.GetCurrentMethod();
            SupportCommonService supportCommonService = new SupportCommonService();
            supportCommonService.ReqModelGetPACSViewerToken = inObj;
            // GetServiceURL is bypassed, so EndpointAutoSettingEnabled has no effect and no
            // institution check happens. The URL is the configured endpoint plus
            // "GetPACSViewerToken".
            supportCommonService.GetPACSViewerToken(GatewayEndpointBL.AppendToURL(Config.Endpoint_SupportCommonSVC, method.Name), Config.SenderCertPath, Config.SenderCertPassword, Config.TransLogFileWriteEnable, Config.TransLogPath);
            return supportCommonService.RespModelGetPACSViewerToken;
        }
    }
}
