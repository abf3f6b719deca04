/*
 * WCF service contract for shared lookups: common codes, medical institutions, departments, staff,
 * repositories, service endpoints, PACS data, terminology and hospital notices, plus writes for
 * SMS messages and notice history. Fifteen of the twenty operations take a single query string,
 * and the other five take typed request objects. The interface fixes only the wire shape of each
 * call, so parsing the query and reading data belong to whatever class implements it.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    /// <summary>
    /// As in the radiology contract, this Namespace qualifies every message, so changing it changes
    /// what clients must send.
    /// </summary>
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/SupportCommonService")]
    public interface ISupportCommonService
    {
        [OperationContract]
        string AddSMSMessage(SMSMessageModel inObj);

        [OperationContract]
        CommonCode[] GetCommonCode(string reqQuery);

        [OperationContract]
        HealthProvider[] GetFavoriteMedicalInstitution(string reqQuery);

        [OperationContract]
        KostomTerminologyModel[] GetKostomTerminology(KostomTerminologyQueryParam inObj);

        [OperationContract]
        MedDepartment[] GetMedDept(string reqQuery);

        [OperationContract]
        HealthProvider[] GetMedicalInstitution(string reqQuery);

        [OperationContract]
        HealthProvider[] GetMedicalInstitutionByRepository(string reqQuery);

        [OperationContract]
        Doctors[] GetMedicalStaff(string reqQuery);

        [OperationContract]
        Repositories[] GetRepository(string reqQuery);

        [OperationContract]
        string GetRepositoryEndpoint(string reqQuery);

        [OperationContract]
        OuterServiceInfo[] GetServiceEndpoint(string reqQuery);

        [OperationContract]
        HiraHealthProvider GetMedicalInstitutionForHiraIntf(string reqQuery);

        [OperationContract]
        GetPACSInfoResponseObject[] GetPACSInfo(GetPACSInfoRequestObject inObj);

        [OperationContract]
        EdiAtcMappingCodeModel[] GetEdiAtcMappingCode(EdiAtcMappingCodeQueryParam inObj);

        [OperationContract]
        StrongPointModel[] GetStrongPointList(string reqQuery);

        /// <summary>
        /// The operation needs a distinct name rather than an overload of GetMedicalInstitution,
        /// because SOAP operations are matched by name and WCF rejects two operations with the same
        /// name in one contract.
        /// </summary>
        [OperationContract]
        MedicalInstitutionResponseModel GetMedicalInstitution2(string reqQuery);

        [OperationContract]
        NoticeForHospitalHeaderModel[] GetNoticeListForHospital(string reqQuery);

        [OperationContract]
        NoticeForHospitalModel GetNoticeDetailForHospital(string reqQuery);

        [OperationContract]
        string AddNoticeForHospitalHistory(string reqQuery);

        [OperationContract]
        GetPACSViewerTokenResponseObject GetPACSViewerToken(GetPACSViewerTokenRequestObject inObj);
    }
}
