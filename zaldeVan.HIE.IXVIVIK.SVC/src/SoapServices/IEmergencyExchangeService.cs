/*
 * WCF contract for emergency exchange: adding a document uses a typed request object, while both
 * lookups take a raw query string whose format the contract itself does not fix.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/EmergencyExchangeService")]
    public interface IEmergencyExchangeService
    {
        [OperationContract]
        AddDocumentERResponseObject AddDocumentER(AddDocumentERRequestObject obj);

        [OperationContract]
        EgytListInfoInqireResponseModel GetEgytListInfoInqire(string reqQuery);

        [OperationContract]
        NotificationER[] GetNotificationInfoER(string reqQuery);
    }
}
