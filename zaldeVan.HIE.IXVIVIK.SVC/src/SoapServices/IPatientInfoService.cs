/*
 * WCF contract of four identifier lookups, each taking its own request object and returning the
 * identifier as a plain string rather than a response object.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/PatientInfoService")]
    public interface IPatientInfoService
    {
        [OperationContract]
        string GetMPIId(GetMPIIdRequestObject obj);

        [OperationContract]
        string GetMPIIdBySSN(GetMPIIdBySSNRequestObject obj);

        [OperationContract]
        string GetPatientId(GetPatientIdRequestObject obj);

        [OperationContract]
        string GetSSN(GetSSNRequestObject obj);
    }
}
