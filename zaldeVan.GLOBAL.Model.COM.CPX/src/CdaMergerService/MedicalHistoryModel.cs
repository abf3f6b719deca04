/*
 * Request and response contracts for medical history and self health care queries, all in no XML
 * namespace. Requests carry a date range, a patient's MPIId and code filters as string arrays; the
 * two responses add nothing to CdaMergeResponseModel and differ from it only in their contract
 * names. Members set no Order, so DataContractSerializer writes them in ordinal alphabetical
 * order, which in each class here matches the declaration order.
 */
namespace zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService {
    
    
    /// <summary>
    /// The contract Name is set explicitly and equals the class name, so renaming the class alone
    /// leaves the XML name unchanged; the dates are plain strings and nothing here parses them.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MedicalHistoryRequestModel", Namespace="")]
    [System.SerializableAttribute()]
    public class MedicalHistoryRequestModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeginDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstitutionOid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MPIId { get; set; }
        
        /// <summary>
        /// DataContractSerializer writes a null array as a nil element, while an empty array gives
        /// an element with no children.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TypeCodes { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="MedicalHistoryResponseModel", Namespace="")]
    [System.SerializableAttribute()]
    public class MedicalHistoryResponseModel : zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.CdaMergeResponseModel {
    }
    
    /// <summary>
    /// A contract with no members: serialized, it is only its named element.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="HubMedicalHistoryRequsetModel", Namespace="")]
    [System.SerializableAttribute()]
    public class HubMedicalHistoryRequsetModel {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="HubMedicalHistoryResponseModel", Namespace="")]
    [System.SerializableAttribute()]
    public class HubMedicalHistoryResponseModel {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SelfHealthCareInformationRequestModel", Namespace="")]
    [System.SerializableAttribute()]
    public class SelfHealthCareInformationRequestModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeginDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DocumentTypes { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MPIId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TypeCodes { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="SelfHealthCareInformationResponseModel", Namespace="")]
    [System.SerializableAttribute()]
    public class SelfHealthCareInformationResponseModel : zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.CdaMergeResponseModel {
    }
}
