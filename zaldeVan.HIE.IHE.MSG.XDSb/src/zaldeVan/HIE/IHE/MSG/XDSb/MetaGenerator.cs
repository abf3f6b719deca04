/*
 * Builds an XDS.b ProvideAndRegisterDocumentSet request from model lists the caller fills first:
 * the document models, attachment models, authors, patient person data, source patient data and
 * the folder settings. The caller then calls CreateProvideAndRegisterDocumentSet or
 * CreateProvideAndRegisterDocumentSetRequest. SetSubmitObjectsRequest runs CreateMetaData, which
 * builds document entries, one submission set, an optional relationship association, attachment
 * entries, folder objects and associations, and lastly object references collected from the scheme
 * ids already used. Every piece collects in instance lists, and several scratch slot lists are
 * shared, filled and cleared by consecutive builders, so the call order inside CreateMetaData
 * matters. The lists are never reset, so a second build on the same instance appends to the
 * objects from the first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    using zaldeVan.GLOBAL.COM.UTIL;
    using zaldeVan.GLOBAL.Model.COM.Vocabulary;

    /// <summary>
    /// Keeps the whole state of a request build in fields. Most builder methods take no arguments
    /// and read the current model through metaInfodata, metaAuthordata and personbaseInfoData.
    /// </summary>
    internal class MetaGenerator
    {
        /// <summary>
        /// Holds the entry most recently built by createExtrinsic or createExtrinsicAttach. Each of
        /// those calls replaces it with a new object before adding that object to
        /// extrinsicObjectTypeList.
        /// </summary>
        private ExtrinsicObjectType extrinsicObjectType = new ExtrinsicObjectType();

        /// <summary>
        /// SetAuthorInfo sets this to the last element of authorModel. It must be non-null before
        /// createSubmissionSet runs, because the author classification code reads its
        /// AuthorInstitution, AuthorRole and AuthorSprecialty lists without a null check.
        /// </summary>
        private AuthorModel metaAuthordata;

        /// <summary>
        /// Input list. Only its last element is ever used, through SetAuthorInfo.
        /// </summary>
        private List<AuthorModel> authorModel = new List<AuthorModel>();

        /// <summary>
        /// Each element becomes one document entry with the full slot set. The list needs at least
        /// one element, or metaInfodata is still null when createSubmissionSet reads Title.
        /// </summary>
        private List<MetaInfoModel> metaInfoModel = new List<MetaInfoModel>();

        /// <summary>
        /// Each element becomes an entry with the reduced slot set. These entries are built after
        /// the submission set and after the relationship association.
        /// </summary>
        private List<MetaInfoModel> attachInfoModel = new List<MetaInfoModel>();

        /// <summary>
        /// Cursor over the current model that nearly every builder reads. While the submission set
        /// and the relationship association are built it still points at the last element of
        /// metaInfoModel. The attachment loop then moves it, so the folder identifiers use the last
        /// attachment when there is one.
        /// </summary>
        private MetaInfoModel metaInfodata;

        /// <summary>
        /// Every entry built, main entries first and then attachments. createAssociation pairs
        /// position i here with documentID[i], and the request pairs it with the document bytes.
        /// </summary>
        private List<ExtrinsicObjectType> extrinsicObjectTypeList = new List<ExtrinsicObjectType>();

        /// <summary>
        /// Only DocumentID is used. Each entry overwrites it, so after the loops it holds the id of
        /// the last entry built, and the folder associations use that id.
        /// </summary>
        private DocumentEntry documentEntry = new DocumentEntry();

        /// <summary>
        /// Scratch list cleared at the start of each slot build. Callers copy it with ToArray at
        /// once, so later clears do not change slots already assigned.
        /// </summary>
        private List<SlotType1> extrinsicSlotTypeList = new List<SlotType1>();

        /// <summary>
        /// The last element of personBaseList, set by SetPersonbase. The patient id helpers
        /// dereference it, so the list must not be empty.
        /// </summary>
        private PersonBase personbaseInfoData;

        private List<PersonBase> personBaseList = new List<PersonBase>();

        /// <summary>
        /// Gets the classifications of the current entry (cleared for each entry) plus the
        /// submission set and folder sub-classifications. SetSubmitObjectsRequest does not emit
        /// this list directly.
        /// </summary>
        private List<ClassificationType> classificationTypeList = new List<ClassificationType>();

        /// <summary>
        /// Shared slot scratch list. Several builders fill it and clear it after copying, and
        /// CreateExtrinsicClassificationList relies on it already being empty when it starts.
        /// </summary>
        private List<SlotType1> classificationSlotList = new List<SlotType1>();

        private SourcePatientInfoModel sourcePatientdata;

        private List<SourcePatientInfoModel> sourcePatientInfoModelList = new List<SourcePatientInfoModel>();

        /// <summary>
        /// The external identifiers of the current entry. It is cleared for each entry and copied
        /// into the entry's array.
        /// </summary>
        private List<ExternalIdentifierType> externalIdentifierType = new List<ExternalIdentifierType>();

        private List<SlotType1> externalIdentifierSlotList = new List<SlotType1>();

        // for ObjectLibrary Folder
        private List<RegistryPackageType> registryPackageTypeList = new List<RegistryPackageType>();

        /// <summary>
        /// Scratch slot list shared by the submission set slots, the submission set classifications
        /// and the folder. Each user clears it before filling it.
        /// </summary>
        private List<SlotType1> registryClassificationSlotList = new List<SlotType1>();

        /// <summary>
        /// Accumulates the submission set classifications. The submission set keeps a ToArray
        /// snapshot of it.
        /// </summary>
        private List<ClassificationType> registryClassificationTypeList = new List<ClassificationType>();

        private List<ExternalIdentifierType> registryExternalIdentifierList = new List<ExternalIdentifierType>();

        /// <summary>
        /// HasMember associations from submission set membership and from folder handling. They are
        /// emitted before the relationship associations.
        /// </summary>
        private List<AssociationType1> associationTypeList = new List<AssociationType1>();

        /// <summary>
        /// Holds at most one association per build, added by createAssociationRelationshipAPND.
        /// </summary>
        private List<AssociationType1> associationRelationTypeList = new List<AssociationType1>();

        /// <summary>
        /// ObjectRef entries with distinct ids, added only through AddObjectRefIDtoList. They are
        /// emitted first in the registry object list.
        /// </summary>
        private List<ObjectRefType> objectRefTypeList = new List<ObjectRefType>();

        /// <summary>
        /// The submission set sub-classification made by CreateSubClassification.
        /// CreateObjectRefType turns its classificationNode into an ObjectRef.
        /// </summary>
        private List<ClassificationType> submissionClassificationTypeList = new List<ClassificationType>();

        /// <summary>
        /// The folder sub-classification made by CreateSubFolderClassificationList. Its
        /// classificationNode also becomes an ObjectRef.
        /// </summary>
        private List<ClassificationType> subFolderClassificationList = new List<ClassificationType>();

        /// <summary>
        /// When non-null, creataFolder and CreateFolderAssociation switch to the branch that links
        /// an existing document into an existing folder.
        /// </summary>
        private string existDocumentUUID;
        /// <summary>
        /// Id of an already registered folder. It is the source object of folder membership
        /// associations in the existing-folder branches and is also added as an ObjectRef.
        /// </summary>
        private string folderassociation;
        /// <summary>
        /// Reused across calls. Each CreateProvideAndRegisterDocumentSet overload replaces its
        /// SubmitObjectsRequest.
        /// </summary>
        public ProvideAndRegisterDocumentSetRequestType provideAndRegisterDocumentSetRequestType = new ProvideAndRegisterDocumentSetRequestType();

        /// <summary>
        /// Only its Count is read, to choose the folder branch. A non-zero count with
        /// selectedNewFolderList empty creates a new folder.
        /// </summary>
        private ObservableCollection<FolderCodeListModel> createFolderCodeList = new ObservableCollection<FolderCodeListModel>();

        /// <summary>
        /// A non-zero Count together with an empty existingSelectedFolderList also creates a new
        /// folder, using the three-association variant in CreateFolderAssociation.
        /// </summary>
        private List<FolderCodeListModel> selectedNewFolderList = new List<FolderCodeListModel>();

        /// <summary>
        /// Never cleared, so each call to CreateRegistryPackageFolderClassificationList adds one
        /// classification and returns everything added so far.
        /// </summary>
        private List<ClassificationType> registryFolderClassificationList = new List<ClassificationType>();

        private List<ExternalIdentifierType> registryFolderExternalIdentifierList = new List<ExternalIdentifierType>();

        /// <summary>
        /// New folder packages from CreateRegistryObjectFolder. They are emitted after the document
        /// entries.
        /// </summary>
        private List<RegistryPackageType> registryPackageTypeFolderList = new List<RegistryPackageType>();
        /// <summary>
        /// Entry ids in the order the entries were built. createAssociation reads it by the same
        /// index as extrinsicObjectTypeList.
        /// </summary>
        private List<string> documentID = new List<string>();
        /// <summary>
        /// SetContentTypeCode fills this in place from the current model's ContentTypeCode before
        /// the submission set content type classification is built.
        /// </summary>
        private CodeBase submissonSetContentTypeCode;
        private string parentDocumentID;
        /// <summary>
        /// Supplies Code and CodingScheme for the new folder's classification. The default instance
        /// is a new FolderCodeListModel with whatever defaults that type has.
        /// </summary>
        private FolderCodeListModel folderCodeListInfo = new FolderCodeListModel();
        /// <summary>
        /// A non-zero Count, when no new folder applies, makes the new entry a member of the folder
        /// named by folderassociation.
        /// </summary>
        private List<FolderCodeListModel> existingSelectedFolderList = new List<FolderCodeListModel>();

        public string ExistDocumentUUID
        {
            get { return this.existDocumentUUID; }
            set { this.existDocumentUUID = value; }
        }

        public string Folderassociation
        {
            get { return this.folderassociation; }
            set { this.folderassociation = value; }
        }

        public List<FolderCodeListModel> ExistingSelectedFolderList
        {
            get { return this.existingSelectedFolderList; }
            set { this.existingSelectedFolderList = value; }
        }

        public FolderCodeListModel FolderCodeListInfo
        {
            get { return this.folderCodeListInfo; }
            set { this.folderCodeListInfo = value; }
        }

        public List<string> DocumentID
        {
            get { return this.documentID; }
            set { this.documentID = value; }
        }

        public List<PersonBase> PersonBaseList
        {
            get { return this.personBaseList; }
            set { this.personBaseList = value; }
        }

        public List<AuthorModel> AuthorModel
        {
            get { return this.authorModel; }
            set { this.authorModel = value; }
        }

        public AuthorModel MetaAuthordata
        {
            get { return this.metaAuthordata; }
            set { this.metaAuthordata = value; }
        }

        public ExtrinsicObjectType ExtrinsicObjectType
        {
            get { return this.extrinsicObjectType; }
            set { this.extrinsicObjectType = value; }
        }

        public List<MetaInfoModel> MetaInfoModel
        {
            get { return this.metaInfoModel; }
            set { this.metaInfoModel = value; }
        }

        public List<MetaInfoModel> AttachInfoModel
        {
            get { return this.attachInfoModel; }
            set { this.attachInfoModel = value; }
        }

        public List<ExtrinsicObjectType> ExtrinsicObjectTypeList
        {
            get { return this.extrinsicObjectTypeList; }
            set { this.extrinsicObjectTypeList = value; }
        }

        /// <summary>
        /// Each iteration overwrites metaAuthordata, so the last author wins. An empty list leaves
        /// the previous value, possibly null, in place.
        /// </summary>
        public void SetAuthorInfo()
        {
            foreach (AuthorModel author in this.authorModel)
            {
                this.metaAuthordata = author;
            }
        }

        /// <summary>
        /// Same last-one-wins rule for the patient person. With an empty list personbaseInfoData
        /// stays null and the patient id helpers fail.
        /// </summary>
        public void SetPersonbase()
        {

            foreach (PersonBase author in this.personBaseList)
            {
                this.personbaseInfoData = author;
            }
        }

        public DocumentEntry DocumentEntry
        {
            get { return this.documentEntry; }
            set { this.documentEntry = value; }
        }

        public List<SlotType1> ExtrinsicSlotTypeList
        {
            get { return this.extrinsicSlotTypeList; }
            set { this.extrinsicSlotTypeList = value; }
        }

        public List<ClassificationType> ClassificationTypeList
        {
            get { return this.classificationTypeList; }
            set { this.classificationTypeList = value; }
        }

        public List<SlotType1> ClassificationSlotList
        {
            get { return this.classificationSlotList; }
            set { this.classificationSlotList = value; }
        }

        public List<SourcePatientInfoModel> SourcePatientInfoModelList
        {
            get { return this.sourcePatientInfoModelList; }
            set { this.sourcePatientInfoModelList = value; }
        }

        public List<ExternalIdentifierType> ExternalIdentifierType
        {
            get { return this.externalIdentifierType; }
            set { this.externalIdentifierType = value; }
        }

        public List<SlotType1> ExternalIdentifierSlotList
        {
            get { return this.externalIdentifierSlotList; }
            set { this.externalIdentifierSlotList = value; }
        }

        public List<RegistryPackageType> RegistryPackageTypeList
        {
            get { return this.registryPackageTypeList; }
            set { this.registryPackageTypeList = value; }
        }

        public CodeBase SubmissonSetContentTypeCode
        {
            get { return this.submissonSetContentTypeCode; }
            set { this.submissonSetContentTypeCode = value; }
        }

        public List<ClassificationType> RegistryClassificationTypeList
        {
            get { return this.registryClassificationTypeList; }
            set { this.registryClassificationTypeList = value; }
        }

        public List<ExternalIdentifierType> RegistryExternalIdentifierList
        {
            get { return this.registryExternalIdentifierList; }
            set { this.registryExternalIdentifierList = value; }
        }

        public List<AssociationType1> AssociationTypeList
        {
            get { return this.associationTypeList; }
            set { this.associationTypeList = value; }
        }

        public List<AssociationType1> AssociationRelationTypeList
        {
            get { return this.associationRelationTypeList; }
            set { this.associationRelationTypeList = value; }
        }

        public List<ObjectRefType> ObjectRefTypeList1
        {
            get { return this.objectRefTypeList; }
            set { this.objectRefTypeList = value; }
        }

        public List<ClassificationType> SubmissionClassificationTypeList
        {
            get { return this.submissionClassificationTypeList; }
            set { this.submissionClassificationTypeList = value; }
        }

        public ObservableCollection<FolderCodeListModel> CreateFolderCodeList
        {
            get { return this.createFolderCodeList; }
            set { this.createFolderCodeList = value; }
        }

        public List<FolderCodeListModel> SelectedNewFolderList
        {
            get { return this.selectedNewFolderList; }
            set { this.selectedNewFolderList = value; }
        }

        public string ParentDocumentID
        {
            get { return this.parentDocumentID; }
            set { this.parentDocumentID = value; }
        }

        /// <summary>
        /// The order is required. Main entries must exist before the submission set and the
        /// relationship lookup. Attachments come after the relationship lookup, so it sees only
        /// main entries. Folder handling needs the submission set id and the last entry id.
        /// createAssociation runs after creataFolder may have emptied the entry list.
        /// CreateObjectRefType must run last because it scans everything built before it.
        /// </summary>
        public void CreateMetaData()
        {
            var registryPackageTypeId = string.Empty;
            this.SetExtrinsicMeta();

            registryPackageTypeId = this.createSubmissionSet();

            // metaInfodata still points at the last main document model here, so only that model's
            // relationship target is used.
            if (!string.IsNullOrEmpty(this.metaInfodata.AssociationRelationAPNDentryUUID))
            {
                this.createAssociationRelationshipAPND(this.metaInfodata.AssociationRelationAPNDentryUUID);
            }

            // From here on metaInfodata follows the attachment models, and everything read from it
            // later, such as the folder unique id source, comes from the last attachment when any
            // exist.
            foreach (MetaInfoModel attachInfo in this.attachInfoModel)
            {
                this.metaInfodata = attachInfo;
                this.createExtrinsicAttach();
            }

            // documentEntry.DocumentID now holds the id of the last entry built, attachment or
            // main, and the folder associations use that id.
            this.creataFolder();
            // Adds one association per remaining entry. In the existing-document branch
            // creataFolder has already emptied the entry list, so none are added.
            this.createAssociation(registryPackageTypeId);
            this.CreateObjectRefType();
        }

        public void SetExtrinsicMeta()
        {
            this.SetPersonbase();
            foreach (MetaInfoModel documentInfo in this.metaInfoModel)
            {
                this.metaInfodata = documentInfo;
                this.createExtrinsic();
            }
        }

        /// <summary>
        /// Builds the request with the given document bytes and returns it as XML text from the
        /// project's XmlSerializer helper.
        /// </summary>
        public string CreateProvideAndRegisterDocumentSetRequest(List<byte[]> DocumentByteList)
        {
            var returnString = string.Empty;
            ProvideAndRegisterDocumentSetRequestType returndata = this.CreateProvideAndRegisterDocumentSet(DocumentByteList);
            returnString = XmlSerializer<ProvideAndRegisterDocumentSetRequestType>.Serialize(returndata);
            return returnString;
        }

        /// <summary>
        /// Leaves Document at its previous value, which is null on a fresh instance, so no document
        /// bytes are attached by this overload.
        /// </summary>
        public ProvideAndRegisterDocumentSetRequestType CreateProvideAndRegisterDocumentSet()
        {
            this.provideAndRegisterDocumentSetRequestType.SubmitObjectsRequest = new SubmitObjectsRequest();
            this.provideAndRegisterDocumentSetRequestType.SubmitObjectsRequest = this.CreateSubmitObjectsRequest();

            return this.provideAndRegisterDocumentSetRequestType;
        }

        /// <summary>
        /// DocumentByteList is matched to entries by position and must have at least one element
        /// per entry. Fewer elements raises an out-of-range exception, and extra elements are
        /// ignored.
        /// </summary>
        public ProvideAndRegisterDocumentSetRequestType CreateProvideAndRegisterDocumentSet(List<byte[]> DocumentByteList)
        {
            this.provideAndRegisterDocumentSetRequestType.SubmitObjectsRequest = new SubmitObjectsRequest();
            this.provideAndRegisterDocumentSetRequestType.SubmitObjectsRequest = this.CreateSubmitObjectsRequest();
            // The filter uses an exact type match and keeps the registry order, main entries first
            // and then attachments. For example, two main entries and one attachment take bytes 0
            // and 1 for the main entries and byte 2 for the attachment.
            List<string> documentUUIDList = this.provideAndRegisterDocumentSetRequestType.SubmitObjectsRequest.RegistryObjectList.Where(w => w.GetType() == typeof(ExtrinsicObjectType)).Select(s => s.id).ToList();

            List<ProvideAndRegisterDocumentSetRequestTypeDocument> providerList = new List<ProvideAndRegisterDocumentSetRequestTypeDocument>();
            // Each id is paired with its position so that the same index selects the matching byte
            // array.
            foreach (var id in documentUUIDList.Select((value, index) => new { value, index }))
            {
                providerList.Add(new ProvideAndRegisterDocumentSetRequestTypeDocument() { id = id.value, Value = DocumentByteList[id.index] });
            }

            this.provideAndRegisterDocumentSetRequestType.Document = providerList.ToArray();
            return this.provideAndRegisterDocumentSetRequestType;
        }

        /// <summary>
        /// Returns a List&lt;type&gt;, typed as IList, holding the elements whose runtime type name
        /// equals type's name exactly. Subclasses are excluded because the names are compared, not
        /// assignability.
        /// </summary>
        public static IList CastingIdentifiableTypeList(System.Type type, IdentifiableType[] identifiableArr)
        {

            var oldType = type.ToString();

            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));

            foreach (IdentifiableType iT in identifiableArr)
            {
                if (oldType.Equals(iT.GetType().ToString()))
                {
                    IdentifiableType temp = (IdentifiableType)Activator.CreateInstance(type);
                    list.Add(iT);
                }
            }

            return list;
        }

        public SubmitObjectsRequest CreateSubmitObjectsRequest()
        {
            // SetSubmitObjectsRequest runs the whole metadata build, so calling this method is
            // what fills every list on the instance.
            SubmitObjectsRequest submitObjectsRequest = new SubmitObjectsRequest();
            submitObjectsRequest.RegistryObjectList = this.SetSubmitObjectsRequest().Items;

            return submitObjectsRequest;
        }

        public RegistryObjectListType SetSubmitObjectsRequest()
        {
            // Every object list is filled from here. When an entry is added to an existing
            // folder, creataFolder clears objectRefTypeList and
            // extrinsicObjectTypeList first, so those two lists may be empty by the time they are
            // copied below.
            this.CreateMetaData();
            // The concatenation order fixes the order of the registry object list: object refs,
            // submission set, its sub-classification, entries, new folders, folder
            // sub-classifications, membership associations and then relationship associations.
            var registryObjectListType = new RegistryObjectListType();
            List<IdentifiableType> identifiableType = new List<IdentifiableType>();
            for (int i = 0; i < this.objectRefTypeList.Count; i++)
            {
                identifiableType.Add(this.objectRefTypeList[i]);
            }

            for (int i = 0; i < this.registryPackageTypeList.Count; i++)
            {
                identifiableType.Add(this.registryPackageTypeList[i]);
            }

            for (int i = 0; i < this.submissionClassificationTypeList.Count; i++)
            {
                identifiableType.Add(this.submissionClassificationTypeList[i]);
            }

            for (int i = 0; i < this.extrinsicObjectTypeList.Count; i++)
            {
                identifiableType.Add(this.extrinsicObjectTypeList[i]);
            }

            for (int i = 0; i < this.registryPackageTypeFolderList.Count; i++)
            {
                identifiableType.Add(this.registryPackageTypeFolderList[i]);
            }

            for (int i = 0; i < this.subFolderClassificationList.Count; i++)
            {
                identifiableType.Add(this.subFolderClassificationList[i]);
            }

            for (int i = 0; i < this.associationTypeList.Count; i++)
            {
                identifiableType.Add(this.associationTypeList[i]);
            }

            for (int i = 0; i < this.associationRelationTypeList.Count; i++)
            {
                identifiableType.Add(this.associationRelationTypeList[i]);
            }

            registryObjectListType.Items = identifiableType.ToArray();
            return registryObjectListType;
        }

        /// <summary>
        /// Works like createExtrinsic, but does not refresh metaAuthordata, which was already set
        /// by the main entries, and uses the reduced slot set.
        /// </summary>
        private void createExtrinsicAttach()
        {

            // Each entry gets a fresh urn:uuid id. The id is stored on documentEntry and appended
            // to documentID so that association building can reach it by index.
            var DocumentIdValue = getUUID();
            this.documentEntry.DocumentID = DocumentIdValue;
            this.documentID.Add(this.documentEntry.DocumentID.ToString());

            this.extrinsicObjectType = this.SetExtrinsicObjectType(this.documentEntry.DocumentID, Vocabulary.EXTRINSICOBJECT_DOCUMENTENTRY_OBJECTYPE);
            this.extrinsicObjectType.Name = this.SetNameSlot(this.metaInfodata.Title);
            this.extrinsicObjectType.Slot = this.CreateExtrinsicSlotTypeListAttach().ToArray();
            this.extrinsicObjectType.Classification = this.CreateExtrinsicClassificationList(this.documentEntry.DocumentID).ToArray();
            this.extrinsicObjectType.ExternalIdentifier = this.CreateExtrinsicExternalIdentifierList(this.documentEntry.DocumentID).ToArray();
            this.extrinsicObjectTypeList.Add(this.extrinsicObjectType);
        }

        private void createExtrinsic()
        {
            // Runs again for every entry and resolves to the same last author each time, unless
            // authorModel changed between calls.
            this.SetAuthorInfo();
            this.documentEntry.DocumentID = getUUID();
            this.documentID.Add(this.documentEntry.DocumentID.ToString());

            this.extrinsicObjectType = this.SetExtrinsicObjectType(this.documentEntry.DocumentID, Vocabulary.EXTRINSICOBJECT_DOCUMENTENTRY_OBJECTYPE);
            this.extrinsicObjectType.Name = this.SetNameSlot(this.metaInfodata.Title);
            this.extrinsicObjectType.Slot = this.CreateExtrinsicSlotTypeList().ToArray();
            this.extrinsicObjectType.Classification = this.CreateExtrinsicClassificationList(this.documentEntry.DocumentID).ToArray();
            this.extrinsicObjectType.ExternalIdentifier = this.CreateExtrinsicExternalIdentifierList(this.documentEntry.DocumentID).ToArray();
            this.extrinsicObjectTypeList.Add(this.extrinsicObjectType);
        }

        /// <summary>
        /// The submission set takes its name from the title of the current model, which is the last
        /// main document. The returned id is the source object of the membership associations.
        /// </summary>
        private string createSubmissionSet()
        {
            RegistryPackageType registryPackageType = new RegistryPackageType();
            registryPackageType.id = getUUID();
            registryPackageType.Name = this.SetNameSlot(this.metaInfodata.Title);
            registryPackageType.Slot = this.CreateSubmissionSetSlotList().ToArray();
            registryPackageType.Classification = this.CreateRegistryPackageSubmissionSetClassificationList(registryPackageType.id).ToArray();
            registryPackageType.ExternalIdentifier = this.CreateRegistryExternalIdentifierList(registryPackageType.id).ToArray();
            this.registryPackageTypeList.Add(registryPackageType);
            // Adds the submission set sub-classification after the package is stored.
            // CreateFolderAssociation later reads this package back through
            // registryPackageTypeList.Last().
            this.CreateSubClassification(registryPackageType.id);
            return registryPackageType.id;
        }

        /// <summary>
        /// Returns the shared scratch list itself. The caller copies it with ToArray at once,
        /// before CreateRegistryPackageSubmissionSetClassificationList clears it again.
        /// </summary>
        private List<SlotType1> CreateSubmissionSetSlotList()
        {
            this.registryClassificationSlotList.Clear();
            // The submission time is the local clock formatted as 14 digits, year through seconds,
            // with no time zone.
            SlotType1 SubmissionTime = this.SetSlotType(Vocabulary.SLOT_NAME_SUBMISSIONTIME, new string[] { DateTime.Now.ToString("yyyyMMddHHmmss") });
            this.registryClassificationSlotList.Add(SubmissionTime);
            SlotType1 IntendedRecipient;
            // A null recipient leaves the recipient slot out, so the submission set carries only
            // the submission time.
            if (this.metaInfodata.IntendedRecipient != null)
            {
                IntendedRecipient = this.SetSlotType(Vocabulary.SLOT_NAME_INTENDEDRECIPIENT, new string[] { this.metaInfodata.IntendedRecipient });
                this.registryClassificationSlotList.Add(IntendedRecipient);
            }

            return this.registryClassificationSlotList;
        }


        private void creataFolder()
        {
            // To check whether new document is created or additional document is created.
            if (this.existDocumentUUID == null)
            {
                // The branches are checked in order. For example, with three new folder codes, no
                // selected new folders and one existing folder, only the first branch runs.
                if (this.createFolderCodeList.Count > 0 && this.selectedNewFolderList.Count < 1)
                {
                    this.CreateRegistryObjectFolder();
                    this.CreateSubFolderClassificationList();
                    this.CreateFolderAssociation();
                }
                else if (this.selectedNewFolderList.Count > 0 && this.existingSelectedFolderList.Count < 1)
                {
                    this.CreateRegistryObjectFolder();
                    this.CreateSubFolderClassificationList();
                    this.CreateFolderAssociation();
                }
                else if (this.existingSelectedFolderList.Count > 0)
                {   // Use existed folder.
                    this.CreateFolderAssociation();
                }
            }
            else
            {    // To add document to existed folder.

                // Clearing the entries means no document entry is submitted again. It also makes
                // createAssociation add nothing, and CreateObjectRefType later collects no entry
                // schemes.
                this.objectRefTypeList.Clear();
                this.extrinsicObjectTypeList.Clear();
                this.CreateFolderAssociation();
            }
        }

        /// <summary>
        /// Needs at least one submission set in registryPackageTypeList, otherwise Last() throws.
        /// It repeats the same branch conditions as creataFolder, so the associations it makes
        /// match the folder objects creataFolder decided to create.
        /// </summary>
        public void CreateFolderAssociation()
        {
            AssociationType1 associationType = new AssociationType1();
            string submissionSetId = this.registryPackageTypeList.Last().id;
            if (this.existDocumentUUID == null)
            {
                if (this.createFolderCodeList.Count > 0 && this.selectedNewFolderList.Count < 1)
                {
                    // Only the submission set to folder link is made here. The new entries are not
                    // made members of the new folder in this branch.
                    associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_HASMEMBER, submissionSetId, Vocabulary.ASSOCIATION_FOLDER);
                    this.associationTypeList.Add(associationType);
                }
                else if (this.selectedNewFolderList.Count > 0 && this.existingSelectedFolderList.Count < 1)
                {
                    // This fresh id becomes the id of the folder-to-document association. The
                    // third association then uses it as its target, so the submission set refers
                    // to that membership association.
                    var folderuuid = getUUID();
                    associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_HASMEMBER, submissionSetId, Vocabulary.ASSOCIATION_FOLDER);
                    this.associationTypeList.Add(associationType);
                    // The source is the fixed folder id shared with CreateRegistryObjectFolder.
                    // The target is the last entry built, so earlier entries of the same request
                    // do not become folder members.
                    associationType = this.CreateAssociationType(folderuuid, Vocabulary.ASSOCIATION_HASMEMBER, Vocabulary.ASSOCIATION_FOLDER, this.documentEntry.DocumentID);
                    this.associationTypeList.Add(associationType);
                    associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_HASMEMBER, submissionSetId, folderuuid);
                    this.associationTypeList.Add(associationType);
                }
                else if (this.existingSelectedFolderList.Count > 0)
                {   // Use existed folder.
                    associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_HASMEMBER, this.folderassociation, this.documentEntry.DocumentID);
                    this.associationTypeList.Add(associationType);
                    this.AddObjectRefIDtoList(this.folderassociation);
                }
            }
            else // To add document to existed folder.
            {
                // The membership association gets this id and links the existing folder to the
                // existing document. The submission set is then linked to the association through
                // its id.
                var folderuuid = getUUID();
                associationType = this.CreateAssociationType(folderuuid, Vocabulary.ASSOCIATION_HASMEMBER, this.folderassociation, this.existDocumentUUID);
                this.associationTypeList.Add(associationType);
                associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_HASMEMBER, submissionSetId, folderuuid);
                this.associationTypeList.Add(associationType);
                associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_HASMEMBER, submissionSetId, folderuuid);
                this.associationTypeList.Add(associationType);
            }
        }

        /// <summary>
        /// Builds a single new folder whose id is the fixed Vocabulary.ASSOCIATION_FOLDER constant.
        /// The folder associations and the folder sub-classification point at that same constant,
        /// so one request can hold only one new folder consistently.
        /// </summary>
        public void CreateRegistryObjectFolder()
        {
            RegistryPackageType registryFolder = new RegistryPackageType();
            // The shared list is cleared and copied at once, so the folder gets an empty slot
            // array.
            this.registryClassificationSlotList.Clear();
            registryFolder.Slot = this.registryClassificationSlotList.ToArray();
            registryFolder.Name = this.SetNameSlot("FOLDER");
            registryFolder.id = Vocabulary.ASSOCIATION_FOLDER;
            registryFolder.Classification = this.CreateRegistryPackageFolderClassificationList().ToArray();
            registryFolder.ExternalIdentifier = this.CreateRegistryFolderExternalIdentifierList(this.documentEntry.DocumentID).ToArray();
            this.registryPackageTypeFolderList.Add(registryFolder);
        }

        /// <summary>
        /// Classifies the fixed folder id with the code and coding scheme from folderCodeListInfo.
        /// The classification name repeats the code value.
        /// </summary>
        public List<ClassificationType> CreateRegistryPackageFolderClassificationList()
        {
            ClassificationType registryFolderClassification = this.SetFolderClassification(getUUID(), this.folderCodeListInfo.Code, Vocabulary.ASSOCIATION_FOLDER, "urn:uuid:1ba97051-7806-41a8-a48b-8fce7af683c5");
            registryFolderClassification.Name = this.SetNameSlot(this.folderCodeListInfo.Code);
            SlotType1 codingSchemeSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new[] { this.folderCodeListInfo.CodingScheme });
            // Clearing here does not touch the folder's own slots, because
            // CreateRegistryObjectFolder copied the empty list before calling this method.
            this.registryClassificationSlotList.Clear();
            this.registryClassificationSlotList.Add(codingSchemeSlot);
            registryFolderClassification.Slot = this.registryClassificationSlotList.ToArray();
            this.registryFolderClassificationList.Add(registryFolderClassification);
            return this.registryFolderClassificationList;
        }

        /// <summary>
        /// Makes two folder identifiers. The unique id is derived from the current model's SourceId
        /// through CommonMethod.getUniqueUID, and the patient id comes from getPatientPID, which
        /// needs personbaseInfoData.
        /// </summary>
        private List<ExternalIdentifierType> CreateRegistryFolderExternalIdentifierList(string DocumentIdValue)
        {
            ExternalIdentifierType externalIdentifier = this.SetFolderExternalIdentifierType("urn:uuid:75df8f67-9973-4fbe-a900-df66cefecc5a", CommonMethod.getUniqueUID(this.metaInfodata.SourceId), getUUID());
            externalIdentifier.Name = this.SetNameSlot("XDSFolder.uniqueId");
            externalIdentifier.registryObject = "Folder";
            this.registryFolderExternalIdentifierList.Add(externalIdentifier);
            this.externalIdentifierSlotList.Clear();
            ExternalIdentifierType externalIdentifier1 = this.SetFolderExternalIdentifierType("urn:uuid:f64ffdf0-4b97-4e06-b79f-a52b38ec2f8a", this.getPatientPID(), getUUID());
            externalIdentifier1.Name = this.SetNameSlot("XDSFolder.patientId");
            externalIdentifier1.registryObject = "Folder";
            this.registryFolderExternalIdentifierList.Add(externalIdentifier1);
            this.externalIdentifierSlotList.Clear();
            return this.registryFolderExternalIdentifierList;
        }

        public ExternalIdentifierType SetFolderExternalIdentifierType(string identificationScheme, string value, string id)
        {
            var externalIdentifierType = new ExternalIdentifierType();
            externalIdentifierType.identificationScheme = identificationScheme;
            externalIdentifierType.value = value;
            externalIdentifierType.id = id;
            externalIdentifierType.objectType = Vocabulary.EXTERNALIDENTIFIER_OBJECTTYPE;
            return externalIdentifierType;
        }

        //requetst association
        private void createAssociation(string registryPackageTypeId)
        {
            AssociationType1 associationType = new AssociationType1();
            for (int i = 0; i < this.extrinsicObjectTypeList.Count; i++)
            {
                List<SlotType1> associationslotType = new List<SlotType1>();
                associationType = this.CreateAssociationType(getUUID(), Vocabulary.ASSOCIATION_TYPE_HASMEMBER, registryPackageTypeId, this.documentID[i]);
                SlotType1 setStatus = this.SetSlotType(Vocabulary.SLOT_NAME_ASSOCIATION_SETSTATUS, new string[] { "Original" });
                associationslotType.Add(setStatus);
                associationType.Slot = associationslotType.ToArray();
                this.associationTypeList.Add(associationType);
            }
        }

        /// <summary>
        /// targetUUID is the existing entry id named by the current model. The association type
        /// string is taken directly from the model's AssociationRelationShip.
        /// </summary>
        private void createAssociationRelationshipAPND(string targetUUID)
        {
            AssociationType1 associationType = null;
            if (this.metaInfodata.AssociationRelationShip != null)
            {
                // Only an entry whose mimeType is "text/xml" becomes the source of the
                // relationship. If several match, the last one wins; if none match, no
                // association is added.
                foreach (ExtrinsicObjectType exobj in this.extrinsicObjectTypeList)
                {
                    if (exobj.mimeType == "text/xml")
                    {
                        // Each match overwrites associationType, so only the association for the
                        // last matching entry is kept.
                        associationType = this.CreateAssociationType(getUUID(), this.metaInfodata.AssociationRelationShip, exobj.id, targetUUID);
                    }
                }
            }

            // With no relationship type set, or no text/xml entry, no association is added.
            if (associationType != null)
            {
                this.associationRelationTypeList.Add(associationType);
            }
        }

        /// <summary>
        /// Collects every scheme id used by this submission as ObjectRef entries, each id once.
        /// Packages, entries and folders contribute their classification schemes and identification
        /// schemes, and the two sub-classification lists contribute their classificationNode,
        /// because those classifications carry a node but no scheme.
        /// </summary>
        private void CreateObjectRefType()
        {
            foreach (RegistryPackageType packageType in this.registryPackageTypeList)
            {
                // The submission set package always has both arrays set by createSubmissionSet. A
                // package with a null Classification or ExternalIdentifier array would make
                // ToArray throw.
                this.ExtractObjectRefID(packageType.Classification.ToArray());
                this.ExtractObjectRefID(packageType.ExternalIdentifier.ToArray());
            }

            foreach (ExtrinsicObjectType extrinsicObject in this.extrinsicObjectTypeList)
            {
                this.ExtractObjectRefID(extrinsicObject.Classification.ToArray());
                this.ExtractObjectRefID(extrinsicObject.ExternalIdentifier.ToArray());
            }

            foreach (RegistryPackageType folder in this.registryPackageTypeFolderList)
            {
                this.ExtractObjectRefID(folder.Classification.ToArray());
                this.ExtractObjectRefID(folder.ExternalIdentifier.ToArray());
            }

            foreach (AssociationType1 associationType in this.associationTypeList)
            {
                // Associations made by CreateAssociationType have no classifications, so for every
                // association built in this class this block is skipped.
                if (associationType.Classification != null)
                {
                    this.ExtractObjectRefID(associationType.Classification.ToArray());
                    this.ExtractObjectRefID(associationType.ExternalIdentifier.ToArray());
                }
            }

            foreach (ClassificationType classificationType in this.submissionClassificationTypeList)
            {
                this.AddObjectRefIDtoList(classificationType.classificationNode);
            }

            foreach (ClassificationType classificationType in this.subFolderClassificationList)
            {
                this.AddObjectRefIDtoList(classificationType.classificationNode);
            }
        }

        /// <summary>
        /// Uses classificationScheme only. Classifications made by SetSubClassificationType leave
        /// it null, and AddObjectRefIDtoList then skips them.
        /// </summary>
        private void ExtractObjectRefID(params ClassificationType[] classificationArray)
        {
            foreach (ClassificationType classificationType in classificationArray)
            {
                this.AddObjectRefIDtoList(classificationType.classificationScheme);
            }
        }

        private void ExtractObjectRefID(params ExternalIdentifierType[] ExternalIdentifierArray)
        {
            foreach (ExternalIdentifierType ExternalIdentifierType in ExternalIdentifierArray)
            {
                this.AddObjectRefIDtoList(ExternalIdentifierType.identificationScheme);
            }
        }

        /// <summary>
        /// Skips null and empty ids and removes duplicates with a linear search. For example, two
        /// entries that share the author scheme produce one ObjectRef.
        /// </summary>
        private void AddObjectRefIDtoList(string id)
        {
            if (!string.IsNullOrEmpty(id))
            {
                if (!this.objectRefTypeList.Where(w => w.id.Equals(id)).Any())
                {
                    this.objectRefTypeList.Add(new ObjectRefType { id = id });
                }
            }
        }

        /// <summary>
        /// The four-argument overload stores the null passed as objectType, so this classification
        /// has no objectType, unlike those built with Vocabulary.CLASSIFICATION_OBJECTTYPE.
        /// </summary>
        public void CreateSubClassification(string registryPackageTypeid)
        {
            ClassificationType registrySubmissionSetClassification = this.SetSubClassificationType(getUUID(), registryPackageTypeid, Vocabulary.XDSSubmissionSetUUID, null);
            this.classificationTypeList.Add(registrySubmissionSetClassification);
            this.classificationSlotList.Clear();
            this.submissionClassificationTypeList.Add(registrySubmissionSetClassification);
        }

        public string getID()
        {
            var id = "id" + (++this.id).ToString();
            return id;
        }

        private int id;

        /// <summary>
        /// Classifies the fixed folder id with the folder node constant. This overload sets
        /// objectType to the standard classification object type.
        /// </summary>
        public void CreateSubFolderClassificationList()
        {
            ClassificationType classificationType = this.SetSubClassificationType(getUUID(), Vocabulary.ASSOCIATION_FOLDER, Vocabulary.XDSFolderUUID);
            this.classificationTypeList.Add(classificationType);
            this.classificationSlotList.Clear();
            this.subFolderClassificationList.Add(classificationType);
        }

        /// <summary>
        /// mimeType comes from the current model. createAssociationRelationshipAPND later matches
        /// it against text/xml to pick the relationship source.
        /// </summary>
        private ExtrinsicObjectType SetExtrinsicObjectType(string id, string objectType)
        {
            ExtrinsicObjectType eop = new ExtrinsicObjectType();
            eop.mimeType = this.metaInfodata.MimeType;
            eop.id = id;
            eop.objectType = objectType;
            return eop;
        }

        private List<SlotType1> CreateExtrinsicSlotTypeList()
        {
            this.extrinsicSlotTypeList.Clear();
            // CreationTime.Substring(0, 14) throws when CreationTime is null or shorter than 14
            // characters, so CreationTime is required even though the stop time below checks it
            // for null.
            SlotType1 creationTimeSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CREATIONTIME, new string[] { this.metaInfodata.CreationTime.Substring(0, 14) });
            // SetSlotType returns null when every value is null or empty, and the null checks
            // below then leave the slot out. A missing language code therefore just drops that
            // slot.
            SlotType1 languageCode = this.SetSlotType(Vocabulary.SLOT_NAME_LANGUAGECODE, new string[] { this.metaInfodata.LanguageCode });
            // The service start time uses the same first 14 characters of CreationTime as the
            // creation time.
            SlotType1 serviceStartTimeSlot = this.SetSlotType(Vocabulary.SLOT_NAME_SERVICESTARTTIME, new string[] { this.metaInfodata.CreationTime.Substring(0, 14) });
            SlotType1 serviceStopTimeSlot = this.metaInfodata.CreationTime != null ? this.SetSlotType(Vocabulary.SLOT_NAME_SERVICESTOPTIME, new string[] { this.metaInfodata.CreationTime.Substring(0, 14) }) : null;
            // Takes the model-independent patient id from personbaseInfoData. The model's
            // PatientId is not used here, even though it is used for the external identifier.
            SlotType1 sourcePatientIdSlot = this.SetSlotType(Vocabulary.SLOT_NAME_SOURCEPATIENTID, new string[] { this.getPatientPIDTest() });
            // Builds the list of source patient values from sourcePatientInfoModelList, which must
            // not be empty.
            SlotType1 sourcePatientInfoSlot = this.SetSlotType(Vocabulary.SLOT_NAME_SOURCEPATIENTINFO, this.getSourcePatientInfos().ToArray());
            SlotType1 repositoryUniqueIdSlot = this.SetSlotType(Vocabulary.SLOT_NAME_REPOSITORYUNIQUEID, new string[] { (this.metaInfodata.RepositoryUniqueid != null) ? this.metaInfodata.RepositoryUniqueid : null });
            // Hash, size and URI are optional. Each slot exists only when its model string is
            // non-empty.
            SlotType1 hashSlot = !string.IsNullOrEmpty(this.metaInfodata.Hash) ? this.SetSlotType(Vocabulary.SLOT_NAME_HASH, new string[] { this.metaInfodata.Hash }) : null;
            SlotType1 sizeSlot = !string.IsNullOrEmpty(this.metaInfodata.Size) ? this.SetSlotType(Vocabulary.SLOT_NAME_SIZE, new string[] { this.metaInfodata.Size }) : null;
            SlotType1 uriSlot = !string.IsNullOrEmpty(this.metaInfodata.Uri) ? this.SetSlotType(Vocabulary.SLOT_NAME_URI, new string[] { this.metaInfodata.Uri }) : null;
            SlotType1 referenceIdListSlot = null;
            // Organizations come before department codes in one value list. If both lists exist
            // but are empty, the value array is empty and SetSlotType returns null, so no slot is
            // added.
            if (this.metaInfodata.Withdrawal != null)
            {
                if (this.metaInfodata.Withdrawal.WithdrawalOrganizations != null || this.metaInfodata.Withdrawal.WithdrawalDepartmentCodes != null)
                {
                    var valueList = new List<string>();
                    if (this.metaInfodata.Withdrawal.WithdrawalOrganizations != null && this.metaInfodata.Withdrawal.WithdrawalOrganizations.Count() > 0)
                    {
                        valueList.AddRange(this.metaInfodata.Withdrawal.WithdrawalOrganizations);
                    }

                    if (this.metaInfodata.Withdrawal.WithdrawalDepartmentCodes != null && this.metaInfodata.Withdrawal.WithdrawalDepartmentCodes.Count() > 0)
                    {
                        valueList.AddRange(this.metaInfodata.Withdrawal.WithdrawalDepartmentCodes);
                    }

                    referenceIdListSlot = this.SetSlotType(Vocabulary.SLOT_NAME_REFERENCEIDLIST, valueList.ToArray());
                }
            }

            // A non-empty ReferenceIdList replaces any slot built from Withdrawal, because both
            // are assigned to the same variable.
            if (this.metaInfodata.ReferenceIdList != null && this.metaInfodata.ReferenceIdList.Any())
            {
                referenceIdListSlot = this.SetSlotType(Vocabulary.SLOT_NAME_REFERENCEIDLIST, this.metaInfodata.ReferenceIdList);
            }

            // The slots are appended in a fixed order. Size comes before hash here, although they
            // were built the other way round.
            if (creationTimeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(creationTimeSlot);
            }

            if (languageCode != null)
            {
                this.extrinsicSlotTypeList.Add(languageCode);
            }

            if (serviceStartTimeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(serviceStartTimeSlot);
            }

            if (serviceStopTimeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(serviceStopTimeSlot);
            }

            if (sourcePatientIdSlot != null)
            {
                this.extrinsicSlotTypeList.Add(sourcePatientIdSlot);
            }

            if (sourcePatientInfoSlot != null)
            {
                this.extrinsicSlotTypeList.Add(sourcePatientInfoSlot);
            }

            if (repositoryUniqueIdSlot != null)
            {
                this.extrinsicSlotTypeList.Add(repositoryUniqueIdSlot);
            }

            if (sizeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(sizeSlot);
            }

            if (hashSlot != null)
            {
                this.extrinsicSlotTypeList.Add(hashSlot);
            }

            if (uriSlot != null)
            {
                this.extrinsicSlotTypeList.Add(uriSlot);
            }

            if (referenceIdListSlot != null)
            {
                this.extrinsicSlotTypeList.Add(referenceIdListSlot);
            }

            return this.extrinsicSlotTypeList;
        }

        /// <summary>
        /// Attachments get only creation time, language, service start and stop times and source
        /// patient id. They have no hash, size, URI, repository, patient info or reference slots.
        /// </summary>
        private List<SlotType1> CreateExtrinsicSlotTypeListAttach()
        {
            this.extrinsicSlotTypeList.Clear();
            // Unlike the start and stop times on the next lines, the creation time is not guarded
            // by a null check, so attachments also need a CreationTime of at least 14 characters.
            SlotType1 creationTimeSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CREATIONTIME, new string[] { this.metaInfodata.CreationTime.Substring(0, 14) });
            SlotType1 languageCode = this.SetSlotType(Vocabulary.SLOT_NAME_LANGUAGECODE, new string[] { this.metaInfodata.LanguageCode });
            SlotType1 serviceStartTimeSlot = this.metaInfodata.CreationTime != null ? this.SetSlotType(Vocabulary.SLOT_NAME_SERVICESTARTTIME, new string[] { this.metaInfodata.CreationTime.Substring(0, 14) }) : null;
            SlotType1 serviceStopTimeSlot = this.metaInfodata.CreationTime != null ? this.SetSlotType(Vocabulary.SLOT_NAME_SERVICESTOPTIME, new string[] { this.metaInfodata.CreationTime.Substring(0, 14) }) : null;
            SlotType1 sourcePatientIdSlot = this.SetSlotType(Vocabulary.SLOT_NAME_SOURCEPATIENTID, new string[] { this.getPatientPIDTest() });

            if (creationTimeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(creationTimeSlot);
            }

            if (languageCode != null)
            {
                this.extrinsicSlotTypeList.Add(languageCode);
            }

            if (serviceStartTimeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(serviceStartTimeSlot);
            }

            if (serviceStopTimeSlot != null)
            {
                this.extrinsicSlotTypeList.Add(serviceStopTimeSlot);
            }

            if (sourcePatientIdSlot != null)
            {
                this.extrinsicSlotTypeList.Add(sourcePatientIdSlot);
            }

            return this.extrinsicSlotTypeList;
        }

        /// <summary>
        /// classificationScheme
        /// </summary>
        /// <param name="DocumentIdValue"></param>
        /// <returns></returns>
        private List<ClassificationType> CreateExtrinsicClassificationList(string DocumentIdValue)
        {
            // Clears and then returns the shared list. The caller copies it with ToArray before
            // the next entry clears it again.
            this.classificationTypeList.Clear();
            // The author classification has an empty nodeRepresentation and carries its data only
            // in slots.
            ClassificationType authorClassification = this.SetClassificationType(getUUID(), "", DocumentIdValue, "urn:uuid:93606bcf-9494-43ec-9b4e-a7748d1a838d");
            SlotType1 authorPersonSlot = this.generateAuthorName(this.metaAuthordata) != null ? this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORPERSON, new string[] { this.generateAuthorName(this.metaAuthordata) }) : null;
            if (authorPersonSlot != null)
            {
                this.classificationSlotList.Add(authorPersonSlot);
            }

            authorClassification.Slot = this.classificationSlotList.ToArray();
            // The author lists are read with Count and no null check, so they must be non-null.
            // After each optional slot the classification's Slot is copied again, so the last copy
            // holds every slot added.
            if (this.metaAuthordata.AuthorInstitution.Count > 0)
            {
                SlotType1 authorInsitutionSlot = this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORINSTITUTION, this.metaAuthordata.AuthorInstitution.ToArray());
                this.classificationSlotList.Add(authorInsitutionSlot);
                authorClassification.Slot = this.classificationSlotList.ToArray();
            }

            if (this.metaAuthordata.AuthorRole.Count > 0)
            {
                SlotType1 authorRoleSlot = this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORROLE, this.metaAuthordata.AuthorRole.ToArray());
                this.classificationSlotList.Add(authorRoleSlot);
                authorClassification.Slot = this.classificationSlotList.ToArray();
            }

            if (this.metaAuthordata.AuthorSprecialty.Count > 0)
            {
                SlotType1 authorRoleSlot = this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORSPECIALTY, this.metaAuthordata.AuthorSprecialty.ToArray());
                this.classificationSlotList.Add(authorRoleSlot);
                authorClassification.Slot = this.classificationSlotList.ToArray();
            }

            this.classificationTypeList.Add(authorClassification);
            // Clears the author slots so that the next classification starts with an empty shared
            // slot list.
            this.classificationSlotList.Clear();
            // Each coded classification is added only when the code object exists and its Code is
            // non-empty. A missing class code simply leaves that classification out.
            if (this.metaInfodata.ClassCode != null && !string.IsNullOrEmpty(this.metaInfodata.ClassCode.Code))
            {
                ClassificationType classCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.ClassCode.Code, DocumentIdValue, "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a");
                SlotType1 classCodeClassificationSlot = this.metaInfodata.ClassCode.CodingScheme != null ? this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.ClassCode.CodingScheme }) : null;
                this.classificationSlotList.Add(classCodeClassificationSlot);
                classCodeClassification.Slot = this.classificationSlotList.ToArray();
                classCodeClassification.Name = this.SetNameSlot(this.metaInfodata.ClassCode.DisplayName);
                this.classificationTypeList.Add(classCodeClassification);
                this.classificationSlotList.Clear();
            }

            if (this.metaInfodata.FormatCode != null && !string.IsNullOrEmpty(this.metaInfodata.FormatCode.Code))
            {
                ClassificationType formatCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.FormatCode.Code, DocumentIdValue, "urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d");
                SlotType1 formatCodeClassificationSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.FormatCode.CodingScheme });
                this.classificationSlotList.Add(formatCodeClassificationSlot);
                formatCodeClassification.Slot = this.classificationSlotList.ToArray();
                formatCodeClassification.Name = this.SetNameSlot(this.metaInfodata.FormatCode.DisplayName);
                this.classificationTypeList.Add(formatCodeClassification);
                this.classificationSlotList.Clear();
            }

            if (this.metaInfodata.ConfidentialityCode != null && !string.IsNullOrEmpty(this.metaInfodata.ConfidentialityCode.Code))
            {
                ClassificationType confidentialityCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.ConfidentialityCode.Code, DocumentIdValue, "urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f");
                SlotType1 confidentialityCodeClassificationSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.ConfidentialityCode.CodingScheme });
                this.classificationSlotList.Add(confidentialityCodeClassificationSlot);
                confidentialityCodeClassification.Slot = this.classificationSlotList.ToArray();
                // When the display name is null, the literal ConfidentialityCodeDisplayName is
                // used as the name.
                confidentialityCodeClassification.Name = this.SetNameSlot(this.metaInfodata.ConfidentialityCode.DisplayName != null ? this.metaInfodata.ConfidentialityCode.DisplayName : "ConfidentialityCodeDisplayName");
                this.classificationTypeList.Add(confidentialityCodeClassification);
                this.classificationSlotList.Clear();
            }

            if (this.metaInfodata.HealthcareFacilityTypeCode != null && !string.IsNullOrEmpty(this.metaInfodata.HealthcareFacilityTypeCode.Code))
            {
                ClassificationType healthcareFacilityTypeCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.HealthcareFacilityTypeCode.Code, DocumentIdValue, "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1");
                SlotType1 healthcareFacilityTypeCodeClassificationSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.HealthcareFacilityTypeCode.CodingScheme });
                this.classificationSlotList.Add(healthcareFacilityTypeCodeClassificationSlot);
                healthcareFacilityTypeCodeClassification.Slot = this.classificationSlotList.ToArray();
                healthcareFacilityTypeCodeClassification.Name = this.SetNameSlot(this.metaInfodata.HealthcareFacilityTypeCode.DisplayName);
                this.classificationTypeList.Add(healthcareFacilityTypeCodeClassification);
                this.classificationSlotList.Clear();
            }

            if (this.metaInfodata.TypeCode != null && !string.IsNullOrEmpty(this.metaInfodata.TypeCode.Code))
            {
                ClassificationType typeCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.TypeCode.Code, DocumentIdValue, "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983");
                SlotType1 typeCodeClassificationSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.TypeCode.CodingScheme });
                this.classificationSlotList.Add(typeCodeClassificationSlot);
                typeCodeClassification.Slot = this.classificationSlotList.ToArray();
                typeCodeClassification.Name = this.SetNameSlot(this.metaInfodata.TypeCode.DisplayName);
                this.classificationTypeList.Add(typeCodeClassification);
                this.classificationSlotList.Clear();
            }

            if (this.metaInfodata.PracticeSettingCode != null && !string.IsNullOrEmpty(this.metaInfodata.PracticeSettingCode.Code))
            {
                ClassificationType practiceSettingCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.PracticeSettingCode.Code, DocumentIdValue, "urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead");
                SlotType1 practiceSettingCodeClassificationSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.PracticeSettingCode.CodingScheme });
                this.classificationSlotList.Add(practiceSettingCodeClassificationSlot);
                practiceSettingCodeClassification.Slot = this.classificationSlotList.ToArray();
                practiceSettingCodeClassification.Name = this.SetNameSlot(this.metaInfodata.PracticeSettingCode.DisplayName);
                this.classificationTypeList.Add(practiceSettingCodeClassification);
                this.classificationSlotList.Clear();
            }

            // EventCodeList is a single code object, so at most one event classification is
            // produced per entry.
            if (this.metaInfodata.EventCodeList != null && !string.IsNullOrEmpty(this.metaInfodata.EventCodeList.Code))
            {
                ClassificationType eventCodeClassification = this.SetClassificationType(getUUID(), this.metaInfodata.EventCodeList.Code, DocumentIdValue, "urn:uuid:2c6b8cb7-8b2a-4051-b291-b1ae6a575ef4");
                SlotType1 eventCodeClassificationSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.metaInfodata.EventCodeList.CodingScheme });
                this.classificationSlotList.Add(eventCodeClassificationSlot);
                eventCodeClassification.Slot = this.classificationSlotList.ToArray();
                eventCodeClassification.Name = this.SetNameSlot(this.metaInfodata.EventCodeList.DisplayName);
                this.classificationTypeList.Add(eventCodeClassification);
                this.classificationSlotList.Clear();
            }

            return this.classificationTypeList;
        }

        /// <summary>
        /// Makes two identifiers per entry: the patient id, taken from the model's PatientId or
        /// else from getPatientPID, and the model's UniqueId.
        /// </summary>
        private List<ExternalIdentifierType> CreateExtrinsicExternalIdentifierList(string documentIdValue)
        {
            this.externalIdentifierType.Clear();
            ExternalIdentifierType patientIdValue = this.SetExternalIdentifierType(getUUID(), Vocabulary.XDSDocumentEntry_patientIdUUID, string.IsNullOrEmpty(this.metaInfodata.PatientId) ? this.getPatientPID() : this.metaInfodata.PatientId, documentIdValue, "");
            patientIdValue.Name = this.SetNameSlot("XDSDocumentEntry.patientId");
            this.externalIdentifierType.Add(patientIdValue);
            this.externalIdentifierSlotList.Clear();
            ExternalIdentifierType document = this.SetExternalIdentifierType(getUUID(), Vocabulary.XDSDocumentEntry_uniqueIdUUID, this.metaInfodata.UniqueId, documentIdValue, "");
            document.Name = this.SetNameSlot("XDSDocumentEntry.uniqueId");
            this.externalIdentifierType.Add(document);
            return this.externalIdentifierType;
        }

        /// <summary>
        /// Five-argument form, which also sets classificationNode. It is not used by the builders
        /// in this class, which use the four-argument form.
        /// </summary>
        public ClassificationType SetClassificationType(string id, string nodeRepresentation, string classifiedObject, string classificationScheme, string classificationNode)
        {
            var classificationType = new ClassificationType();
            classificationType.id = id;
            classificationType.nodeRepresentation = nodeRepresentation;
            classificationType.classifiedObject = classifiedObject;
            classificationType.classificationScheme = classificationScheme;
            classificationType.classificationNode = classificationNode;
            classificationType.objectType = Vocabulary.CLASSIFICATION_OBJECTTYPE;
            return classificationType;
        }

        public ClassificationType SetClassificationType(string id, string nodeRepresentation, string classifiedObject, string classificationScheme)
        {
            var classificationType = new ClassificationType();
            classificationType.id = id;
            classificationType.nodeRepresentation = nodeRepresentation;
            classificationType.classifiedObject = classifiedObject;
            classificationType.classificationScheme = classificationScheme;
            classificationType.objectType = Vocabulary.CLASSIFICATION_OBJECTTYPE;
            return classificationType;
        }

        public ClassificationType SetSubClassificationType(string id, string classifiedObject, string classificationNode)
        {
            var classificationType = new ClassificationType();
            classificationType.id = id;
            classificationType.classifiedObject = classifiedObject;
            classificationType.classificationNode = classificationNode;
            classificationType.objectType = Vocabulary.CLASSIFICATION_OBJECTTYPE;
            return classificationType;
        }

        /// <summary>
        /// Unlike the three-argument form, objectType is taken from the caller, including null.
        /// </summary>
        public ClassificationType SetSubClassificationType(string id, string classifiedObject, string classificationNode, string objectType)
        {
            var classificationType = new ClassificationType();
            classificationType.id = id;
            classificationType.classifiedObject = classifiedObject;
            classificationType.classificationNode = classificationNode;
            classificationType.objectType = objectType;
            return classificationType;
        }

        /// <summary>
        /// Builds the same object as the four-argument SetClassificationType. The folder code uses
        /// it for its folder classification.
        /// </summary>
        public ClassificationType SetFolderClassification(string id, string nodeRepresentation, string classifiedObject, string classificationScheme)
        {
            var classificationType = new ClassificationType();
            classificationType.id = id;
            classificationType.nodeRepresentation = nodeRepresentation;
            classificationType.classifiedObject = classifiedObject;
            classificationType.classificationScheme = classificationScheme;
            classificationType.objectType = Vocabulary.CLASSIFICATION_OBJECTTYPE;
            return classificationType;
        }

        //name, description
        public InternationalStringType SetNameSlot(string LocalizedString)
        {
            InternationalStringType nameSlot = new InternationalStringType();
            LocalizedStringType[] localString = new LocalizedStringType[1];
            localString[0] = this.SetLocalizedString(LocalizedString);
            nameSlot.LocalizedString = localString;
            return nameSlot;
        }

        /// <summary>
        /// Returns null when the array is null, empty, or holds only null or empty strings.
        /// Otherwise it keeps the whole array, empty items included. For example, a list of an
        /// empty string and x gives a slot with both values, while a list of two empty strings
        /// gives null.
        /// </summary>
        public SlotType1 SetSlotType(string slotName, string[] valueList)
        {
            SlotType1 slotType = null;

            if (valueList != null && valueList.Any())
            {
                var cnt = true;
                foreach (var item in valueList)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        cnt = false;
                        break;
                    }
                }

                if (cnt)
                {
                    return null;
                }

                slotType = new SlotType1();
                slotType.name = slotName;

                slotType.ValueList = this.SetValueListType(valueList);
            }

            return slotType;
        }

        public ValueListType SetValueListType(string[] value)
        {
            ValueListType valueListType = new ValueListType();
            valueListType.Value = value;
            return valueListType;
        }

        public LocalizedStringType SetLocalizedString(string LocalizedString)
        {
            LocalizedStringType localizedstring = new LocalizedStringType();
            localizedstring.value = LocalizedString;
            return localizedstring;
        }
        /// <summary>
        /// Sets no Name. Callers assign the name afterwards through SetNameSlot.
        /// </summary>
        public ExternalIdentifierType SetExternalIdentifierType(string id, string identificationScheme, string value, string registryObject, string localizeString)
        {
            ExternalIdentifierType externalIdentifierType = new ExternalIdentifierType();
            externalIdentifierType.id = id;
            externalIdentifierType.identificationScheme = identificationScheme;
            externalIdentifierType.value = value;
            externalIdentifierType.registryObject = registryObject;
            externalIdentifierType.objectType = Vocabulary.EXTERNALIDENTIFIER_OBJECTTYPE;
            return externalIdentifierType;
        }

        //GET VALUES FOR SOURCEPATIENTINFO
        public List<string> getSourcePatientInfos()
        {
            this.SetSourcePatient();
            //PID - 5 | PID - 7 | PID - 8 | PID - 11
            string patientId = this.getPatientPIDTest();
            List<string> hl7StrList = new List<string>();

            hl7StrList.Add(Vocabulary.SOURCEPATIENTINFO_PID_3 + patientId.Replace(" ", ""));

            // sourcePatientdata is passed where a PersonBase is expected, so its name parts are
            // formatted with generateNameXPN.
            if (!string.IsNullOrEmpty(this.generateNameXPN(this.sourcePatientdata)))
            {
                hl7StrList.Add(Vocabulary.SOURCEPATIENTINFO_PID_5 + this.generateNameXPN(this.sourcePatientdata));
            }

            if (!string.IsNullOrEmpty(this.sourcePatientdata.Birthdate))
            {
                hl7StrList.Add(Vocabulary.SOURCEPATIENTINFO_PID_7 + this.sourcePatientdata.Birthdate);
            }

            if (!string.IsNullOrEmpty(this.sourcePatientdata.Gender))
            {
                hl7StrList.Add(Vocabulary.SOURCEPATIENTINFO_PID_8 + this.sourcePatientdata.Gender);
            }

            if (!string.IsNullOrEmpty(this.sourcePatientdata.StreetAddressLine))
            {
                hl7StrList.Add(Vocabulary.SOURCEPATIENTINFO_PID_11 + this.sourcePatientdata.StreetAddressLine);
            }

            return hl7StrList;
        }

        /// <summary>
        /// Keeps the last element. With an empty list sourcePatientdata stays null and
        /// getSourcePatientInfos fails when it reads it.
        /// </summary>
        public void SetSourcePatient()
        {
            foreach (SourcePatientInfoModel authorSourcePatientInfo in this.sourcePatientInfoModelList)  //one data only
            {
                this.sourcePatientdata = authorSourcePatientInfo;
            }
        }

        protected string generateName(PersonBase personBase)
        {
            return this.personbaseInfoData.ID + "^" +
                personBase.FamilyName + "^" +
                personBase.GivenName + "^" +
                personBase.MiddleName + "^" +
                personBase.Suffix + "^" +
                personBase.Prefix + "^" +
                personBase.Degree + "^";
        }

        /// <summary>
        /// Null parts format as empty text. For example, ID 7, family F, given G, department OID X,
        /// code D and name N, with the other parts null, give 7^F^G^^^^^^&amp;X&amp;ISO followed by
        /// fourteen carets and D&amp;N. A null DepartmentOID is replaced by the fixed literal.
        /// </summary>
        protected string generateAuthorName(PersonBase personBase)
        {
            var returnString = string.Empty;

            returnString = string.Format("{0}^{1}^{2}^{3}^{4}^{5}^{6}^^{7}^^^^^^^^^^^^^^{8}",
                personBase.ID,
                personBase.FamilyName,
                personBase.GivenName,
                personBase.MiddleName,
                personBase.Suffix,
                personBase.Prefix,
                personBase.Degree,
                "&" + (personBase.DepartmentOID ?? "1.2.410") + "&ISO",
                personBase.DepartmentCode + "&" + personBase.DepartmentName);

            return returnString;
        }

        /// <summary>
        /// Six caret-separated name parts. Even with every part null the result is five carets,
        /// never empty.
        /// </summary>
        protected string generateNameXPN(PersonBase personBase)
        {
            return string.Format("{0}^{1}^{2}^{3}^{4}^{5}",
                personBase.FamilyName,
                personBase.GivenName,
                personBase.MiddleName,
                personBase.Suffix,
                personBase.Prefix,
                personBase.Degree);
        }

        /// <summary>
        /// Guid.ToString() uses the lowercase hyphenated form, so each id looks like urn:uuid:
        /// followed by 36 characters.
        /// </summary>
        public static string getUUID()
        {
            string strId = string.Format("urn:uuid:{0}", Guid.NewGuid().ToString());
            return strId;
        }

        /// <summary>
        /// A non-empty InputID is returned unchanged. Otherwise the id is built, for example ID 42
        /// with InstitutionOID X gives 42^^^&amp;X&amp;ISO. Null parts format as empty text.
        /// </summary>
        private string getPatientPID()
        {
            if (!string.IsNullOrEmpty(this.personbaseInfoData.InputID))
            {
                return this.personbaseInfoData.InputID;
            }

            return string.Format("{0}^^^&{1}&ISO", this.personbaseInfoData.ID, this.personbaseInfoData.InstitutionOID);
        }

        /// <summary>
        /// Returns the same value as getPatientPID. The entry slots and the source patient info use
        /// this method.
        /// </summary>
        private string getPatientPIDTest()
        {
            if (!string.IsNullOrEmpty(this.personbaseInfoData.InputID))
            {
                return this.personbaseInfoData.InputID;
            }

            return string.Format("{0}^^^&{1}&ISO", this.personbaseInfoData.ID, this.personbaseInfoData.InstitutionOID);
        }

        /// <summary>
        /// Both scratch lists are cleared first. The author slots are copied into the
        /// classification after each addition, so its final Slot is the last copy of
        /// classificationSlotList. The current model's ContentTypeCode must be non-null.
        /// </summary>
        public List<ClassificationType> CreateRegistryPackageSubmissionSetClassificationList(string SubmissionSetIdValue)
        {
            this.registryClassificationSlotList.Clear();
            this.classificationSlotList.Clear();
            ClassificationType registrySubmissionSetClassification = this.SetClassificationType(getUUID(), "", SubmissionSetIdValue, "urn:uuid:a7058bb9-b4e4-4307-ba5b-e3f0ab85e12d");
            SlotType1 authorPersonSlot = this.generateAuthorName(this.metaAuthordata) != null ? this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORPERSON, new string[] { this.generateAuthorName(this.metaAuthordata) }) : null;
            if (authorPersonSlot != null)
            {
                this.registryClassificationSlotList.Add(authorPersonSlot);
            }

            this.classificationSlotList.Add(authorPersonSlot);
            registrySubmissionSetClassification.Slot = this.registryClassificationSlotList.ToArray();
            SlotType1 authorInsitutionSlot;
            if (this.metaAuthordata.AuthorInstitution.Count > 0)
            {
                authorInsitutionSlot = this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORINSTITUTION, this.metaAuthordata.AuthorInstitution.ToArray());
                this.classificationSlotList.Add(authorInsitutionSlot);
                registrySubmissionSetClassification.Slot = this.classificationSlotList.ToArray();
            }

            SlotType1 authorRoleSlot;
            if (this.metaAuthordata.AuthorRole.Count > 0)
            {
                authorRoleSlot = this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORROLE, this.metaAuthordata.AuthorRole.ToArray());
                this.classificationSlotList.Add(authorRoleSlot);
                registrySubmissionSetClassification.Slot = this.classificationSlotList.ToArray();
            }

            SlotType1 authorSpecialtySlot;
            if (this.metaAuthordata.AuthorSprecialty.Count > 0)
            {
                authorSpecialtySlot = this.SetSlotType(Vocabulary.SLOT_NAME_AUTHORSPECIALTY, this.metaAuthordata.AuthorSprecialty.ToArray());
                this.classificationSlotList.Add(authorSpecialtySlot);
                registrySubmissionSetClassification.Slot = this.classificationSlotList.ToArray();
            }

            // Empties the shared list so that the content type classification gets only its coding
            // scheme slot.
            this.registryClassificationSlotList.Clear();

            #region "콘텐츠 코드"

            this.SetContentTypeCode();

            #endregion "콘텐츠 코드"

            #region 서브 조합

            ClassificationType registrySubmissionSetSubClassification = this.SetClassificationType(getUUID(), this.SubmissonSetContentTypeCode.Code, SubmissionSetIdValue, "urn:uuid:aa543740-bdda-424e-8c96-df4873be8500");
            SlotType1 registrySubmissionSetSubClassificationCodingSchemeSlot = this.SetSlotType(Vocabulary.SLOT_NAME_CODINGSCHEME, new string[] { this.SubmissonSetContentTypeCode.CodingScheme });
            registrySubmissionSetSubClassification.Name = this.SetNameSlot(this.SubmissonSetContentTypeCode.DisplayName);
            this.registryClassificationSlotList.Add(registrySubmissionSetSubClassificationCodingSchemeSlot);
            registrySubmissionSetSubClassification.Slot = this.registryClassificationSlotList.ToArray();
            // The content type classification is stored before the author classification, and the
            // submission set copies the list in that order.
            this.registryClassificationTypeList.Add(registrySubmissionSetSubClassification);
            this.registryClassificationTypeList.Add(registrySubmissionSetClassification);
            #endregion 서브 조합
            return this.registryClassificationTypeList;
        }

        private List<ExternalIdentifierType> CreateRegistryExternalIdentifierList(string SubmissionSetIdValue)
        {
            // Three submission set identifiers are made: unique id, source id and patient id, each
            // tied to the submission set id.
            ExternalIdentifierType uniqueIdExternalIdentifier = this.SetExternalIdentifierType(getUUID(), "urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8", CommonMethod.getUniqueUID(this.metaInfodata.SourceId), SubmissionSetIdValue, "");
            uniqueIdExternalIdentifier.Name = this.SetNameSlot("XDSSubmissionSet.uniqueId");
            this.registryExternalIdentifierList.Add(uniqueIdExternalIdentifier);
            this.externalIdentifierSlotList.Clear();
            // A null SourceId falls back to the fixed literal here, but the unique id above is
            // still derived from the null SourceId.
            ExternalIdentifierType sourceIdExternalIdentifier = this.SetExternalIdentifierType(getUUID(), "urn:uuid:554ac39e-e3fe-47fe-b233-965d2a147832", (this.metaInfodata.SourceId != null) ? this.metaInfodata.SourceId : "1.3.6.1.4.1.21367.13.60.220", SubmissionSetIdValue, "");
            sourceIdExternalIdentifier.Name = this.SetNameSlot("XDSSubmissionSet.sourceId");
            this.registryExternalIdentifierList.Add(sourceIdExternalIdentifier);
            this.externalIdentifierSlotList.Clear();
            ExternalIdentifierType patientIdExternalIdentifier = this.SetExternalIdentifierType(getUUID(), "urn:uuid:6b5aea1a-874d-4603-a4bc-96a0a7b38446", string.IsNullOrEmpty(this.metaInfodata.PatientId) ? this.getPatientPID() : this.metaInfodata.PatientId, SubmissionSetIdValue, "");
            patientIdExternalIdentifier.Name = this.SetNameSlot("XDSSubmissionSet.patientId");
            this.registryExternalIdentifierList.Add(patientIdExternalIdentifier);
            this.externalIdentifierSlotList.Clear();
            return this.registryExternalIdentifierList;
        }

        /// <summary>
        /// Copies into the existing object when there is one, so a CodeBase assigned through
        /// SubmissonSetContentTypeCode is overwritten in place, not replaced.
        /// </summary>
        private void SetContentTypeCode()
        {
            if (this.submissonSetContentTypeCode == null)
            {
                this.submissonSetContentTypeCode = new CodeBase();
            }

            this.submissonSetContentTypeCode.Code = this.metaInfodata.ContentTypeCode.Code;
            this.submissonSetContentTypeCode.CodingScheme = this.metaInfodata.ContentTypeCode.CodingScheme;
            this.submissonSetContentTypeCode.DisplayName = this.metaInfodata.ContentTypeCode.DisplayName;
        }

        /// <summary>
        /// Sets no slots or classifications. createAssociation adds slots afterwards, and
        /// CreateObjectRefType relies on Classification being null.
        /// </summary>
        private AssociationType1 CreateAssociationType(string id, string associationType, string sourceObject, string targetObject)
        {
            AssociationType1 association = new AssociationType1();
            association.id = id;
            association.associationType = associationType;
            association.sourceObject = sourceObject;
            association.targetObject = targetObject;
            return association;
        }
    }
}
