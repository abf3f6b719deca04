namespace zaldeVan.GLOBAL.Model.COM.CPX.NotificationService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskStatus", Namespace="http://schemas.datacontract.org/2004/07/zaldeVan.IHE.ITI.DSUB.Puller.SVC.M" +
        "odels")]
    [System.SerializableAttribute()]
    public class TaskStatus : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentUniqueIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EventDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientInstitutionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecipientInstitutionOidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ReferralStatusIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RepositoryIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestInstitutionNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestInstitutionOidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RsvDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaskIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaskValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateDateField;
        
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
        public string DocumentClassCode {
            get {
                return this.DocumentClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentClassCodeField, value) != true)) {
                    this.DocumentClassCodeField = value;
                    this.RaisePropertyChanged("DocumentClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentUniqueId {
            get {
                return this.DocumentUniqueIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentUniqueIdField, value) != true)) {
                    this.DocumentUniqueIdField = value;
                    this.RaisePropertyChanged("DocumentUniqueId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventDate {
            get {
                return this.EventDateField;
            }
            set {
                if ((object.ReferenceEquals(this.EventDateField, value) != true)) {
                    this.EventDateField = value;
                    this.RaisePropertyChanged("EventDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Flag {
            get {
                return this.FlagField;
            }
            set {
                if ((object.ReferenceEquals(this.FlagField, value) != true)) {
                    this.FlagField = value;
                    this.RaisePropertyChanged("Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipientInstitutionName {
            get {
                return this.RecipientInstitutionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RecipientInstitutionNameField, value) != true)) {
                    this.RecipientInstitutionNameField = value;
                    this.RaisePropertyChanged("RecipientInstitutionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecipientInstitutionOid {
            get {
                return this.RecipientInstitutionOidField;
            }
            set {
                if ((object.ReferenceEquals(this.RecipientInstitutionOidField, value) != true)) {
                    this.RecipientInstitutionOidField = value;
                    this.RaisePropertyChanged("RecipientInstitutionOid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReferralStatusId {
            get {
                return this.ReferralStatusIdField;
            }
            set {
                if ((this.ReferralStatusIdField.Equals(value) != true)) {
                    this.ReferralStatusIdField = value;
                    this.RaisePropertyChanged("ReferralStatusId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegDate {
            get {
                return this.RegDateField;
            }
            set {
                if ((object.ReferenceEquals(this.RegDateField, value) != true)) {
                    this.RegDateField = value;
                    this.RaisePropertyChanged("RegDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepositoryId {
            get {
                return this.RepositoryIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RepositoryIdField, value) != true)) {
                    this.RepositoryIdField = value;
                    this.RaisePropertyChanged("RepositoryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestInstitutionName {
            get {
                return this.RequestInstitutionNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestInstitutionNameField, value) != true)) {
                    this.RequestInstitutionNameField = value;
                    this.RaisePropertyChanged("RequestInstitutionName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestInstitutionOid {
            get {
                return this.RequestInstitutionOidField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestInstitutionOidField, value) != true)) {
                    this.RequestInstitutionOidField = value;
                    this.RaisePropertyChanged("RequestInstitutionOid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RsvDate {
            get {
                return this.RsvDateField;
            }
            set {
                if ((object.ReferenceEquals(this.RsvDateField, value) != true)) {
                    this.RsvDateField = value;
                    this.RaisePropertyChanged("RsvDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                if ((this.SequenceField.Equals(value) != true)) {
                    this.SequenceField = value;
                    this.RaisePropertyChanged("Sequence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusValue {
            get {
                return this.StatusValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusValueField, value) != true)) {
                    this.StatusValueField = value;
                    this.RaisePropertyChanged("StatusValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaskId {
            get {
                return this.TaskIdField;
            }
            set {
                if ((this.TaskIdField.Equals(value) != true)) {
                    this.TaskIdField = value;
                    this.RaisePropertyChanged("TaskId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskValue {
            get {
                return this.TaskValueField;
            }
            set {
                if ((object.ReferenceEquals(this.TaskValueField, value) != true)) {
                    this.TaskValueField = value;
                    this.RaisePropertyChanged("TaskValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateDate {
            get {
                return this.UpdateDateField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdateDateField, value) != true)) {
                    this.UpdateDateField = value;
                    this.RaisePropertyChanged("UpdateDate");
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


namespace zaldeVan.GLOBAL.Model.COM.CPX.NotificationService {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PullerModelClient : System.ServiceModel.ClientBase<IPullerModel>, IPullerModel {
        
        public PullerModelClient() {
        }
        
        public PullerModelClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PullerModelClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PullerModelClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PullerModelClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void DoWork(Notification_INOUT notification, Attachment_INOUT attachment, TaskStatus taskStatus, ReferralStatus referralStatus) {
            base.Channel.DoWork(notification, attachment, taskStatus, referralStatus);
        }
    }
}
