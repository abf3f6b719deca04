namespace zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CdaMergeRequestModel", Namespace="")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CdaMergeRequestModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.DocumentRequestModel[] DocumentRequestModelListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SectionTypeField;
        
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
        public zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService.DocumentRequestModel[] DocumentRequestModelList {
            get {
                return this.DocumentRequestModelListField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentRequestModelListField, value) != true)) {
                    this.DocumentRequestModelListField = value;
                    this.RaisePropertyChanged("DocumentRequestModelList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SectionType {
            get {
                return this.SectionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SectionTypeField, value) != true)) {
                    this.SectionTypeField = value;
                    this.RaisePropertyChanged("SectionType");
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
