using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;



namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [XmlSerializerFormatAttribute]
    [DataContractAttribute(Namespace = "")]
    public class ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public string TRST_ID { get; set; }

        [DataMemberAttribute(Order=2)]
        public ReqInfo ReqInfo { get; set; }

        public ObjectBase()
        {
            this.ReqInfo = new ReqInfo();
        }
    }



    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class PIXGenerateRequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public virtual string LocalPatientId { get; set; }

        [DataMemberAttribute(Order = 2)]
        public virtual string OrganizationId { get; set; }

        [DataMemberAttribute(Order = 3)]
        public virtual string MPIId { get; set; }

        [DataMemberAttribute(Order = 4)]
        public virtual string MPIOID { get; set; }

        [DataMemberAttribute(Order = 5)]
        public virtual string FullName { get; set; }

        [DataMemberAttribute(Order = 6)]
        public virtual string Gender { get; set; }

        [DataMemberAttribute(Order = 7)]
        public virtual string Birth { get; set; }

        [DataMemberAttribute(Order = 8)]
        public virtual string SSN { get; set; }

        [DataMemberAttribute(Order = 9)]
        public virtual string SenderOID { get; set; }

        [DataMemberAttribute(Order = 10)]
        public virtual string TargetMPIId { get; set; }
    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class GetConsentStatusRequestObject : PIXGenerateRequestObject
    {
    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class GetConsentStatusResponseObject
    {
        [DataMemberAttribute(Order = 1)]
        public string MPIId { get; set; }

        [DataMemberAttribute(Order = 2)]
        public string ConsentStatus { get; set; }

        [DataMemberAttribute(Order = 3)]
        public string[] PartWithdrawalOrg { get; set; }

        [DataMemberAttribute(Order = 4)]
        public string[] PartWithdrawalDep { get; set; }
    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class AddConsentRequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public CDA.CUS.CDAObject[] CDAObjects { get; set; }

        [DataMemberAttribute(Order = 2)]
        public string[] CDAXml { get; set; }

        [DataMemberAttribute(Order = 3)]
        public virtual string LocalPatientId { get; set; }

        [DataMemberAttribute(Order = 4)]
        public string SourceId { get; set; }

        [DataMemberAttribute(Order = 5)]
        public virtual string FullName { get; set; }

        [DataMemberAttribute(Order = 6)]
        public virtual string Gender { get; set; }

        [DataMemberAttribute(Order = 7)]
        public virtual string Birth { get; set; }

        [DataMemberAttribute(Order =8)]
        public virtual string SSN { get; set; }

        [DataMemberAttribute(Order = 9)]
        public string SMSAcceptance { get; set; }

        [DataMemberAttribute(Order = 10)]
        public string PatientPhone { get; set; }
        [DataMemberAttribute(Order = 11)]
        public string MPIId { get; set; }

    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class AddConsentResponseObject
    {
        [DataMemberAttribute(Order = 1)]
        public string ResponseStatus { get; set; }

        [DataMemberAttribute(Order = 2)]
        public RegisteredDocumentObject[] RegisteredDocument { get; set; }

        [DataMemberAttribute(Order = 3)]
        public string MPIId { get; set; }

        [DataMemberAttribute(Order = 4)]
        public HIE.HL7.CDA.Validator.DTO.ValidatedCDAResult[] ValidatedCDAResult { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class AddDocumentERRequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public CDA.CUS.CDAObject[] CDAObjects { get; set; }

        [DataMemberAttribute(Order = 2)]
        public string[] CDAXml { get; set; }

        [DataMemberAttribute(Order = 3)]
        public string MPIId { get; set; }

        [DataMemberAttribute(Order = 4)]
        public string SourceId { get; set; }

        [DataMemberAttribute(Order = 5)]
        public AttachmentObject[] Attachments { get; set; }

        [DataMemberAttribute(Order = 6)]
        public string InsurerCategory { get; set; }

        [DataMemberAttribute(Order = 7)]
        public string HIRAPatConsentConfirm { get; set; }

        [DataMemberAttribute(Order = 8)]
        public string HIRAMedStaffConsent { get; set; }

        [DataMemberAttribute(Order = 9)]
        public string TransferMode { get; set; }

        [DataMemberAttribute(Order = 10)]
        public string[] Recipient { get; set; }

    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class AddDocumentERResponseObject
    {
        [DataMemberAttribute(Order = 1)]
        public string ResponseStatus { get; set; }

        [DataMemberAttribute(Order = 2)]
        public RegisteredDocumentObject[] RegisteredDocument { get; set; }

        [DataMemberAttribute(Order = 3)]
        public string AddNotificationStatus { get; set; }

        [DataMemberAttribute(Order = 4)]
        public HIE.HL7.CDA.Validator.DTO.ValidatedCDAResult[] ValidatedCDAResult { get; set; }
    }
}

namespace zaldeVan.GLOBAL.Model.COM.CPX.NotificationService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Notification_INOUT", Namespace = "http://schemas.datacontract.org/2004/07/zaldeVan.IHE.ITI.DSUB.Puller.SVC.Models")]
    public class Notification_INOUT : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Attachment_INOUT[] attachmentsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deprecatedYNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string docTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string documentEntryUuidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string downloadYNField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string flagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hiraResultCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hiraResultNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int idField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRecipientDeptIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRecipientDeptNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRecipientIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRecipientNMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRecipientOIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRecipientONMField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string intendedRsvDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] kosInstanceUidArrayField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kosInstanceUidsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string kosUniqueIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ptTelecomField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ptnameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referralDocumentUniqueIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReferralStatus referralStatusField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referralStatusInstanceIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string regDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string repositoryUniqueIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reqDrField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reqDrNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reqInstituteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reqInstituteDeptField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reqInstituteDeptNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reqInstituteNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sourceObjectField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string targetObjectField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string titleField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string transferModeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string uniqueIDField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Attachment_INOUT[] attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.attachmentsField, value) != true))
                {
                    this.attachmentsField = value;
                    this.RaisePropertyChanged("attachments");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string deprecatedYN
        {
            get
            {
                return this.deprecatedYNField;
            }
            set
            {
                if ((object.ReferenceEquals(this.deprecatedYNField, value) != true))
                {
                    this.deprecatedYNField = value;
                    this.RaisePropertyChanged("deprecatedYN");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string docType
        {
            get
            {
                return this.docTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.docTypeField, value) != true))
                {
                    this.docTypeField = value;
                    this.RaisePropertyChanged("docType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string documentEntryUuid
        {
            get
            {
                return this.documentEntryUuidField;
            }
            set
            {
                if ((object.ReferenceEquals(this.documentEntryUuidField, value) != true))
                {
                    this.documentEntryUuidField = value;
                    this.RaisePropertyChanged("documentEntryUuid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string downloadYN
        {
            get
            {
                return this.downloadYNField;
            }
            set
            {
                if ((object.ReferenceEquals(this.downloadYNField, value) != true))
                {
                    this.downloadYNField = value;
                    this.RaisePropertyChanged("downloadYN");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string flag
        {
            get
            {
                return this.flagField;
            }
            set
            {
                if ((object.ReferenceEquals(this.flagField, value) != true))
                {
                    this.flagField = value;
                    this.RaisePropertyChanged("flag");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hiraResultCode
        {
            get
            {
                return this.hiraResultCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.hiraResultCodeField, value) != true))
                {
                    this.hiraResultCodeField = value;
                    this.RaisePropertyChanged("hiraResultCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hiraResultName
        {
            get
            {
                return this.hiraResultNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.hiraResultNameField, value) != true))
                {
                    this.hiraResultNameField = value;
                    this.RaisePropertyChanged("hiraResultName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((this.idField.Equals(value) != true))
                {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRecipientDeptId
        {
            get
            {
                return this.intendedRecipientDeptIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRecipientDeptIdField, value) != true))
                {
                    this.intendedRecipientDeptIdField = value;
                    this.RaisePropertyChanged("intendedRecipientDeptId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRecipientDeptNm
        {
            get
            {
                return this.intendedRecipientDeptNmField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRecipientDeptNmField, value) != true))
                {
                    this.intendedRecipientDeptNmField = value;
                    this.RaisePropertyChanged("intendedRecipientDeptNm");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRecipientID
        {
            get
            {
                return this.intendedRecipientIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRecipientIDField, value) != true))
                {
                    this.intendedRecipientIDField = value;
                    this.RaisePropertyChanged("intendedRecipientID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRecipientNM
        {
            get
            {
                return this.intendedRecipientNMField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRecipientNMField, value) != true))
                {
                    this.intendedRecipientNMField = value;
                    this.RaisePropertyChanged("intendedRecipientNM");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRecipientOID
        {
            get
            {
                return this.intendedRecipientOIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRecipientOIDField, value) != true))
                {
                    this.intendedRecipientOIDField = value;
                    this.RaisePropertyChanged("intendedRecipientOID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRecipientONM
        {
            get
            {
                return this.intendedRecipientONMField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRecipientONMField, value) != true))
                {
                    this.intendedRecipientONMField = value;
                    this.RaisePropertyChanged("intendedRecipientONM");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string intendedRsvDate
        {
            get
            {
                return this.intendedRsvDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.intendedRsvDateField, value) != true))
                {
                    this.intendedRsvDateField = value;
                    this.RaisePropertyChanged("intendedRsvDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] kosInstanceUidArray
        {
            get
            {
                return this.kosInstanceUidArrayField;
            }
            set
            {
                if ((object.ReferenceEquals(this.kosInstanceUidArrayField, value) != true))
                {
                    this.kosInstanceUidArrayField = value;
                    this.RaisePropertyChanged("kosInstanceUidArray");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kosInstanceUids
        {
            get
            {
                return this.kosInstanceUidsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.kosInstanceUidsField, value) != true))
                {
                    this.kosInstanceUidsField = value;
                    this.RaisePropertyChanged("kosInstanceUids");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kosUniqueID
        {
            get
            {
                return this.kosUniqueIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.kosUniqueIDField, value) != true))
                {
                    this.kosUniqueIDField = value;
                    this.RaisePropertyChanged("kosUniqueID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pid
        {
            get
            {
                return this.pidField;
            }
            set
            {
                if ((object.ReferenceEquals(this.pidField, value) != true))
                {
                    this.pidField = value;
                    this.RaisePropertyChanged("pid");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ptTelecom
        {
            get
            {
                return this.ptTelecomField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ptTelecomField, value) != true))
                {
                    this.ptTelecomField = value;
                    this.RaisePropertyChanged("ptTelecom");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ptname
        {
            get
            {
                return this.ptnameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ptnameField, value) != true))
                {
                    this.ptnameField = value;
                    this.RaisePropertyChanged("ptname");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referralDocumentUniqueId
        {
            get
            {
                return this.referralDocumentUniqueIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.referralDocumentUniqueIdField, value) != true))
                {
                    this.referralDocumentUniqueIdField = value;
                    this.RaisePropertyChanged("referralDocumentUniqueId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ReferralStatus referralStatus
        {
            get
            {
                return this.referralStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.referralStatusField, value) != true))
                {
                    this.referralStatusField = value;
                    this.RaisePropertyChanged("referralStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referralStatusInstanceId
        {
            get
            {
                return this.referralStatusInstanceIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.referralStatusInstanceIdField, value) != true))
                {
                    this.referralStatusInstanceIdField = value;
                    this.RaisePropertyChanged("referralStatusInstanceId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string regDate
        {
            get
            {
                return this.regDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.regDateField, value) != true))
                {
                    this.regDateField = value;
                    this.RaisePropertyChanged("regDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string repositoryUniqueId
        {
            get
            {
                return this.repositoryUniqueIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.repositoryUniqueIdField, value) != true))
                {
                    this.repositoryUniqueIdField = value;
                    this.RaisePropertyChanged("repositoryUniqueId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqDr
        {
            get
            {
                return this.reqDrField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reqDrField, value) != true))
                {
                    this.reqDrField = value;
                    this.RaisePropertyChanged("reqDr");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqDrNm
        {
            get
            {
                return this.reqDrNmField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reqDrNmField, value) != true))
                {
                    this.reqDrNmField = value;
                    this.RaisePropertyChanged("reqDrNm");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqInstitute
        {
            get
            {
                return this.reqInstituteField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reqInstituteField, value) != true))
                {
                    this.reqInstituteField = value;
                    this.RaisePropertyChanged("reqInstitute");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqInstituteDept
        {
            get
            {
                return this.reqInstituteDeptField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reqInstituteDeptField, value) != true))
                {
                    this.reqInstituteDeptField = value;
                    this.RaisePropertyChanged("reqInstituteDept");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqInstituteDeptNm
        {
            get
            {
                return this.reqInstituteDeptNmField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reqInstituteDeptNmField, value) != true))
                {
                    this.reqInstituteDeptNmField = value;
                    this.RaisePropertyChanged("reqInstituteDeptNm");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqInstituteNm
        {
            get
            {
                return this.reqInstituteNmField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reqInstituteNmField, value) != true))
                {
                    this.reqInstituteNmField = value;
                    this.RaisePropertyChanged("reqInstituteNm");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sourceObject
        {
            get
            {
                return this.sourceObjectField;
            }
            set
            {
                if ((object.ReferenceEquals(this.sourceObjectField, value) != true))
                {
                    this.sourceObjectField = value;
                    this.RaisePropertyChanged("sourceObject");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string targetObject
        {
            get
            {
                return this.targetObjectField;
            }
            set
            {
                if ((object.ReferenceEquals(this.targetObjectField, value) != true))
                {
                    this.targetObjectField = value;
                    this.RaisePropertyChanged("targetObject");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.titleField, value) != true))
                {
                    this.titleField = value;
                    this.RaisePropertyChanged("title");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transferMode
        {
            get
            {
                return this.transferModeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.transferModeField, value) != true))
                {
                    this.transferModeField = value;
                    this.RaisePropertyChanged("transferMode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string uniqueID
        {
            get
            {
                return this.uniqueIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.uniqueIDField, value) != true))
                {
                    this.uniqueIDField = value;
                    this.RaisePropertyChanged("uniqueID");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                }
                while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    System.ComponentModel.PropertyChangedEventHandler value2 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.PropertyChangedEvent, value2, propertyChangedEventHandler2);
                }
                while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

}

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class NotificationER : NotificationService.Notification_INOUT
    {
        [DataMemberAttribute(Order = 1)]
        public string[] recipient { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class GetMedicalHistoryRequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public CdaMergerService.MedicalHistoryRequestModel MedicalHistoryRequestModel { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class GetMedicalHistoryResponseObject
    {
        [DataMemberAttribute(Order = 1)]
        public CdaMergerService.MedicalHistoryResponseModel MedicalHistoryResponseModel { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class GetSelfHealthCareInformationRequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public CdaMergerService.SelfHealthCareInformationRequestModel SelfHealthCareInformationRequestModel { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class GetSelfHealthCareInformationResponseObject
    {
        [DataMemberAttribute(Order = 1)]
        public CdaMergerService.SelfHealthCareInformationResponseModel SelfHealthCareInformationResponseModel { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class GenerateCDARequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public CDA.CUS.CDAObject CDAObject { get; set; }
    }

    [Serializable]
    [DataContractAttribute(Namespace = "")]
    [XmlSerializerFormat]
    public class GenerateCDAResponseObject
    {
        [DataMemberAttribute(Order = 1)]
        public string Document { get; set; }

        [DataMemberAttribute(Order = 2)]
        public HIE.HL7.CDA.Validator.DTO.ValidatedCDAResult[] ValidatedCDAResult { get; set; }
    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContractAttribute(Namespace = "")]
    public class ITI18FindDocumentsGenerateRequestObject : ObjectBase
    {
        [DataMemberAttribute(Order = 1)]
        public string MPIId { get; set; }

        [DataMemberAttribute(Order = 2)]
        public string[] FormatCode { get; set; }

        [DataMemberAttribute(Order = 3)]
        public string[] ClassCode { get; set; }

        [DataMemberAttribute(Order = 4)]
        public string CreationTimeFrom { get; set; }

        [DataMemberAttribute(Order = 5)]
        public string CreationTimeTo { get; set; }
    }
}
