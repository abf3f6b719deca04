/*
 * Names one document by its unique id and its repository's unique id; a data contract in no XML
 * namespace whose members are written alphabetically, as declared.
 */
namespace zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService {
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentRequestModel", Namespace="")]
    [System.SerializableAttribute()]
    public class DocumentRequestModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentUniqueId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepositoryUniqueId { get; set; }
    }
}
