/*
 * Holds the bindable state for a document-sharing client: patient identifiers, document-entry
 * metadata, selected content files, folder and content codes, and result text. Model is the
 * aggregate a view binds to. ContentListModel describes one file row with selection flags.
 * DocumentEntryModel and DocumentEntryModel2 carry per-document metadata as strings and arrays for
 * data-contract serialization. CodeBase and FolderCodeListModel hold code triples. There is no
 * logic beyond accessors: most setters store the value and raise PropertyChanged under the
 * property's own name, and most collections start null, so callers must assign them before adding
 * to them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
namespace zaldeVan.GLOBAL.Model.XDSb.CUS
{
    /// <summary>
    /// Every property is a field behind an accessor, and most setters announce the change so a
    /// bound view re-reads it. Ten setters assign without raising any event: HomeCommunityID,
    /// ATNAXml, FolderCodeList, UniqueID, ExistDocumentUUID, SourcePerSon, MetadataFilePath,
    /// CdaFilePath, AttachFilePath and ExistingFoldercodeList. Listeners get no notice when these
    /// change.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// These are the SOAP action URIs of four IHE transactions: Registry Stored Query,
        /// Cross-Gateway Query, Retrieve Document Set and Retrieve Imaging Document Set. Action
        /// values are matched as exact strings, so any change to the text makes them stop matching
        /// the standard's value.
        /// </summary>
        const string STOREDQUERY_WSAACTION = "urn:ihe:iti:2007:RegistryStoredQuery";
        const string CROSSGATEWAYQUERY_WSAACTION = "urn:ihe:iti:2007:CrossGatewayQuery";
        const string RETRIEVEDOCUMENTSET_WSAACTION = "urn:ihe:iti:2007:RetrieveDocumentSet";
        const string RETRIEVEIMAGINGDOCUMENTSET_WSAACTION = "urn:ihe:rad:2009:RetrieveImagingDocumentSet";
         
        /// <summary>
        /// This is a public field, not a property, so assigning it never raises PropertyChanged. It
        /// starts as an empty string rather than null, so string calls on it don't hit null before
        /// it is set.
        /// </summary>
        public string CdaDirectory = string.Empty;
        /// <summary>
        /// The list starts empty, so DocumentEntryModels can be enumerated or added to at once.
        /// Only replacing the whole list through the setter notifies; List&lt;T&gt; raises nothing
        /// on Add or Remove.
        /// </summary>
        private List<DocumentEntryModel> documentEntryModels = new List<DocumentEntryModel>();
        /// <summary>
        /// This is the backing field of MessageFilePath. It starts as an empty string, so readers
        /// get "" rather than null before any assignment.
        /// </summary>
        private string messageFilePath = string.Empty;
         
        /// <summary>
        /// The PropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A model that expose an event to notify subscribers that the property has changed
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and invoking it would throw
            // NullReferenceException, so until a view subscribes this method does nothing. Setters
            // never compare old and new values, so assigning the same value again still raises the
            // event.
            if (PropertyChanged != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }
        /// <summary>
        /// This is the backing field of SelectedCDA, a single ContentListModel. Don't confuse it
        /// with selectedCda/SelectedCda further down, a string array whose name differs only in
        /// letter case and which notifies under its own, case-sensitive name.
        /// </summary>
        ContentListModel selectedCDA;
        /// <summary>
        /// Gets or sets the selected CDA.
        /// </summary>
        public ContentListModel SelectedCDA
        {
            get { return selectedCDA; }
            set
            {
                selectedCDA = value;
                // The literal must equal the property name exactly, because listeners match on
                // this string. Renaming the property without changing the literal makes the view
                // silently stop refreshing; the same rule holds for every setter in these classes.
                OnPropertyChanged("SelectedCDA");
            }
        }

        string puid;
        public string PUid
        {
            get { return puid; }
            set
            {
                puid = value;
                OnPropertyChanged("PUid");
            }
        }
        /// <summary>
        /// Cdalist is a List, not an ObservableCollection. Only assigning a new list is announced,
        /// and in-place Add or Remove goes unseen by bindings, unlike CdaTextReportlist,
        /// CdaImgRptWithSRList and Koslist.
        /// </summary>
        List<ContentListModel> cdalist;
        public List<ContentListModel> Cdalist
        {
            get { return cdalist; }
            set
            {
                cdalist = value;
                OnPropertyChanged("Cdalist");
            }
        }
        public List<DocumentEntryModel> DocumentEntryModels
        {
            get { return documentEntryModels; }
            set
            {
                documentEntryModels = value;
                OnPropertyChanged("DocumentEntryModels");
            }
        }
          /// <summary>
          /// The property is named in lower camel case, and the notification string repeats that
          /// exact spelling, so both must change together. The document is held by reference, so
          /// editing its nodes in place raises nothing; assign the property again to notify.
          /// </summary>
          XmlDocument _retrieveDocumentSetRequest;
        public XmlDocument retrieveDocumentSetRequest
        {
            get { return _retrieveDocumentSetRequest; }
            set
            {
                _retrieveDocumentSetRequest = value;
                OnPropertyChanged("retrieveDocumentSetRequest");
            }
        }
        public string MessageFilePath
        {
            get { return messageFilePath; }
            set
            {
                messageFilePath = value;
                OnPropertyChanged("MessageFilePath");
            }
        }
        /// <summary>
        /// TransactionResult, Metadata and SelectedCda store the caller's array reference. Changing
        /// one element raises no event. Assign a new array to make bindings re-read, for example
        /// TransactionResult = new[] { "ok" }.
        /// </summary>
        string[] transactionResult;
        public string[] TransactionResult
        {
            get { return transactionResult; }
            set
            {
                transactionResult = value;
                OnPropertyChanged("TransactionResult");
            }
        }
         
        string[] metadata;
        public string[] Metadata
        {
            get { return metadata; }
            set
            {
                metadata = value;
                OnPropertyChanged("Metadata");
            }
        }
        string[] selectedCda;
        public string[] SelectedCda
        {
            get { return selectedCda; }
            set
            {
                selectedCda = value;
                OnPropertyChanged("SelectedCda");
            }
        }
          /// <summary>
          /// This setter is silent: setting HomeCommunityID raises no PropertyChanged.
          /// DocumentEntryModel carries its own per-entry HomeCommunityID, and nothing here keeps
          /// the two in step.
          /// </summary>
          string homeCommunityID;
        public string HomeCommunityID
        {
            get { return homeCommunityID; }
            set
            {
                homeCommunityID = value;
            }
        }
         /// <summary>
         /// This setter is silent too, so a view bound to ATNAXml shows the old XML text until it
         /// re-reads the property for some other reason.
         /// </summary>
         string _ATNAXml;
        public string ATNAXml
        {
            get { return _ATNAXml; }
            set
            {
                _ATNAXml = value;
            }
        }
        /// <summary>
        /// An ObservableCollection raises CollectionChanged by itself when items are added or
        /// removed, so bindings follow in-place edits. This setter's PropertyChanged covers only
        /// replacing the whole collection. It starts null, so assign one before adding.
        /// </summary>
        ObservableCollection<ContentListModel> cdaTextReportlist;
        public ObservableCollection<ContentListModel> CdaTextReportlist
        {
            get { return cdaTextReportlist; }
            set
            {
                cdaTextReportlist = value;
                OnPropertyChanged("CdaTextReportlist");
            }
        }
        ObservableCollection<ContentListModel> cdaImgRptWithSRList;
        public ObservableCollection<ContentListModel> CdaImgRptWithSRList
        {
            get { return cdaImgRptWithSRList; }
            set
            {
                cdaImgRptWithSRList = value;
                OnPropertyChanged("CdaImgRptWithSRList");
            }
        }
        /// <summary>
        /// Koslist behaves like the two report lists above: it is observable for item changes,
        /// notifies only on replacement, and is null until assigned.
        /// </summary>
        ObservableCollection<ContentListModel> koslist;
        public ObservableCollection<ContentListModel> Koslist
        {
            get { return koslist; }
            set
            {
                koslist = value;
                OnPropertyChanged("Koslist");
            }
        }
        /// <summary>
        /// SelectedKOS, SelectedCDATextReport and SelectedCDAImgRptWithSR each hold one
        /// ContentListModel, separate from the plain-List selection properties SelectedKOSList and
        /// its siblings. Setting one does not update the other.
        /// </summary>
        ContentListModel selectedKOS;
        /// <summary>
        /// Gets or sets the selected KOS.
        /// </summary>
        public ContentListModel SelectedKOS
        {
            get { return selectedKOS; }
            set
            {
                selectedKOS = value;
                OnPropertyChanged("SelectedKOS");
            }
        }

        ContentListModel selectedCDATextReport;

        public ContentListModel SelectedCDATextReport
        {
            get { return selectedCDATextReport; }
            set
            {
                selectedCDATextReport = value;
                OnPropertyChanged("SelectedCDATextReport");
            }
        }
        ContentListModel selectedCDAImgRptWithSR;
        public ContentListModel SelectedCDAImgRptWithSR
        {
            get { return selectedCDAImgRptWithSR; }
            set
            {
                selectedCDAImgRptWithSR = value;
                OnPropertyChanged("SelectedCDAImgRptWithSR");
            }
        }
        /// <summary>
        /// These backing fields default to null, 0 or false, except the two folder fields at the
        /// end. Code that reads XmlStrList, ContentCodeList, CdaFilePath and similar properties
        /// must allow for null until a value is assigned.
        /// </summary>
        List<string> xmlStrList;
        List<AccosiationModel> accosiationrelationship;
        AccosiationModel selectrelationtype;
        List<CodeBase> contentCodeList;
        CodeBase selectedContentTypeCode;
        List<FolderCodeListModel> folderCodeList;
        FolderCodeListModel selectfolderCodeList;
        string xmlLocationModel;
        string patientId;
        string folderassociation;
        string uniqueID;
        string existDocumentUUID;

        List<ContentListModel> selectedCDAList;
        List<ContentListModel> selectedKOSList;
        List<ContentListModel> selectedCDATextReportList;
        List<ContentListModel> selectedCDAImgRptWithSRList;
        SourcePatientInfoModel sourcePerSon;

        string parentDocumentID;

        string metadataFilePath;
        List<string> cdaFilePath;
        List<string> attachFilePath;

        string excuteResult;

        /// <summary>
        /// TabControlIndex and TabControlIdx are two independent integers with near-identical
        /// names. Each notifies under its own name, and neither setter touches the other, so both
        /// start at 0 and can diverge.
        /// </summary>
        int tabControlIndex;
        int tabControlIdx;

        List<FolderCodeListModel> newFolderList;
        FolderCodeListModel selectNewFolderList;
        /// <summary>
        /// These fields are pre-initialised, so SelectExistingFoldercodeList starts as an empty
        /// FolderCodeListModel (all strings null, IsExist false) rather than null.
        /// ExistingFoldercodeList can be added to straight away.
        /// </summary>
        FolderCodeListModel selectExistingFoldercodeList = new FolderCodeListModel();
        ObservableCollection<FolderCodeListModel> existingFoldercodeList = new ObservableCollection<FolderCodeListModel>();
       

        public List<string> XmlStrList
        {
            get { return xmlStrList; }
            set
            {
                xmlStrList = value;
                OnPropertyChanged("XmlStrList");
            }
        }
        public List<AccosiationModel> Accosiationrelationship
        {
            get { return accosiationrelationship; }
            set
            {
                accosiationrelationship = value;
                OnPropertyChanged("Accosiationrelationship");
            }
        }
        public AccosiationModel Selectrelationtype
        {
            get { return selectrelationtype; }
            set
            {
                selectrelationtype = value;
                OnPropertyChanged("Selectrelationtype");
            }
        }
        public List<CodeBase> ContentCodeList
        {
            get { return contentCodeList; }
            set
            {
                contentCodeList = value;
                OnPropertyChanged("ContentCodeList");
            }
        }
        public CodeBase SelectedContentTypeCode
        {
            get { return selectedContentTypeCode; }
            set
            {
                selectedContentTypeCode = value;
                OnPropertyChanged("SelectedContentTypeCode");
            }
        }

        /// <summary>
        /// FolderCodeList changes silently, while SelectfolderCodeList below notifies. Replacing
        /// the list therefore doesn't update a bound list view, though changing the selection does.
        /// </summary>
        public List<FolderCodeListModel> FolderCodeList
        {
            get { return folderCodeList; }
            set
            {
                folderCodeList = value;
            }
        }
        public FolderCodeListModel SelectfolderCodeList
        {
            get { return selectfolderCodeList; }
            set
            {
                selectfolderCodeList = value;
                OnPropertyChanged("SelectfolderCodeList");
            }
        }
        public string XmlLocationModel
        {
            get { return xmlLocationModel; }
            set
            {
                xmlLocationModel = value;
                OnPropertyChanged("XmlLocationModel");
            }
        }
        public string PatientID
        {
            get { return patientId; }
            set
            {
                patientId = value;
                OnPropertyChanged("PatientID");
            }
        }
        
        public string Folderassociation
        {
            get { return folderassociation; }
            set
            {
                folderassociation = value;
                OnPropertyChanged("Folderassociation");
            }
        }
        /// <summary>
        /// UniqueID and ExistDocumentUUID both have silent setters; their values are stored for
        /// later reads and never announced.
        /// </summary>
        public string UniqueID
        {
            get { return uniqueID; }
            set
            {
                uniqueID = value;
            }
        }
        public string ExistDocumentUUID
        {
            get { return existDocumentUUID; }
            set
            {
                existDocumentUUID = value;
            }
        }

        /// <summary>
        /// The four selection lists are plain Lists. Only assigning a new list raises
        /// PropertyChanged, and adding to or removing from an existing one is invisible to
        /// bindings.
        /// </summary>
        public List<ContentListModel> SelectedCDAList
        {
            get { return selectedCDAList; }
            set
            {
                selectedCDAList = value;
                OnPropertyChanged("SelectedCDAList");
            }
        }
        public List<ContentListModel> SelectedKOSList
        {
            get { return selectedKOSList; }
            set
            {
                selectedKOSList = value;
                OnPropertyChanged("SelectedKOSList");
            }
        }
        public List<ContentListModel> SelectedCDATextReportList
        {
            get { return selectedCDATextReportList; }
            set
            {
                selectedCDATextReportList = value;
                OnPropertyChanged("SelectedCDATextReportList");
            }
        }
        public List<ContentListModel> SelectedCDAImgRptWithSRList
        {
            get { return selectedCDAImgRptWithSRList; }
            set
            {
                selectedCDAImgRptWithSRList = value;
                OnPropertyChanged("SelectedCDAImgRptWithSRList");
            }
        }
        /// <summary>
        /// SourcePerSon's setter raises no event, so bindings don't see a replaced
        /// SourcePatientInfoModel.
        /// </summary>
        public SourcePatientInfoModel SourcePerSon
        {
            get { return sourcePerSon; }
            set
            {
                sourcePerSon = value;
            }
        }

        public string ParentDocumentID
        {
            get { return parentDocumentID; }
            set
            {
                parentDocumentID = value;
                OnPropertyChanged("ParentDocumentID");
            }
        }
        /// <summary>
        /// MetadataFilePath, CdaFilePath and AttachFilePath all assign silently. The two path lists
        /// start null, so callers must create them before adding paths.
        /// </summary>
        public string MetadataFilePath
        {
            get { return metadataFilePath; }
            set
            {
                metadataFilePath = value;
            }
        }
        public List<string> CdaFilePath
        {
            get { return cdaFilePath; }
            set
            {
                cdaFilePath = value;
            }
        }

        public List<string> AttachFilePath
        {
            get { return attachFilePath; }
            set
            {
                attachFilePath = value;
            }
        }
        /// <summary>
        /// ExcuteResult notifies on every assignment, including when the same text is set again.
        /// </summary>
        public string ExcuteResult
        {
            get { return excuteResult; }
            set
            {
                excuteResult = value;
                OnPropertyChanged("ExcuteResult");
            }
        }
        public int TabControlIndex
        {
            get { return tabControlIndex; }
            set
            {
                tabControlIndex = value;
                OnPropertyChanged("TabControlIndex");
            }
        }
        public int TabControlIdx
        {
            get { return tabControlIdx; }
            set
            {
                tabControlIdx = value;
                OnPropertyChanged("TabControlIdx");
            }
        }

        public List<FolderCodeListModel> NewFolderList
        {
            get { return newFolderList; }
            set
            {
                newFolderList = value;
                OnPropertyChanged("NewFolderList");
            }
        }
        public FolderCodeListModel SelectNewFolderList
        {
            get { return selectNewFolderList; }
            set
            {
                selectNewFolderList = value;
                OnPropertyChanged("SelectNewFolderList");
            }
        }
        public FolderCodeListModel SelectExistingFoldercodeList
        {
            get { return selectExistingFoldercodeList; }
            set
            {
                selectExistingFoldercodeList = value;
                OnPropertyChanged("SelectExistingFoldercodeList");
            }
        }
        /// <summary>
        /// Replacing ExistingFoldercodeList isn't announced. A view bound to the old instance keeps
        /// watching that one and misses items added to the new one. Adding to or removing from the
        /// current instance does raise CollectionChanged.
        /// </summary>
        public ObservableCollection<FolderCodeListModel> ExistingFoldercodeList
        {
            get { return existingFoldercodeList; }
            set
            {
                existingFoldercodeList = value;
            }
        }
    }


    /// <summary>
    /// Each ContentListModel is one file row for the lists in Model. Filename and FilenameAttach
    /// are independent values, and SelectFile and SelectFileAttach are independent flags, so a row
    /// can have its attachment selected without its main file. Each change notifies under its own
    /// property name.
    /// </summary>
    public class ContentListModel : INotifyPropertyChanged
    {
        string filename;
        string filenameAttach;
        string filepath;
        bool selectFile;
        bool selectFileAttach;
        /// <summary>
        /// The PropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A model that expose an event to notify subscribers that the property has changed
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }
        public string Filename
        {
            get { return filename; }
            set
            {
                filename = value;
                OnPropertyChanged("Filename");
            }
        }
        public string FilenameAttach
        {
            get { return filenameAttach; }
            set
            {
                filenameAttach = value;
                OnPropertyChanged("FilenameAttach");
            }
        }
        public string Filepath
        {
            get { return filepath; }
            set
            {
                filepath = value;
                OnPropertyChanged("Filepath");
            }
        }
        public bool SelectFile
        {
            get { return selectFile; }
            set
            {
                selectFile = value;
                OnPropertyChanged("SelectFile");
            }
        }
        public bool SelectFileAttach
        {
            get { return selectFileAttach; }
            set
            {
                selectFileAttach = value;
                OnPropertyChanged("SelectFileAttach");
            }
        }
    }

    /// <summary>
    /// With DataContractAttribute present, DataContractSerializer writes only members marked
    /// DataMember, so IsChecked is left out. The empty Namespace makes the serialized elements
    /// carry no namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class DocumentEntryModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The PropertyChanged event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A model that expose an event to notify subscribers that the property has changed
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }
        /// <summary>
        /// IsChecked has no DataMember attribute, so this checkbox state exists only in memory and
        /// is not carried through data-contract serialization.
        /// </summary>
        bool _IsChecked;
        /// <summary>
        /// All properties are virtual, so DocumentEntryModel2 and other subclasses can override
        /// them. An override that doesn't call OnPropertyChanged stops that property's
        /// notification.
        /// </summary>
        public virtual bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                _IsChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
        private string _SubmissionSetEntryUUID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string SubmissionSetEntryUUID
        {
            get { return _SubmissionSetEntryUUID; }
            set
            {
                _SubmissionSetEntryUUID = value;
                OnPropertyChanged("SubmissionSetEntryUUID");
            }
        }
        private string _EntryUUID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string EntryUUID
        {
            get { return _EntryUUID; }
            set
            {
                _EntryUUID = value;
                OnPropertyChanged("EntryUUID");
            }
        }
        private string _DocumentUniqueId;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string DocumentUniqueId
        {
            get { return _DocumentUniqueId; }
            set
            {
                _DocumentUniqueId = value;
                OnPropertyChanged("DocumentUniqueId");
            }
        }
        private string _RepositoryID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string RepositoryID
        {
            get { return _RepositoryID; }
            set
            {
                _RepositoryID = value;
                OnPropertyChanged("RepositoryID");
            }
        }
        private string _HomeCommunityID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string HomeCommunityID
        {
            get { return _HomeCommunityID; }
            set
            {
                _HomeCommunityID = value;
                OnPropertyChanged("HomeCommunityID");
            }
        }
        private string _ClassCode;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string ClassCode
        {
            get { return _ClassCode; }
            set
            {
                _ClassCode = value;
                OnPropertyChanged("ClassCode");
            }
        }
        private string _TypeCode;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string TypeCode
        {
            get { return _TypeCode; }
            set
            {
                _TypeCode = value;
                OnPropertyChanged("TypeCode");
            }
        }
        private string _PracticeSettingCode;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string PracticeSettingCode
        {
            get { return _PracticeSettingCode; }
            set
            {
                _PracticeSettingCode = value;
                OnPropertyChanged("PracticeSettingCode");
            }
        }
        /// <summary>
        /// CreationTime, like Size below, is held as plain text with no parsing or range check.
        /// Whatever string is assigned, including null or "", is read back unchanged.
        /// </summary>
        private string _CreationTime;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string CreationTime
        {
            get { return _CreationTime; }
            set
            {
                _CreationTime = value;
                OnPropertyChanged("CreationTime");
            }
        }
        private string _HealthcareFacilityTypeCode;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string HealthcareFacilityTypeCode
        {
            get { return _HealthcareFacilityTypeCode; }
            set
            {
                _HealthcareFacilityTypeCode = value;
                OnPropertyChanged("HealthcareFacilityTypeCode");
            }
        }
        /// <summary>
        /// EventCodeList is a single string, not a collection. Several codes in it would have to be
        /// packed into that one string by whoever sets it.
        /// </summary>
        private string _EventCodeList;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string EventCodeList
        {
            get { return _EventCodeList; }
            set
            {
                _EventCodeList = value;
                OnPropertyChanged("EventCodeList");
            }
        }
        private string _ConfidentialityCode;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string ConfidentialityCode
        {
            get { return _ConfidentialityCode; }
            set
            {
                _ConfidentialityCode = value;
                OnPropertyChanged("ConfidentialityCode");
            }
        }
        private string _AuthorPerson;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string AuthorPerson
        {
            get { return _AuthorPerson; }
            set
            {
                _AuthorPerson = value;
                OnPropertyChanged("AuthorPerson");
            }
        }
        private string _FormatCode;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string FormatCode
        {
            get { return _FormatCode; }
            set
            {
                _FormatCode = value;
                OnPropertyChanged("FormatCode");
            }
        }
        private string _Title;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                OnPropertyChanged("Title");
            }
        }
        private string _MimeType;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string MimeType
        {
            get { return _MimeType; }
            set
            {
                _MimeType = value;
                OnPropertyChanged("MimeType");
            }
        }
        private string _SourcePatientInfo;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string SourcePatientInfo
        {
            get { return _SourcePatientInfo; }
            set
            {
                _SourcePatientInfo = value;
                OnPropertyChanged("SourcePatientInfo");
            }
        }
        private string _PatientUID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string PatientUID
        {
            get { return _PatientUID; }
            set
            {
                _PatientUID = value;
                OnPropertyChanged("PatientUID");
            }
        }
        private string _SourcePatientID;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string SourcePatientID
        {
            get { return _SourcePatientID; }
            set
            {
                _SourcePatientID = value;
                OnPropertyChanged("SourcePatientID");
            }
        }
        private string _Size;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string Size
        {
            get { return _Size; }
            set
            {
                _Size = value;
                OnPropertyChanged("Size");
            }
        }
        private string _AuthorInstitution;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string AuthorInstitution
        {
            get { return _AuthorInstitution; }
            set
            {
                _AuthorInstitution = value;
                OnPropertyChanged("AuthorInstitution");
            }
        }
        /// <summary>
        /// PartWithDrawal_Organization and PartWithDrawal_Department store array references. The
        /// getter hands back the same instance, so editing an element changes this entry without
        /// raising PropertyChanged.
        /// </summary>
        private string[] _PartWithDrawal_Organization;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual string[] PartWithDrawal_Organization
        {
            get { return _PartWithDrawal_Organization; }
            set
            {
                _PartWithDrawal_Organization = value;
                OnPropertyChanged("PartWithDrawal_Organization");
            }
        }
        private string[] _PartWithDrawal_Department;
        [System.Runtime.Serialization.DataMemberAttribute()]
         public virtual string[] PartWithDrawal_Department
        {
            get { return _PartWithDrawal_Department; }
            set
            {
                _PartWithDrawal_Department = value;
                OnPropertyChanged("PartWithDrawal_Department");
            }
        }
    }

    /// <summary>
    /// DocumentEntryModel2 adds ReferenceIdList and notifies through the base class's protected
    /// OnPropertyChanged. All inherited properties, including the non-serialized IsChecked, behave
    /// exactly as in DocumentEntryModel.
    /// </summary>
    public class DocumentEntryModel2 : DocumentEntryModel
    {
        private string[] _ReferenceIdList;
        [System.Runtime.Serialization.DataMemberAttribute()]
         public virtual string[] ReferenceIdList
        {
            get { return _ReferenceIdList; }
            set
            {
                _ReferenceIdList = value;
                OnPropertyChanged("ReferenceIdList");
            }
        }
    }

    /// <summary>
    /// DocumentEntry holds an entry UUID and a document ID with plain get/set and no change events,
    /// so a view won't refresh when either value changes.
    /// </summary>
    public class DocumentEntry
    {
        private string entryUUID;
        private string documentID;

        public string EntryUUID
        {
            get { return entryUUID; }
            set { entryUUID = value; }
        }

        public string DocumentID
        {
            get { return documentID; }
            set { documentID = value; }
        }
    }

    /// <summary>
    /// AccosiationModel holds one Relationtype string. It has no notification, so editing
    /// Relationtype on an item already shown does not refresh the view.
    /// </summary>
    public class AccosiationModel
    {
        public AccosiationModel(){}
        string relationtype;

        public string Relationtype
        {
            get { return relationtype; }
            set { relationtype = value; }
        }
    }

    /// <summary>
    /// CodeBase is a code triple of display name, code and coding scheme. It has no change events
    /// and no validation, and each part may be null.
    /// </summary>
    public class CodeBase
    {
        private string displayName;
        private string code;
        private string codingScheme;

        public CodeBase()
        {
        }
        /// <summary>
        /// 複製codeBase
        /// </summary>
        /// <param name="codeBase">複製codeBase</param>
        public CodeBase(CodeBase codeBase)
        {
            // This constructor copies the three strings through their properties. Strings are
            // immutable, so later edits to either object leave the other unchanged. A null
            // argument throws NullReferenceException on this first line.
            Code = codeBase.Code;
            CodingScheme = codeBase.CodingScheme;
            DisplayName = codeBase.DisplayName;
        }
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string CodingScheme
        {
            get { return codingScheme; }
            set { codingScheme = value; }
        }
    }

    /// <summary>
    /// FolderCodeListModel adds folder fields on top of the inherited code triple, and like
    /// CodeBase it raises no change events.
    /// </summary>
    public class FolderCodeListModel : CodeBase
    {
        public FolderCodeListModel() : base()
        {
        }
        /// <summary>
        /// Only Code, CodingScheme and DisplayName are copied. Title, Description, EntryUUID and
        /// LastUpdateTime stay null, and IsExist stays false, even when the argument is itself a
        /// FolderCodeListModel with IsExist true.
        /// </summary>
        public FolderCodeListModel(CodeBase codebase): base(codebase)
        {
        }
        string title;
        string description;
        bool isExist;
        string entryUUID;
        /// <summary>
        /// LastUpdateTime is plain text like the rest, with no time parsing or format check here.
        /// </summary>
        string lastUpdateTime;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public bool IsExist
        {
            get { return isExist; }
            set { isExist = value; }
        }
        public string EntryUUID
        {
            get { return entryUUID; }
            set { entryUUID = value; }
        }
        public string LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }
    }

    /// <summary>
    /// Withdrawal holds two string arrays with plain accessors. The setters store the caller's
    /// array and the getters return that same instance, so edits made through either reference are
    /// shared.
    /// </summary>
    public class Withdrawal
    {
        public Withdrawal() {} 
        string[] withdrawalOrganizations;
        string[] withdrawalDepartmentCodes;

        public string[] WithdrawalOrganizations
        {
            get { return withdrawalOrganizations; }
            set
            {
                withdrawalOrganizations = value;
            }
        }
        public string[] WithdrawalDepartmentCodes
        {
            get { return withdrawalDepartmentCodes; }
            set
            {
                withdrawalDepartmentCodes = value;
            }
        }
    }
}
