namespace zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CdaMergeResponseModel", Namespace="")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CdaMergeResponseModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.AllergyObject[] AllergiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.AssessmentObject[] AssessmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.ImmunizationObject[] ImmunizationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.InfectionObject[] InfectionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.LaboratoryTestObject[] LaboratoryTestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.MedicationObject[] MedicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.ProblemObject[] ProblemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.ProcedureObject[] ProceduresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private zaldeVan.GLOBAL.Model.CDA.CUS.VitalSignsObject[] VitalSignsField;
        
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
        public zaldeVan.GLOBAL.Model.CDA.CUS.AllergyObject[] Allergies {
            get {
                return this.AllergiesField;
            }
            set {
                if ((object.ReferenceEquals(this.AllergiesField, value) != true)) {
                    this.AllergiesField = value;
                    this.RaisePropertyChanged("Allergies");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.AssessmentObject[] Assessments {
            get {
                return this.AssessmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AssessmentsField, value) != true)) {
                    this.AssessmentsField = value;
                    this.RaisePropertyChanged("Assessments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.ImmunizationObject[] Immunizations {
            get {
                return this.ImmunizationsField;
            }
            set {
                if ((object.ReferenceEquals(this.ImmunizationsField, value) != true)) {
                    this.ImmunizationsField = value;
                    this.RaisePropertyChanged("Immunizations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.InfectionObject[] Infections {
            get {
                return this.InfectionsField;
            }
            set {
                if ((object.ReferenceEquals(this.InfectionsField, value) != true)) {
                    this.InfectionsField = value;
                    this.RaisePropertyChanged("Infections");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.LaboratoryTestObject[] LaboratoryTests {
            get {
                return this.LaboratoryTestsField;
            }
            set {
                if ((object.ReferenceEquals(this.LaboratoryTestsField, value) != true)) {
                    this.LaboratoryTestsField = value;
                    this.RaisePropertyChanged("LaboratoryTests");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.MedicationObject[] Medications {
            get {
                return this.MedicationsField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicationsField, value) != true)) {
                    this.MedicationsField = value;
                    this.RaisePropertyChanged("Medications");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.ProblemObject[] Problems {
            get {
                return this.ProblemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProblemsField, value) != true)) {
                    this.ProblemsField = value;
                    this.RaisePropertyChanged("Problems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.ProcedureObject[] Procedures {
            get {
                return this.ProceduresField;
            }
            set {
                if ((object.ReferenceEquals(this.ProceduresField, value) != true)) {
                    this.ProceduresField = value;
                    this.RaisePropertyChanged("Procedures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.CDA.CUS.VitalSignsObject[] VitalSigns {
            get {
                return this.VitalSignsField;
            }
            set {
                if ((object.ReferenceEquals(this.VitalSignsField, value) != true)) {
                    this.VitalSignsField = value;
                    this.RaisePropertyChanged("VitalSigns");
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
