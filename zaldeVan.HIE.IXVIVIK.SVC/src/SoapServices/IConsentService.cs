/*
 * WCF service contract with three SOAP consent operations: two take the same add-consent request
 * and return the same response type, and the third queries consent status.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/ConsentService")]
    public interface IConsentService
    {
        [OperationContract]
        AddConsentResponseObject AddConsent(AddConsentRequestObject obj);

        [OperationContract]
        AddConsentResponseObject AddConsentTemp(AddConsentRequestObject obj);

        [OperationContract]
        GetConsentStatusResponseObject GetConsentStatus(GetConsentStatusRequestObject obj);
    }
}
