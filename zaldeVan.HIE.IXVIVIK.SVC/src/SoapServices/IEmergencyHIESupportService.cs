/*
 * WCF contract with two request/response operations, one returning metadata of emergency documents
 * and one a summary medical history, both built on the shared CPX model types.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/EmergencyHIESupportService")]
    public interface IEmergencyHIESupportService
    {
        [OperationContract]
        GetEmergencyDocumentMetaInfoResponseObject GetEmergencyDocumentMetaInfo(GetEmergencyDocumentMetaInfoRequestObject obj);

        [OperationContract]
        GetSummaryMedicalHistoryResponseObject GetSummaryMedicalHistory(GetSummaryMedicalHistoryRequestObject obj);
    }
}
