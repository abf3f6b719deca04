namespace zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SupportCommonService.IModelService")]
    public interface IModelService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_HealthProvider", ReplyAction="http://tempuri.org/IModelService/GetModel_HealthProviderResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.HealthProvider GetModel_HealthProvider();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_HiraHealthProvider", ReplyAction="http://tempuri.org/IModelService/GetModel_HiraHealthProviderResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.HiraHealthProvider GetModel_HiraHealthProvider();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_MedDepartment", ReplyAction="http://tempuri.org/IModelService/GetModel_MedDepartmentResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedDepartment GetModel_MedDepartment();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_CommonCode", ReplyAction="http://tempuri.org/IModelService/GetModel_CommonCodeResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.CommonCode GetModel_CommonCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_Doctors", ReplyAction="http://tempuri.org/IModelService/GetModel_DoctorsResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Doctors GetModel_Doctors();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_Registries", ReplyAction="http://tempuri.org/IModelService/GetModel_RegistriesResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Registries GetModel_Registries();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_Repositories", ReplyAction="http://tempuri.org/IModelService/GetModel_RepositoriesResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Repositories GetModel_Repositories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetModel_Community", ReplyAction="http://tempuri.org/IModelService/GetModel_CommunityResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Community GetModel_Community();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetMsgModel", ReplyAction="http://tempuri.org/IModelService/GetMsgModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.SMSMessageModel GetMsgModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetReasonEmergencyQueryModel", ReplyAction="http://tempuri.org/IModelService/GetReasonEmergencyQueryModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService.ReasonEmergencyQueryModel GetReasonEmergencyQueryModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetReasonEmergencyQueryParam", ReplyAction="http://tempuri.org/IModelService/GetReasonEmergencyQueryParamResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService.ReasonEmergencyQueryParam GetReasonEmergencyQueryParam();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetUserAuthModel", ReplyAction="http://tempuri.org/IModelService/GetUserAuthModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.UserAuth GetUserAuthModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetKostomTerminologyModel", ReplyAction="http://tempuri.org/IModelService/GetKostomTerminologyModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.KostomTerminologyModel GetKostomTerminologyModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetKostomTerminologyParam", ReplyAction="http://tempuri.org/IModelService/GetKostomTerminologyParamResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.KostomTerminologyQueryParam GetKostomTerminologyParam();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetDpiRequestHeaderModel", ReplyAction="http://tempuri.org/IModelService/GetDpiRequestHeaderModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.DpiRequestHeaderModel GetDpiRequestHeaderModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetDpiResponseHeaderModel", ReplyAction="http://tempuri.org/IModelService/GetDpiResponseHeaderModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.DpiResponseHeaderModel GetDpiResponseHeaderModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetEdiAtcMappingCodeModel", ReplyAction="http://tempuri.org/IModelService/GetEdiAtcMappingCodeModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EdiAtcMappingCodeModel GetEdiAtcMappingCodeModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetEdiAtcMappingCodeQueryParam", ReplyAction="http://tempuri.org/IModelService/GetEdiAtcMappingCodeQueryParamResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EdiAtcMappingCodeQueryParam GetEdiAtcMappingCodeQueryParam();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetStrongPointModel", ReplyAction="http://tempuri.org/IModelService/GetStrongPointModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.StrongPointModel GetStrongPointModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetStrongPointMedicalInstitutionModel", ReplyAction="http://tempuri.org/IModelService/GetStrongPointMedicalInstitutionModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.StrongPointMedicalInstitutionModel GetStrongPointMedicalInstitutionModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetNoticeForHospitalModel", ReplyAction="http://tempuri.org/IModelService/GetNoticeForHospitalModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.NoticeForHospitalModel GetNoticeForHospitalModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetNoticeForHospitalHeaderModel", ReplyAction="http://tempuri.org/IModelService/GetNoticeForHospitalHeaderModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.NoticeForHospitalHeaderModel GetNoticeForHospitalHeaderModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetMedicalInstitutionResponseModel", ReplyAction="http://tempuri.org/IModelService/GetMedicalInstitutionResponseModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedicalInstitutionResponseModel GetMedicalInstitutionResponseModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetMedicalInstitutionModel", ReplyAction="http://tempuri.org/IModelService/GetMedicalInstitutionModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedicalInstitutionModel GetMedicalInstitutionModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetEgytInfoModel", ReplyAction="http://tempuri.org/IModelService/GetEgytInfoModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EgytInfoModel GetEgytInfoModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetEgytListInfoInqireResponseModel", ReplyAction="http://tempuri.org/IModelService/GetEgytListInfoInqireResponseModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EgytListInfoInqireResponseModel GetEgytListInfoInqireResponseModel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IModelService/GetPagingModel", ReplyAction="http://tempuri.org/IModelService/GetPagingModelResponse")]
        zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.PagingModel GetPagingModel();
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EgytInfoModel", Namespace="")]
    public partial class EgytInfoModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DutyAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DutyEmclsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DutyEmclsNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DutyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DutyTel1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DutyTel3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HpidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhpidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RnumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Wgs84LatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Wgs84LonField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutyAddr {
            get {
                return this.DutyAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.DutyAddrField, value) != true)) {
                    this.DutyAddrField = value;
                    this.RaisePropertyChanged("DutyAddr");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutyEmcls {
            get {
                return this.DutyEmclsField;
            }
            set {
                if ((object.ReferenceEquals(this.DutyEmclsField, value) != true)) {
                    this.DutyEmclsField = value;
                    this.RaisePropertyChanged("DutyEmcls");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutyEmclsName {
            get {
                return this.DutyEmclsNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DutyEmclsNameField, value) != true)) {
                    this.DutyEmclsNameField = value;
                    this.RaisePropertyChanged("DutyEmclsName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutyName {
            get {
                return this.DutyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DutyNameField, value) != true)) {
                    this.DutyNameField = value;
                    this.RaisePropertyChanged("DutyName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutyTel1 {
            get {
                return this.DutyTel1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DutyTel1Field, value) != true)) {
                    this.DutyTel1Field = value;
                    this.RaisePropertyChanged("DutyTel1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DutyTel3 {
            get {
                return this.DutyTel3Field;
            }
            set {
                if ((object.ReferenceEquals(this.DutyTel3Field, value) != true)) {
                    this.DutyTel3Field = value;
                    this.RaisePropertyChanged("DutyTel3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hpid {
            get {
                return this.HpidField;
            }
            set {
                if ((object.ReferenceEquals(this.HpidField, value) != true)) {
                    this.HpidField = value;
                    this.RaisePropertyChanged("Hpid");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phpid {
            get {
                return this.PhpidField;
            }
            set {
                if ((object.ReferenceEquals(this.PhpidField, value) != true)) {
                    this.PhpidField = value;
                    this.RaisePropertyChanged("Phpid");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rnum {
            get {
                return this.RnumField;
            }
            set {
                if ((object.ReferenceEquals(this.RnumField, value) != true)) {
                    this.RnumField = value;
                    this.RaisePropertyChanged("Rnum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Wgs84Lat {
            get {
                return this.Wgs84LatField;
            }
            set {
                if ((object.ReferenceEquals(this.Wgs84LatField, value) != true)) {
                    this.Wgs84LatField = value;
                    this.RaisePropertyChanged("Wgs84Lat");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Wgs84Lon {
            get {
                return this.Wgs84LonField;
            }
            set {
                if ((object.ReferenceEquals(this.Wgs84LonField, value) != true)) {
                    this.Wgs84LonField = value;
                    this.RaisePropertyChanged("Wgs84Lon");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ModelServiceClient : System.ServiceModel.ClientBase<zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.IModelService>, zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.IModelService {
        
        public ModelServiceClient() {
        }
        
        public ModelServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ModelServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ModelServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ModelServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.HealthProvider GetModel_HealthProvider() {
            return base.Channel.GetModel_HealthProvider();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.HiraHealthProvider GetModel_HiraHealthProvider() {
            return base.Channel.GetModel_HiraHealthProvider();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedDepartment GetModel_MedDepartment() {
            return base.Channel.GetModel_MedDepartment();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.CommonCode GetModel_CommonCode() {
            return base.Channel.GetModel_CommonCode();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Doctors GetModel_Doctors() {
            return base.Channel.GetModel_Doctors();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Registries GetModel_Registries() {
            return base.Channel.GetModel_Registries();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Repositories GetModel_Repositories() {
            return base.Channel.GetModel_Repositories();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.Community GetModel_Community() {
            return base.Channel.GetModel_Community();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.SMSMessageModel GetMsgModel() {
            return base.Channel.GetMsgModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService.ReasonEmergencyQueryModel GetReasonEmergencyQueryModel() {
            return base.Channel.GetReasonEmergencyQueryModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService.ReasonEmergencyQueryParam GetReasonEmergencyQueryParam() {
            return base.Channel.GetReasonEmergencyQueryParam();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.UserAuth GetUserAuthModel() {
            return base.Channel.GetUserAuthModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.KostomTerminologyModel GetKostomTerminologyModel() {
            return base.Channel.GetKostomTerminologyModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.KostomTerminologyQueryParam GetKostomTerminologyParam() {
            return base.Channel.GetKostomTerminologyParam();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.DpiRequestHeaderModel GetDpiRequestHeaderModel() {
            return base.Channel.GetDpiRequestHeaderModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.DpiResponseHeaderModel GetDpiResponseHeaderModel() {
            return base.Channel.GetDpiResponseHeaderModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EdiAtcMappingCodeModel GetEdiAtcMappingCodeModel() {
            return base.Channel.GetEdiAtcMappingCodeModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EdiAtcMappingCodeQueryParam GetEdiAtcMappingCodeQueryParam() {
            return base.Channel.GetEdiAtcMappingCodeQueryParam();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.StrongPointModel GetStrongPointModel() {
            return base.Channel.GetStrongPointModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.StrongPointMedicalInstitutionModel GetStrongPointMedicalInstitutionModel() {
            return base.Channel.GetStrongPointMedicalInstitutionModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.NoticeForHospitalModel GetNoticeForHospitalModel() {
            return base.Channel.GetNoticeForHospitalModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.NoticeForHospitalHeaderModel GetNoticeForHospitalHeaderModel() {
            return base.Channel.GetNoticeForHospitalHeaderModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedicalInstitutionResponseModel GetMedicalInstitutionResponseModel() {
            return base.Channel.GetMedicalInstitutionResponseModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedicalInstitutionModel GetMedicalInstitutionModel() {
            return base.Channel.GetMedicalInstitutionModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EgytInfoModel GetEgytInfoModel() {
            return base.Channel.GetEgytInfoModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EgytListInfoInqireResponseModel GetEgytListInfoInqireResponseModel() {
            return base.Channel.GetEgytListInfoInqireResponseModel();
        }
        
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.PagingModel GetPagingModel() {
            return base.Channel.GetPagingModel();
        }
    }
}
