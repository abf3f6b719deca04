/*
 * WCF service contract for radiology linkage whose one operation, DoWork, takes a linkage record
 * and a patient id mapping.
 */
namespace zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="RadiologyLinkageService.IRadiologyLinkageService")]
    public interface IRadiologyLinkageService {
        
        /// <summary>
        /// Void without IsOneWay, so callers wait for the empty reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRadiologyLinkageService/DoWork", ReplyAction="http://tempuri.org/IRadiologyLinkageService/DoWorkResponse")]
        void DoWork(zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT obj, zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT obj2);
    }
}
