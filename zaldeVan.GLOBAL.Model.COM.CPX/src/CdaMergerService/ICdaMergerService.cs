namespace zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CdaMergerService.ICdaMergerService")]
    public interface ICdaMergerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICdaMergerService/DoWork2", ReplyAction="http://tempuri.org/ICdaMergerService/DoWork2Response")]
        zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.MedicalHistoryResponseModel DoWork2(zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.MedicalHistoryRequestModel obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICdaMergerService/DoWork3", ReplyAction="http://tempuri.org/ICdaMergerService/DoWork3Response")]
        zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.HubMedicalHistoryResponseModel DoWork3(zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.HubMedicalHistoryRequsetModel obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICdaMergerService/DoWork4", ReplyAction="http://tempuri.org/ICdaMergerService/DoWork4Response")]
        zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.SelfHealthCareInformationResponseModel DoWork4(zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.SelfHealthCareInformationRequestModel obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICdaMergerService/DoWork", ReplyAction="http://tempuri.org/ICdaMergerService/DoWorkResponse")]
        void DoWork(zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.CdaMergeRequestModel obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICdaMergerService/DoWork5", ReplyAction="http://tempuri.org/ICdaMergerService/DoWork5Response")]
        void DoWork5(zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.CdaMergeResponseModel obj);
    }
}
