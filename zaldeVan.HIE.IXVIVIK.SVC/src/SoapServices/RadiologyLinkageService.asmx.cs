/*
 * WCF service contract for SOAP operations that add and query patient ID mappings and radiology
 * linkage lists; both the implementing service and its clients bind to these signatures.
 */
using zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    /// <summary>
    /// The Namespace value sets the XML namespace of every message, so clients built against a
    /// different value would no longer match these operations.
    /// </summary>
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/RadiologyLinkageService")]
    public interface IRadiologyLinkageService
    {
        [OperationContract]
        string AddPatientIdMapping(PatientIdMapping_INOUT obj);

        [OperationContract]
        string AddRadiologyLinkageList(RadiologyLinkage_INOUT[] obj);

        [OperationContract]
        PatientIdMapping_INOUT GetPatientIdMapping(string reqQuery);

        [OperationContract]
        RadiologyLinkage_INOUT[] GetRadiologyLinkageList(string reqQuery);

        [OperationContract]
        string UpdateRadiologyLinkageList(string[] obj);
    }
}
