/*
 * Declares a COM-visible contract for a client of a set of remote support operations: SMS
 * messages, common codes, medical institutions, staff, departments, repositories, endpoints,
 * notices, PACS info and viewer tokens, and terminology and mapping codes. Each operation comes as
 * four overloads: a void call, the same call with logging arguments, an AsJson call that returns a
 * string, and that string call with logging arguments. Each void call has no return value, and the
 * interface pairs most operations with a RespModel property of the same name suffix. Some
 * operations also have a ReqModel property, and their AsJson forms take a requestJson string
 * instead.
 */
using System;

using zaldeVan.GLOBAL.Model.COM.CPX;
using System.Xml.Serialization;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;
using System.Net.NetworkInformation;
using zaldeVan.GLOBAL.COM.UTIL;

using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// The fixed GUID is the interface ID that COM clients bind to, and clients compiled against it
    /// also depend on member order and signatures. Changing the GUID, reordering members, or
    /// inserting members in the middle breaks those clients; new members are safest appended at the
    /// end.
    /// </summary>
    [Guid("465200B2-A636-4224-A93C-358938ED6C02")]
    [ComVisible(true)]
    public interface ISupportCommonService
    {
        #region Property
        /// <summary>
        /// ReqModel properties exist only for operations whose void overloads take no request
        /// argument but still need input: AddSMSMessage, GetKostomTerminology, GetPACSInfo,
        /// GetEdiAtcMappingCode and GetPACSViewerToken.
        /// </summary>
        SMSMessageModel ReqModelAddSMSMessage { get; set; }
        KostomTerminologyQueryParam ReqModelGetKostomTerminology { get; set; }

        /// <summary>
        /// Four responses are typed as plain String rather than a model: AddSMSMessage,
        /// GetGatewayEndpoint, GetRepositoryEndpoint and AddNoticeForHospitalHistory.
        /// </summary>
        String RespModelAddSMSMessage { get; set; }
        CommonCode[] RespModelGetCommonCode { get; set; }
        /// <summary>
        /// Property names do not map one-to-one to operations. No GetCommunityEndpoint operation is
        /// declared on this interface, and GetFavoriteMedicalInstitution has no like-named response
        /// property.
        /// </summary>
        Community[] RespModelGetCommunityEndpoint { get; set; }
        String RespModelGetGatewayEndpoint { get; set; }

        KostomTerminologyModel[] RespModelGetKostomTerminology { get; set; }
        MedDepartment[] RespModelGetMedDept { get; set; }
        HealthProvider[] RespModelGetMedicalInstitution { get; set; }
        HealthProvider[] RespModelGetMedicalInstitutionByRepository { get; set; }
        /// <summary>
        /// Unlike the other institution lookups, this response is a single object, not an array.
        /// </summary>
        HiraHealthProvider RespModelGetMedicalInstitutionForHiraIntf { get; set; }
        Doctors[] RespModelGetMedicalStaff { get; set; }
        Repositories[] RespModelGetRepository { get; set; }
        String RespModelGetRepositoryEndpoint { get; set; }
        OuterServiceInfo[] RespModelGetServiceEndpoint { get; set; }

        /// <summary>
        /// Only the PACS info pair uses request and response types named RequestObject and
        /// ResponseObject instead of Model or QueryParam.
        /// </summary>
        GetPACSInfoRequestObject ReqModelGetPACSInfo { get; set; }
        GetPACSInfoResponseObject[] RespModelGetPACSInfo { get; set; }

        /// <summary>
        /// Follows the same request-plus-array-response pattern as the terminology query above.
        /// </summary>
        EdiAtcMappingCodeQueryParam ReqModelGetEdiAtcMappingCode { get; set; }
        EdiAtcMappingCodeModel[] RespModelGetEdiAtcMappingCode { get; set; }

        /// <summary>
        /// These three notice-related properties pair with GetStrongPointList,
        /// GetNoticeListForHospital and GetNoticeDetailForHospital. The list response is an array
        /// of header models, and the detail response is a single model.
        /// </summary>
        StrongPointModel[] RespModelGetStrongPointList { get; set; }
        NoticeForHospitalHeaderModel[] RespModelGetNoticeListForHospital { get; set; }
        NoticeForHospitalModel RespModelGetNoticeDetailForHospital { get; set; }

        String RespModelAddNoticeForHospitalHistory { get; set; }

        /// <summary>
        /// Unlike the PACS info response, the viewer-token response is a single object.
        /// </summary>
        GetPACSViewerTokenRequestObject ReqModelGetPACSViewerToken { get; set; }
        GetPACSViewerTokenResponseObject RespModelGetPACSViewerToken { get; set; }

        /// <summary>
        /// This is a single response model, whereas RespModelGetMedicalInstitution is an array of
        /// HealthProvider.
        /// </summary>
        MedicalInstitutionResponseModel RespModelGetMedicalInstitution2 { get; set; }

        #endregion



        /// <summary>
        /// COM has no overloading, so exporting this interface to a type library gives the later
        /// overloads numbered names in declaration order. Reordering the overloads within a group
        /// changes which name a COM caller reaches.
        /// </summary>
        void AddSMSMessage(String url, String senderCertPath, String senderCertPassword);
        /// <summary>
        /// The extra logSaveEnable and logPath arguments are the only difference from the shorter
        /// overload. Every operation group repeats this pairing for both its void and its AsJson
        /// form.
        /// </summary>
        void AddSMSMessage(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        /// <summary>
        /// Here the request enters as the leading requestJson string rather than through
        /// ReqModelAddSMSMessage, and the result is returned directly instead of through a
        /// property.
        /// </summary>
        string AddSMSMessageAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword);
        string AddSMSMessageAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// This operation has no ReqModel property, and its AsJson overloads take no requestJson,
        /// so the caller supplies only the endpoint URL and the sender certificate path and
        /// password.
        /// </summary>
        void GetCommonCode(String url, String senderCertPath, String senderCertPassword);
        void GetCommonCode(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetCommonCodeAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetCommonCodeAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetFavoriteMedicalInstitution(String url, String senderCertPath, String senderCertPassword);
        void GetFavoriteMedicalInstitution(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetFavoriteMedicalInstitutionAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetFavoriteMedicalInstitutionAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetGatewayEndpoint(String url, String senderCertPath, String senderCertPassword);
        void GetGatewayEndpoint(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetGatewayEndpointAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetGatewayEndpointAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// The void overloads take no request argument; the query comes only through the
        /// ReqModelGetKostomTerminology property.
        /// </summary>
        void GetKostomTerminology(String url, String senderCertPath, String senderCertPassword);
        void GetKostomTerminology(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        /// <summary>
        /// The JSON form takes the query as requestJson, placed before the connection arguments, as
        /// in the other operations that have a ReqModel property.
        /// </summary>
        String GetKostomTerminologyAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword);
        String GetKostomTerminologyAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetMedDept(String url, String senderCertPath, String senderCertPassword);
        void GetMedDept(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetMedDeptAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetMedDeptAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetMedicalInstitution(String url, String senderCertPath, String senderCertPassword);
        void GetMedicalInstitution(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetMedicalInstitutionAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetMedicalInstitutionAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetMedicalInstitutionByRepository(String url, String senderCertPath, String senderCertPassword);
        void GetMedicalInstitutionByRepository(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetMedicalInstitutionByRepositoryAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetMedicalInstitutionByRepositoryAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetMedicalInstitutionForHiraIntf(String url, String senderCertPath, String senderCertPassword);
        void GetMedicalInstitutionForHiraIntf(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetMedicalInstitutionForHiraIntfAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetMedicalInstitutionForHiraIntfAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetMedicalStaff(String url, String senderCertPath, String senderCertPassword);
        void GetMedicalStaff(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetMedicalStaffAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetMedicalStaffAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetRepository(String url, String senderCertPath, String senderCertPassword);
        void GetRepository(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetRepositoryAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetRepositoryAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetRepositoryEndpoint(String url, String senderCertPath, String senderCertPassword);
        void GetRepositoryEndpoint(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetRepositoryEndpointAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetRepositoryEndpointAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetServiceEndpoint(String url, String senderCertPath, String senderCertPassword);
        void GetServiceEndpoint(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetServiceEndpointAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetServiceEndpointAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// GetPACSInfo is the only group without url, senderCertPath and senderCertPassword
        /// parameters. Its input comes through ReqModelGetPACSInfo or requestJson alone.
        /// </summary>
        void GetPACSInfo();
        void GetPACSInfo(Boolean logSaveEnable, String logPath);
        String GetPACSInfoAsJson(String requestJson);
        String GetPACSInfoAsJson(String requestJson, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// Like the terminology query, the void overloads rely on ReqModelGetEdiAtcMappingCode,
        /// while the AsJson overloads take requestJson.
        /// </summary>
        void GetEdiAtcMappingCode(String url, String senderCertPath, String senderCertPassword);
        void GetEdiAtcMappingCode(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetEdiAtcMappingCodeAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword);
        String GetEdiAtcMappingCodeAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// GetStrongPointList, GetNoticeListForHospital and GetNoticeDetailForHospital take no
        /// request model or requestJson, and the detail call has no argument that selects a notice.
        /// </summary>
        void GetStrongPointList(String url, String senderCertPath, String senderCertPassword);
        void GetStrongPointList(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetStrongPointListAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetStrongPointListAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetNoticeListForHospital(String url, String senderCertPath, String senderCertPassword);
        void GetNoticeListForHospital(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetNoticeListForHospitalAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetNoticeListForHospitalAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        void GetNoticeDetailForHospital(String url, String senderCertPath, String senderCertPassword);
        void GetNoticeDetailForHospital(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetNoticeDetailForHospitalAsJson(String url, String senderCertPath, String senderCertPassword);
        String GetNoticeDetailForHospitalAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// Although named Add, this operation has neither a ReqModel property nor a requestJson
        /// argument, and its response property is a plain String.
        /// </summary>
        void AddNoticeForHospitalHistory(String url, String senderCertPath, String senderCertPassword);
        void AddNoticeForHospitalHistory(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String AddNoticeForHospitalHistoryAsJson(String url, String senderCertPath, String senderCertPassword);
        String AddNoticeForHospitalHistoryAsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// Unlike GetPACSInfo, the viewer-token call takes the URL and certificate arguments in
        /// addition to its request model.
        /// </summary>
        void GetPACSViewerToken(String url, String senderCertPath, String senderCertPassword);
        void GetPACSViewerToken(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        /// <summary>
        /// The request arrives as requestJson ahead of the connection arguments; the void overloads
        /// use ReqModelGetPACSViewerToken instead.
        /// </summary>
        String GetPACSViewerTokenAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword);
        String GetPACSViewerTokenAsJson(String requestJson, String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);

        /// <summary>
        /// The overload set matches GetMedicalInstitution's parameter for parameter, but the
        /// response goes to RespModelGetMedicalInstitution2, typed MedicalInstitutionResponseModel
        /// rather than HealthProvider[].
        /// </summary>
        void GetMedicalInstitution2(String url, String senderCertPath, String senderCertPassword);
        void GetMedicalInstitution2(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
        String GetMedicalInstitution2AsJson(String url, String senderCertPath, String senderCertPassword);
        String GetMedicalInstitution2AsJson(String url, String senderCertPath, String senderCertPassword, Boolean logSaveEnable, String logPath);
    }
}
