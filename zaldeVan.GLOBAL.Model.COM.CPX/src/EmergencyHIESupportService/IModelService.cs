namespace zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EmergencyHIESupportService.IModelService")]
    public interface IModelService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetReasonEmergencyQueryModel", ReplyAction="http://tempuri.org/IModelService/GetReasonEmergencyQueryModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService.ReasonEmergencyQueryModel GetReasonEmergencyQueryModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetReasonEmergencyQueryParam", ReplyAction="http://tempuri.org/IModelService/GetReasonEmergencyQueryParamResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService.ReasonEmergencyQueryParam GetReasonEmergencyQueryParam();
    }
}
