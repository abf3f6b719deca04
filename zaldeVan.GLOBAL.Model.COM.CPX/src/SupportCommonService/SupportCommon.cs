namespace zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StrongPointMedicalInstitutionModel", Namespace="")]
    [System.SerializableAttribute()]
    public class StrongPointMedicalInstitutionModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionTelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrongPointNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrongPointOidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubMedicalInstitutionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubMedicalInstitutionOidField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionAddress {
            get {
                return this.MedicalInstitutionAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionAddressField, value) != true)) {
                    this.MedicalInstitutionAddressField = value;
                    this.RaisePropertyChanged("MedicalInstitutionAddress");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionTel {
            get {
                return this.MedicalInstitutionTelField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionTelField, value) != true)) {
                    this.MedicalInstitutionTelField = value;
                    this.RaisePropertyChanged("MedicalInstitutionTel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrongPointName {
            get {
                return this.StrongPointNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StrongPointNameField, value) != true)) {
                    this.StrongPointNameField = value;
                    this.RaisePropertyChanged("StrongPointName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrongPointOid {
            get {
                return this.StrongPointOidField;
            }
            set {
                if ((object.ReferenceEquals(this.StrongPointOidField, value) != true)) {
                    this.StrongPointOidField = value;
                    this.RaisePropertyChanged("StrongPointOid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubMedicalInstitutionName {
            get {
                return this.SubMedicalInstitutionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SubMedicalInstitutionNameField, value) != true)) {
                    this.SubMedicalInstitutionNameField = value;
                    this.RaisePropertyChanged("SubMedicalInstitutionName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubMedicalInstitutionOid {
            get {
                return this.SubMedicalInstitutionOidField;
            }
            set {
                if ((object.ReferenceEquals(this.SubMedicalInstitutionOidField, value) != true)) {
                    this.SubMedicalInstitutionOidField = value;
                    this.RaisePropertyChanged("SubMedicalInstitutionOid");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NoticeForHospitalModel", Namespace="")]
    [System.SerializableAttribute()]
    public class NoticeForHospitalModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsReceivedYnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeRegisteredDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeTextBase64Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SavedHistoryIdField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsReceivedYn {
            get {
                return this.IsReceivedYnField;
            }
            set {
                if ((object.ReferenceEquals(this.IsReceivedYnField, value) != true)) {
                    this.IsReceivedYnField = value;
                    this.RaisePropertyChanged("IsReceivedYn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeEndDate {
            get {
                return this.NoticeEndDateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeEndDateField, value) != true)) {
                    this.NoticeEndDateField = value;
                    this.RaisePropertyChanged("NoticeEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeIdField, value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeRegisteredDate {
            get {
                return this.NoticeRegisteredDateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeRegisteredDateField, value) != true)) {
                    this.NoticeRegisteredDateField = value;
                    this.RaisePropertyChanged("NoticeRegisteredDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeStartDate {
            get {
                return this.NoticeStartDateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeStartDateField, value) != true)) {
                    this.NoticeStartDateField = value;
                    this.RaisePropertyChanged("NoticeStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeTextBase64 {
            get {
                return this.NoticeTextBase64Field;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeTextBase64Field, value) != true)) {
                    this.NoticeTextBase64Field = value;
                    this.RaisePropertyChanged("NoticeTextBase64");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeTitle {
            get {
                return this.NoticeTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeTitleField, value) != true)) {
                    this.NoticeTitleField = value;
                    this.RaisePropertyChanged("NoticeTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SavedHistoryId {
            get {
                return this.SavedHistoryIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SavedHistoryIdField, value) != true)) {
                    this.SavedHistoryIdField = value;
                    this.RaisePropertyChanged("SavedHistoryId");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NoticeForHospitalHeaderModel", Namespace="")]
    [System.SerializableAttribute()]
    public class NoticeForHospitalHeaderModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsReceivedYnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeRegisteredDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoticeTitleField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsReceivedYn {
            get {
                return this.IsReceivedYnField;
            }
            set {
                if ((object.ReferenceEquals(this.IsReceivedYnField, value) != true)) {
                    this.IsReceivedYnField = value;
                    this.RaisePropertyChanged("IsReceivedYn");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeEndDate {
            get {
                return this.NoticeEndDateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeEndDateField, value) != true)) {
                    this.NoticeEndDateField = value;
                    this.RaisePropertyChanged("NoticeEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeIdField, value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeRegisteredDate {
            get {
                return this.NoticeRegisteredDateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeRegisteredDateField, value) != true)) {
                    this.NoticeRegisteredDateField = value;
                    this.RaisePropertyChanged("NoticeRegisteredDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeStartDate {
            get {
                return this.NoticeStartDateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeStartDateField, value) != true)) {
                    this.NoticeStartDateField = value;
                    this.RaisePropertyChanged("NoticeStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NoticeTitle {
            get {
                return this.NoticeTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeTitleField, value) != true)) {
                    this.NoticeTitleField = value;
                    this.RaisePropertyChanged("NoticeTitle");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PagingModel", Namespace="")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MedicalInstitutionResponseModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EgytListInfoInqireResponseModel))]
    public class PagingModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumOfRowsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PageNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TotalCountField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumOfRows {
            get {
                return this.NumOfRowsField;
            }
            set {
                if ((object.ReferenceEquals(this.NumOfRowsField, value) != true)) {
                    this.NumOfRowsField = value;
                    this.RaisePropertyChanged("NumOfRows");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PageNo {
            get {
                return this.PageNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PageNoField, value) != true)) {
                    this.PageNoField = value;
                    this.RaisePropertyChanged("PageNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalCount {
            get {
                return this.TotalCountField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalCountField, value) != true)) {
                    this.TotalCountField = value;
                    this.RaisePropertyChanged("TotalCount");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EgytListInfoInqireResponseModel", Namespace="")]
    [System.SerializableAttribute()]
    public class EgytListInfoInqireResponseModel : zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.PagingModel {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EgytInfoModel[] ItemsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EgytInfoModel[] Items {
            get {
                return this.ItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemsField, value) != true)) {
                    this.ItemsField = value;
                    this.RaisePropertyChanged("Items");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedicalInstitutionResponseModel", Namespace="")]
    [System.SerializableAttribute()]
    public class MedicalInstitutionResponseModel : zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.PagingModel {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedicalInstitutionModel[] ItemsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.MedicalInstitutionModel[] Items {
            get {
                return this.ItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemsField, value) != true)) {
                    this.ItemsField = value;
                    this.RaisePropertyChanged("Items");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MedicalInstitutionModel", Namespace="")]
    [System.SerializableAttribute()]
    public class MedicalInstitutionModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsEmergencyYnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsHieSubscribeYnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionClassNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionOidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalInstitutionTelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RepositoryOidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RepresentativeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrongPointMedicalInstitutionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrongPointMedicalInstitutionOidField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsEmergencyYn {
            get {
                return this.IsEmergencyYnField;
            }
            set {
                if ((object.ReferenceEquals(this.IsEmergencyYnField, value) != true)) {
                    this.IsEmergencyYnField = value;
                    this.RaisePropertyChanged("IsEmergencyYn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IsHieSubscribeYn {
            get {
                return this.IsHieSubscribeYnField;
            }
            set {
                if ((object.ReferenceEquals(this.IsHieSubscribeYnField, value) != true)) {
                    this.IsHieSubscribeYnField = value;
                    this.RaisePropertyChanged("IsHieSubscribeYn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionClassCode {
            get {
                return this.MedicalInstitutionClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionClassCodeField, value) != true)) {
                    this.MedicalInstitutionClassCodeField = value;
                    this.RaisePropertyChanged("MedicalInstitutionClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionClassName {
            get {
                return this.MedicalInstitutionClassNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionClassNameField, value) != true)) {
                    this.MedicalInstitutionClassNameField = value;
                    this.RaisePropertyChanged("MedicalInstitutionClassName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionName {
            get {
                return this.MedicalInstitutionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionNameField, value) != true)) {
                    this.MedicalInstitutionNameField = value;
                    this.RaisePropertyChanged("MedicalInstitutionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionNo {
            get {
                return this.MedicalInstitutionNoField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionNoField, value) != true)) {
                    this.MedicalInstitutionNoField = value;
                    this.RaisePropertyChanged("MedicalInstitutionNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionOid {
            get {
                return this.MedicalInstitutionOidField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionOidField, value) != true)) {
                    this.MedicalInstitutionOidField = value;
                    this.RaisePropertyChanged("MedicalInstitutionOid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedicalInstitutionTel {
            get {
                return this.MedicalInstitutionTelField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalInstitutionTelField, value) != true)) {
                    this.MedicalInstitutionTelField = value;
                    this.RaisePropertyChanged("MedicalInstitutionTel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostNo {
            get {
                return this.PostNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PostNoField, value) != true)) {
                    this.PostNoField = value;
                    this.RaisePropertyChanged("PostNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepositoryOid {
            get {
                return this.RepositoryOidField;
            }
            set {
                if ((object.ReferenceEquals(this.RepositoryOidField, value) != true)) {
                    this.RepositoryOidField = value;
                    this.RaisePropertyChanged("RepositoryOid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepresentativeName {
            get {
                return this.RepresentativeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RepresentativeNameField, value) != true)) {
                    this.RepresentativeNameField = value;
                    this.RaisePropertyChanged("RepresentativeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrongPointMedicalInstitutionName {
            get {
                return this.StrongPointMedicalInstitutionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StrongPointMedicalInstitutionNameField, value) != true)) {
                    this.StrongPointMedicalInstitutionNameField = value;
                    this.RaisePropertyChanged("StrongPointMedicalInstitutionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StrongPointMedicalInstitutionOid {
            get {
                return this.StrongPointMedicalInstitutionOidField;
            }
            set {
                if ((object.ReferenceEquals(this.StrongPointMedicalInstitutionOidField, value) != true)) {
                    this.StrongPointMedicalInstitutionOidField = value;
                    this.RaisePropertyChanged("StrongPointMedicalInstitutionOid");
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
}
