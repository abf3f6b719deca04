namespace zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HealthProvider", Namespace="")]
    [System.SerializableAttribute()]
    public class HealthProvider : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDINS_ADDRField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDINS_CLS_CDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDINS_NMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDINS_OIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDINS_POST_NOField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MDINS_TEL_NOField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RCORG_NOField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RGSY_IDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPG_IDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RPST_NMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SPLT_MD_FLD_NMField;
        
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
        public string MDINS_ADDR {
            get {
                return this.MDINS_ADDRField;
            }
            set {
                if ((object.ReferenceEquals(this.MDINS_ADDRField, value) != true)) {
                    this.MDINS_ADDRField = value;
                    this.RaisePropertyChanged("MDINS_ADDR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MDINS_CLS_CD {
            get {
                return this.MDINS_CLS_CDField;
            }
            set {
                if ((object.ReferenceEquals(this.MDINS_CLS_CDField, value) != true)) {
                    this.MDINS_CLS_CDField = value;
                    this.RaisePropertyChanged("MDINS_CLS_CD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MDINS_NM {
            get {
                return this.MDINS_NMField;
            }
            set {
                if ((object.ReferenceEquals(this.MDINS_NMField, value) != true)) {
                    this.MDINS_NMField = value;
                    this.RaisePropertyChanged("MDINS_NM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MDINS_OID {
            get {
                return this.MDINS_OIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MDINS_OIDField, value) != true)) {
                    this.MDINS_OIDField = value;
                    this.RaisePropertyChanged("MDINS_OID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MDINS_POST_NO {
            get {
                return this.MDINS_POST_NOField;
            }
            set {
                if ((object.ReferenceEquals(this.MDINS_POST_NOField, value) != true)) {
                    this.MDINS_POST_NOField = value;
                    this.RaisePropertyChanged("MDINS_POST_NO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MDINS_TEL_NO {
            get {
                return this.MDINS_TEL_NOField;
            }
            set {
                if ((object.ReferenceEquals(this.MDINS_TEL_NOField, value) != true)) {
                    this.MDINS_TEL_NOField = value;
                    this.RaisePropertyChanged("MDINS_TEL_NO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RCORG_NO {
            get {
                return this.RCORG_NOField;
            }
            set {
                if ((object.ReferenceEquals(this.RCORG_NOField, value) != true)) {
                    this.RCORG_NOField = value;
                    this.RaisePropertyChanged("RCORG_NO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RGSY_ID {
            get {
                return this.RGSY_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.RGSY_IDField, value) != true)) {
                    this.RGSY_IDField = value;
                    this.RaisePropertyChanged("RGSY_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RPG_ID {
            get {
                return this.RPG_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.RPG_IDField, value) != true)) {
                    this.RPG_IDField = value;
                    this.RaisePropertyChanged("RPG_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RPST_NM {
            get {
                return this.RPST_NMField;
            }
            set {
                if ((object.ReferenceEquals(this.RPST_NMField, value) != true)) {
                    this.RPST_NMField = value;
                    this.RaisePropertyChanged("RPST_NM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SPLT_MD_FLD_NM {
            get {
                return this.SPLT_MD_FLD_NMField;
            }
            set {
                if ((object.ReferenceEquals(this.SPLT_MD_FLD_NMField, value) != true)) {
                    this.SPLT_MD_FLD_NMField = value;
                    this.RaisePropertyChanged("SPLT_MD_FLD_NM");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HiraHealthProvider", Namespace="")]
    [System.SerializableAttribute()]
    public class HiraHealthProvider : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HIRA_INTF_YNField;
        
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
        public string HIRA_INTF_YN {
            get {
                return this.HIRA_INTF_YNField;
            }
            set {
                if ((object.ReferenceEquals(this.HIRA_INTF_YNField, value) != true)) {
                    this.HIRA_INTF_YNField = value;
                    this.RaisePropertyChanged("HIRA_INTF_YN");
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
