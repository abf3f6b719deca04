namespace zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public partial class OuterServiceInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXPO_INF_CDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EXPO_INF_URLField;
        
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
        public string EXPO_INF_CD {
            get {
                return this.EXPO_INF_CDField;
            }
            set {
                if ((object.ReferenceEquals(this.EXPO_INF_CDField, value) != true)) {
                    this.EXPO_INF_CDField = value;
                    this.RaisePropertyChanged("EXPO_INF_CD");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EXPO_INF_URL {
            get {
                return this.EXPO_INF_URLField;
            }
            set {
                if ((object.ReferenceEquals(this.EXPO_INF_URLField, value) != true)) {
                    this.EXPO_INF_URLField = value;
                    this.RaisePropertyChanged("EXPO_INF_URL");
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
