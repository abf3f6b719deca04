[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IRegistryService")]
public interface IRegistryService {
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:ihe:iti:2007:RegisterDocumentSet-b", ReplyAction="urn:ihe:iti:2007:RegisterDocumentSet-bResponse")]
    System.ServiceModel.Channels.Message RegisterDocumentSet(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:ihe:iti:2007:RegisterDocumentSet-b", ReplyAction="urn:ihe:iti:2007:RegisterDocumentSet-bResponse")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> RegisterDocumentSetAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:ihe:iti:2007:RegistryStoredQuery", ReplyAction="urn:ihe:iti:2007:RegistryStoredQueryResponse")]
    System.ServiceModel.Channels.Message RegistryStoredQuery(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:ihe:iti:2007:RegistryStoredQuery", ReplyAction="urn:ihe:iti:2007:RegistryStoredQueryResponse")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> RegistryStoredQueryAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:ihe:iti:2010:UpdateDocumentSet", ReplyAction="urn:ihe:iti:2010:UpdateDocumentSetResponse")]
    System.ServiceModel.Channels.Message UpdateDocumentSet(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:ihe:iti:2010:UpdateDocumentSet", ReplyAction="urn:ihe:iti:2010:UpdateDocumentSetResponse")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> UpdateDocumentSetAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201301UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.ServiceModel.Channels.Message PatientRegistryRecordAdded(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201301UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> PatientRegistryRecordAddedAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201302UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.ServiceModel.Channels.Message PatientRegistryRecordRevised(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201302UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> PatientRegistryRecordRevisedAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201304UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.ServiceModel.Channels.Message PatientRegistryDuplicatesResolved(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201304UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> PatientRegistryDuplicatesResolvedAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistryService/WarmUpDB", ReplyAction="http://tempuri.org/IRegistryService/WarmUpDBResponse")]
    string WarmUpDB();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistryService/WarmUpDB", ReplyAction="http://tempuri.org/IRegistryService/WarmUpDBResponse")]
    System.Threading.Tasks.Task<string> WarmUpDBAsync();
}
