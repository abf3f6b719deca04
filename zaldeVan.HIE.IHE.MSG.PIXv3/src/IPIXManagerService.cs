[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IPIXManagerService")]
public interface IPIXManagerService {
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201301UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.ServiceModel.Channels.Message PatientRegistryRecordAdded(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201302UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.ServiceModel.Channels.Message PatientRegistryRecordRevised(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201304UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    System.ServiceModel.Channels.Message PatientRegistryDuplicatesResolved(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="urn:hl7-org:v3:PRPA_IN201309UV02", ReplyAction="urn:hl7-org:v3:PRPA_IN201310UV02")]
    System.ServiceModel.Channels.Message PatientRegistryGetIdentifiersQuery(System.ServiceModel.Channels.Message request);
}
