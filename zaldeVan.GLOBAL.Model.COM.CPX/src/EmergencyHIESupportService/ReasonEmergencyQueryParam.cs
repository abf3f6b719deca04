/*
 * Memberless data contract in no XML namespace; it serializes as one empty element.
 */
namespace zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.SerializableAttribute()]
    public class ReasonEmergencyQueryParam {
    }
}
