namespace zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT))]
    [System.SerializableAttribute()]
    public class HIEDTOBaseObject : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isInitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> originalField;
        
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
        public bool isInit {
            get {
                return this.isInitField;
            }
            set {
                if ((this.isInitField.Equals(value) != true)) {
                    this.isInitField = value;
                    this.RaisePropertyChanged("isInit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, object> original {
            get {
                return this.originalField;
            }
            set {
                if ((object.ReferenceEquals(this.originalField, value) != true)) {
                    this.originalField = value;
                    this.RaisePropertyChanged("original");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.SerializableAttribute()]
    public class PatientIdMapping_INOUT : zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.HIEDTOBaseObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_MPIField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_PT_NOField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_MPI {
            get {
                return this.C_MPIField;
            }
            set {
                if ((object.ReferenceEquals(this.C_MPIField, value) != true)) {
                    this.C_MPIField = value;
                    this.RaisePropertyChanged("C_MPI");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_PT_NO {
            get {
                return this.C_PT_NOField;
            }
            set {
                if ((object.ReferenceEquals(this.C_PT_NOField, value) != true)) {
                    this.C_PT_NOField = value;
                    this.RaisePropertyChanged("C_PT_NO");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    [System.SerializableAttribute()]
    public class RadiologyLinkage_INOUT : zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.HIEDTOBaseObject {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_INSERTDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_KOS_UIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_READ_CONNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_READ_DOCTOR_NMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_READ_READING_DTField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_TR_YNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_UPDATEDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_MPIField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_ACC_NUMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string C_REFERRAL_UIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_INSERTD {
            get {
                return this.C_INSERTDField;
            }
            set {
                if ((object.ReferenceEquals(this.C_INSERTDField, value) != true)) {
                    this.C_INSERTDField = value;
                    this.RaisePropertyChanged("C_INSERTD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_KOS_UID {
            get {
                return this.C_KOS_UIDField;
            }
            set {
                if ((object.ReferenceEquals(this.C_KOS_UIDField, value) != true)) {
                    this.C_KOS_UIDField = value;
                    this.RaisePropertyChanged("C_KOS_UID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_READ_CONN {
            get {
                return this.C_READ_CONNField;
            }
            set {
                if ((object.ReferenceEquals(this.C_READ_CONNField, value) != true)) {
                    this.C_READ_CONNField = value;
                    this.RaisePropertyChanged("C_READ_CONN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_READ_DOCTOR_NM {
            get {
                return this.C_READ_DOCTOR_NMField;
            }
            set {
                if ((object.ReferenceEquals(this.C_READ_DOCTOR_NMField, value) != true)) {
                    this.C_READ_DOCTOR_NMField = value;
                    this.RaisePropertyChanged("C_READ_DOCTOR_NM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_READ_READING_DT {
            get {
                return this.C_READ_READING_DTField;
            }
            set {
                if ((object.ReferenceEquals(this.C_READ_READING_DTField, value) != true)) {
                    this.C_READ_READING_DTField = value;
                    this.RaisePropertyChanged("C_READ_READING_DT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_TR_YN {
            get {
                return this.C_TR_YNField;
            }
            set {
                if ((object.ReferenceEquals(this.C_TR_YNField, value) != true)) {
                    this.C_TR_YNField = value;
                    this.RaisePropertyChanged("C_TR_YN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string C_UPDATED {
            get {
                return this.C_UPDATEDField;
            }
            set {
                if ((object.ReferenceEquals(this.C_UPDATEDField, value) != true)) {
                    this.C_UPDATEDField = value;
                    this.RaisePropertyChanged("C_UPDATED");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string C_MPI {
            get {
                return this.C_MPIField;
            }
            set {
                if ((object.ReferenceEquals(this.C_MPIField, value) != true)) {
                    this.C_MPIField = value;
                    this.RaisePropertyChanged("C_MPI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string C_ACC_NUM {
            get {
                return this.C_ACC_NUMField;
            }
            set {
                if ((object.ReferenceEquals(this.C_ACC_NUMField, value) != true)) {
                    this.C_ACC_NUMField = value;
                    this.RaisePropertyChanged("C_ACC_NUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string C_REFERRAL_UID {
            get {
                return this.C_REFERRAL_UIDField;
            }
            set {
                if ((object.ReferenceEquals(this.C_REFERRAL_UIDField, value) != true)) {
                    this.C_REFERRAL_UIDField = value;
                    this.RaisePropertyChanged("C_REFERRAL_UID");
                }
            }
        }
    }
}


namespace zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RadiologyLinkageServiceClient : System.ServiceModel.ClientBase<IRadiologyLinkageService>, IRadiologyLinkageService {
        
        public RadiologyLinkageServiceClient() {
        }
        
        public RadiologyLinkageServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RadiologyLinkageServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RadiologyLinkageServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RadiologyLinkageServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void DoWork(zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.RadiologyLinkage_INOUT obj, zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService.PatientIdMapping_INOUT obj2) {
            base.Channel.DoWork(obj, obj2);
        }
    }
}
