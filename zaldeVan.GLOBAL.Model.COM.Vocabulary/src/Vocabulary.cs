/*
 * Holds the fixed strings and the one enum that the rest of the program compares against or writes
 * into registry messages: ebXML RegRep object, association and status URNs, IHE identifiers, slot
 * names, error codes, action URIs, actor names and transaction labels. Nothing here computes
 * anything or keeps changing state. Every field is either a compile-time const or a static
 * readonly string, so each value is shared process-wide and fixed once the type is loaded.
 * Vocabulary holds the metadata vocabulary, VocActor the actor names, VocCode the format codes and
 * template ids in nested classes, and VocTransactionName the transaction labels. Several members
 * under different names hold identical strings, so either name matches the same incoming value.
 */
using System;

namespace zaldeVan.GLOBAL.Model.COM.Vocabulary
{
   /// <summary>
   /// Unlike the other classes here, this one is not declared static, yet every member is const,
   /// static readonly or a nested enum. Callers therefore read each value through the type name,
   /// and an instance would hold nothing.
   /// </summary>
   public class Vocabulary
   {
      /// <summary>
      /// The const fields in this first block are copied into each calling assembly when it
      /// compiles. Changing one of these values reaches other assemblies only after they are
      /// rebuilt. The static readonly fields further down are read at run time instead.
      /// </summary>
      public const string XDSDocumentEntry_authorDescriptionUUID = "urn:uuid:93606bcf-9494-43ec-9b4e-a7748d1a838d";

      public const string XDSDocumentEntry_classCodeUUID = "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a";

      public const string XDSDocumentEntry_confidentialityCodeUUID = "urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f";

      /// <summary>
      /// Being const, these values can serve as case labels in a switch over an incoming
      /// classification scheme or as attribute arguments. The static readonly fields below cannot
      /// be used in either place.
      /// </summary>
      public const string XDSDocumentEntry_eventCodeListUUID = "urn:uuid:2c6b8cb7-8b2a-4051-b291-b1ae6a575ef4";

      public const string XDSDocumentEntry_formatCodeUUID = "urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d";

      public const string XDSDocumentEntry_healthCareFacilityTypeCodeUUID = "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1";

      public const string XDSDocumentEntry_practiceSettingCodeUUID = "urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead";

      public const string XDSDocumentEntry_typeCodeUUID = "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983";

      /// <summary>
      /// The submission set and folder names here drop the UUID suffix that the document entry
      /// names carry, but their values use the same urn:uuid form.
      /// </summary>
      public const string XDSSubmissionSet_author = "urn:uuid:a7058bb9-b4e4-4307-ba5b-e3f0ab85e12d";

      public const string XDSSubmissionSet_contentTypeCode = "urn:uuid:aa543740-bdda-424e-8c96-df4873be8500";
      
      public const string XDSSubmissionSet_patientId = "urn:uuid:6b5aea1a-874d-4603-a4bc-96a0a7b38446";
      
      public const string XDSSubmissionSet_sourceId = "urn:uuid:554ac39e-e3fe-47fe-b233-965d2a147832";
      
      public const string XDSSubmissionSet_uniqueId = "urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8";

      public const string XDSFolder_codeList = "urn:uuid:1ba97051-7806-41a8-a48b-8fce7af683c5";

      public const string XDSFolder_patientId = "urn:uuid:f64ffdf0-4b97-4e06-b79f-a52b38ec2f8a";

      public const string XDSFolder_uniqueId = "urn:uuid:75df8f67-9973-4fbe-a900-df66cefecc5a";

      /// <summary>
      /// Members are numbered from zero in declaration order, so DE is the default value of an
      /// uninitialised field of this type. Reordering or inserting members changes any integer
      /// value stored or compared elsewhere.
      /// </summary>
      public enum AssociationObjectType
      {
         DE,
         SS,
         FD
      }

      /// <summary>
      /// The scheme string is the code string with urn:ihe:rad: put in front, so editing one
      /// without the other breaks that match. The coding scheme and the display value complete the
      /// code, scheme and name set for this document type.
      /// </summary>
      public static readonly String KEY_OBJECT_SELECTION_DOCUMENT_SCHEME = "urn:ihe:rad:1.2.840.10008.5.1.4.1.1.88.59";
      public static readonly String KEY_OBJECT_SELECTION_DOCUMENT_CODE = "1.2.840.10008.5.1.4.1.1.88.59";
      public static readonly String KEY_OBJECT_SELECTION_DOCUMENT_CODING_SCHEME = "1.2.840.10008.2.6.1";
      public static readonly String KEY_OBJECT_SELECTION_DOCUMENT_VALUE = "Key Object Selection Document";

      public static readonly String EXTRINSICOBJECT_DOCUMENTENTRY_OBJECTYPE = "urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1";

      /// <summary>
      /// Differs from SLOT_NAME_SUBMISSIONSETSTATUS only in the case of its first letter. Default
      /// string equality is ordinal and case-sensitive, so a slot written under one of these names
      /// is not found by a lookup that uses the other.
      /// </summary>
      public static readonly String SLOT_NAME_ASSOCIATION_SETSTATUS = "SubmissionSetStatus";

      public static readonly String SLOT_NAME_ASSOCIATION_NewStatus = "NewStatus";

      public static readonly String SLOT_NAME_ASSOCIATION_OriginalStatus = "OriginalStatus";

      /// <summary>
      /// The ebXML object type URNs here share one prefix and differ only in the segment after
      /// RegistryObject:, so telling them apart needs a comparison of the whole string.
      /// </summary>
      public static readonly String REGISTRYPACKAGE_OBJECTTYPE = "urn:oasis:names:tc:ebxml-regrep:ObjectType:RegistryObject:RegistryPackage";

      public static readonly String EXTERNALIDENTIFIER_OBJECTTYPE = "urn:oasis:names:tc:ebxml-regrep:ObjectType:RegistryObject:ExternalIdentifier";

      /// <summary>
      /// Holds the same value as ASSOCIATION_TYPE_HASMEMBER further down, so code using either name
      /// writes and matches the same association type.
      /// </summary>
      public static readonly String ASSOCIATION_HASMEMBER = "urn:oasis:names:tc:ebxml-regrep:AssociationType:HasMember";

      public static readonly String ASSOCIATION_FOLDER = "Folder";
      
      /// <summary>
      /// This value ends in 01, while the default form below has no suffix. An exact comparison
      /// against one does not match a value written with the other.
      /// </summary>
      public static readonly String ASSOCIATION_SUBMISSIONSET = "SubmissionSet01";

      public static readonly String ASSOCIATION_SUBMISSIONSET_DEFAULT = "SubmissionSet";

      /// <summary>
      /// Equals the coding scheme string that every format in VocCode.FormatCode shares.
      /// </summary>
      public static readonly String CLASSIFICATION_FORMATCODE_VALUE = "1.3.6.1.4.1.19376.1.2.3";

      public static readonly String DOCUMENTENTRY_CLASSIFIEDOBJECT_NAME = "DOC0";

      public static readonly String CLASSIFICATION_OBJECTTYPE = "urn:oasis:names:tc:ebxml-regrep:ObjectType:RegistryObject:Classification";

      /// <summary>
      /// Each of these prefixes ends in a pipe, so appending a value directly yields a string such
      /// as PID-3|value with no separator to add.
      /// </summary>
      public static readonly String SOURCEPATIENTINFO_PID_3 = "PID-3|";
      
      public static readonly String SOURCEPATIENTINFO_PID_5 = "PID-5|";
      
      public static readonly String SOURCEPATIENTINFO_PID_7 = "PID-7|";
      
      public static readonly String SOURCEPATIENTINFO_PID_8 = "PID-8|";
      
      public static readonly String SOURCEPATIENTINFO_PID_11 = "PID-11|";

      public static readonly String SLOT_NAME_LASTUPDATETIME = "lastUpdateTime";
      
      public static readonly String SLOT_NAME_TEST = "test";
        
      public static readonly string XDSDocumentEntry_mimeTypeUUID = "urn:uuid:3dc97051-710256-41a8-a48b-8fce7af682d0";

      public static readonly string XDSDocumentEntry_patientIdUUID = "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427";
      
      public static readonly string XDSDocumentEntry_uniqueIdUUID = "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab";

      public static readonly string XDSDocumentEntry_limitedMetadata = "urn:uuid:ab9b591b-83ab-4d03-8f5d-f93b1fb92e85";

      public static readonly string XDSDocumentEntryStubUUID = "urn:uuid:10aa1a4b-715a-4120-bfd0-9760414112c8";

      /// <summary>
      /// Holds the same string as XDSSubmissionSetUUID, and XDSFolder below holds the same string
      /// as XDSFolderUUID. Either name of each pair compares equal to the same incoming object
      /// type.
      /// </summary>
      public static readonly string XDSSubmissionSet = "urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd";

      public static readonly string XDSSubmissionSet_limitedMetadata = "urn:uuid:5003a9db-8d8d-49e6-bf0c-990e34ac7707";

      public static readonly string XDSFolder = "urn:uuid:d9d542f3-6cc4-48b6-8870-ea235fbc94c2";
      
      public static readonly string XDSFolder_limitedMetadata = "urn:uuid:2c144a76-29a9-4b7c-af54-b25409fe7d03";

      /// <summary>
      /// These urn:uuid values sit under the same short names as the urn:ihe:iti association type
      /// strings further down. Both forms exist, so a comparison must use the form the message
      /// actually carries.
      /// </summary>
      public static readonly string APND = "urn:uuid:917dc511-f7da-4417-8664-de25b34d3def";

      public static readonly string RPLC = "urn:uuid:60fd13eb-b8f6-4f11-8f28-9ee000184339";

      public static readonly string XFRM = "urn:uuid:ede379e6-1147-4374-a943-8fcdcf1cd620";

      public static readonly string XFRM_RPLC = "urn:uuid:b76a27c7-af3c-4319-ba4c-b90c1dc45408";

      public static readonly string signs = "urn:uuid:8ea93462-ad05-4cdc-8e54-a8084f6aff94";

      /// <summary>
      /// Availability statuses are full ebXML RegRep URNs, so comparing against a short word such
      /// as Approved on its own never matches.
      /// </summary>
      public static readonly string AVAILABILITYSTATUS_APPROVED = "urn:oasis:names:tc:ebxml-regrep:StatusType:Approved";

      public static readonly string AVAILABILITYSTATUS_DEPRECATED = "urn:oasis:names:tc:ebxml-regrep:StatusType:Deprecated";

      public static readonly string ASSOCIATION_TYPE_APND = "urn:ihe:iti:2007:AssociationType:APND";

      public static readonly string ASSOCIATION_TYPE_RPLC = "urn:ihe:iti:2007:AssociationType:RPLC";

      public static readonly string ASSOCIATION_TYPE_XFRM = "urn:ihe:iti:2007:AssociationType:XFRM";

      public static readonly string ASSOCIATION_TYPE_XFRM_RPLC = "urn:ihe:iti:2007:AssociationType:XFRM_RPLC";

      public static readonly string ASSOCIATION_TYPE_HASMEMBER = "urn:oasis:names:tc:ebxml-regrep:AssociationType:HasMember";

      /// <summary>
      /// Its namespace segment differs from the other IHE association types here. A test built on a
      /// shared prefix taken from one of those would therefore miss this value.
      /// </summary>
      public static readonly string ASSOCIATION_TYPE_UpdateAvailabilityStatus = "urn:ihe:iti:2010:AssociationType:UpdateAvailabilityStatus";

      /// <summary>
      /// Slot names from here on are short lower camel case words, with two exceptions: URI is all
      /// capitals and SLOT_NAME_REFERENCEIDLIST is a full URN. Lookups must use each value exactly
      /// as written.
      /// </summary>
      public static readonly string SLOT_NAME_CREATIONTIME = "creationTime";

      public static readonly string SLOT_NAME_LANGUAGECODE = "languageCode";

      public static readonly string SLOT_NAME_SERVICESTARTTIME = "serviceStartTime";

      public static readonly string SLOT_NAME_SERVICESTOPTIME = "serviceStopTime";

      public static readonly string SLOT_NAME_SOURCEPATIENTID = "sourcePatientId";

      public static readonly string SLOT_NAME_SOURCEPATIENTINFO = "sourcePatientInfo";

      public static readonly string SLOT_NAME_REPOSITORYUNIQUEID = "repositoryUniqueId";

      public static readonly string SLOT_NAME_HASH = "hash";

      public static readonly string SLOT_NAME_SIZE = "size";

      public static readonly string SLOT_NAME_URI = "URI";

      public static readonly string SLOT_NAME_AUTHORPERSON = "authorPerson";

      public static readonly string SLOT_NAME_AUTHORINSTITUTION = "authorInstitution";

      public static readonly string SLOT_NAME_AUTHORROLE = "authorRole";

      public static readonly string SLOT_NAME_AUTHORSPECIALTY = "authorSpecialty";

      public static readonly string SLOT_NAME_AUTHORTELECOMUNICATION = "authorTelecomunication";

      public static readonly string SLOT_NAME_CODINGSCHEME = "codingScheme";

      public static readonly string SLOT_NAME_SUBMISSIONTIME = "submissionTime";

      public static readonly string SLOT_NAME_SUBMISSIONSETSTATUS = "submissionSetStatus";

      public static readonly string SLOT_NAME_INTENDEDRECIPIENT = "intendedRecipient";

      public static readonly string SLOT_NAME_MIMETYPE = "mimeType";

      public static readonly string SLOT_NAME_LEGALAUTHENTICATOR = "legalAuthenticator";

      public static readonly string SLOT_NAME_EVENTCODELIST = "eventCodeList";

      public static readonly string SLOT_NAME_REFERENCEIDLIST = "urn:ihe:iti:xds:2013:referenceIdList";

      /// <summary>
      /// The organization and department values differ only in their last segment, so a test must
      /// compare the whole string rather than the shared prefix.
      /// </summary>
      public static readonly string CXi_5_CODE_Organization = "urn:mohw:iti:bppc:2016:organization";
      
      public static readonly string CXi_5_CODE_Department = "urn:mohw:iti:bppc:2016:department";

      /// <summary>
      /// These two repeat the values of XDSSubmissionSet and XDSFolder above under a UUID-suffixed
      /// name.
      /// </summary>
      public static readonly string XDSSubmissionSetUUID = "urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd";

      public static readonly string XDSFolderUUID = "urn:uuid:d9d542f3-6cc4-48b6-8870-ea235fbc94c2";

      /// <summary>
      /// Error codes are bare names with no URN prefix, and each value equals its constant name
      /// after the XDS_ERROR_ prefix except one. XDS_ERROR_XDSRegistryTooBusy carries an extra
      /// Exception suffix in its value, so the string sent comes from the constant's value, not its
      /// name.
      /// </summary>
      public static readonly string XDS_ERROR_XDSDocumentUniqueIdError = "XDSDocumentUniqueIdError";

      public static readonly string XDS_ERROR_XDSDuplicateUniqueIdInRegistry = "XDSDuplicateUniqueIdInRegistry";

      public static readonly string XDS_ERROR_XDSExtraMetadataNotSaved = "XDSExtraMetadataNotSaved";
      
      public static readonly string XDS_ERROR_XDSNonIdenticalHash = "XDSNonIdenticalHash";
      
      public static readonly string XDS_ERROR_XDSPatientIdDoesNotMatch = "XDSPatientIdDoesNotMatch";

      public static readonly string XDS_ERROR_XDSNonIdenticalSize = "XDSNonIdenticalSize";

      public static readonly string XDS_ERROR_XDSRegistryBusy = "XDSRegistryBusy";
      
      public static readonly string XDS_ERROR_XDSRegistryTooBusy = "XDSRegistryTooBusyException";

      public static readonly string XDS_ERROR_XDSRegistryDeprecatedDocumentError = "XDSRegistryDeprecatedDocumentError";
      
      public static readonly string XDS_ERROR_XDSRegistryDuplicateUniqueIdInMessage = "XDSRegistryDuplicateUniqueIdInMessage";
      
      public static readonly string XDS_ERROR_XDSRegistryError = "XDSRegistryError";
      
      public static readonly string XDS_ERROR_XDSRegistryMetadataError = "XDSRegistryMetadataError";
      
      public static readonly string XDS_ERROR_XDSRegistryOutOfResources = "XDSRegistryOutOfResources";
      
      public static readonly string XDS_ERROR_XDSUnknownPatientId = "XDSUnknownPatientId";

      public static readonly string XDS_ERROR_UnsupportedCapabilityException = "UnsupportedCapabilityException";

      public static readonly string XDS_ERROR_InvalidDocumentContent = "InvalidDocumentContent";

      public static readonly string XDS_ERROR_TimeOut = "TimeOut";

      /// <summary>
      /// Holds the same string as CONST_ERROR_CODE_XDSAuthorizationException, and XDS_ERROR_TimeOut
      /// matches CONST_ERROR_CODE_TimeOut. Both families therefore produce identical codes for
      /// these two cases.
      /// </summary>
      public static readonly string XDS_ERROR_XDSAuthorizationException = "XDSAuthorizationException";

      public static readonly string XDS_ERROR_XDSStoredQueryMissingParam = "XDSStoredQueryMissingParam";

      /// <summary>
      /// The CONST_ERROR_CODE_ family uses the same bare-name form, and each value equals the name
      /// after that prefix. Unlike the XDS_ERROR_ family, it also covers repository errors.
      /// </summary>
      public static readonly string CONST_ERROR_CODE_XDSMissingDocumentMetadata = "XDSMissingDocumentMetadata";

      public static readonly string CONST_ERROR_CODE_XDSMissingDocumentAttachment = "XDSMissingDocumentAttachment";

      public static readonly string CONST_ERROR_CODE_XDSMissingMetadata = "XDSMissingMetadata";

      public static readonly string CONST_ERROR_CODE_XDSMissingDocument = "XDSMissingDocument";

      public static readonly string CONST_ERROR_CODE_XDSRepositoryTooBusyException = "XDSRepositoryTooBusyException";

      public static readonly string CONST_ERROR_CODE_XDSRepositoryMetadataError = "XDSRepositoryMetadataError";
      
      public static readonly string CONST_ERROR_CODE_XDSRepositoryMetadataNotMatching = "XDSRepositoryMetadataNotMatching";
      
      public static readonly string CONST_ERROR_CODE_XDSRepositoryError = "XDSRepositoryError";
      
      public static readonly string CONST_ERROR_CODE_XDSRepositoryDuplicateUniqueIdInMessage = "XDSRepositoryDuplicateUniqueIdInMessage";
      
      public static readonly string CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID = "XDSUnknownRepositoryUniqueID";

      public static readonly string CONST_ERROR_CODE_XDSUnknownRepositoryId = "XDSUnknownRepositoryId";

      public static readonly string CONST_ERROR_CODE_XDSResultNotSinglePatient = "XDSResultNotSinglePatient";

      public static readonly string CONST_ERROR_CODE_XDSRepositoryOutOfResources = "XDSRepositoryOutOfResources";

      public static readonly string CONST_ERROR_CODE_XDSRegistryNotAvailable = "XDSRegistryNotAvailable";

      /// <summary>
      /// Action URIs are written and compared as whole strings. Three of the four end in Response.
      /// The imaging one uses the rad namespace rather than iti, so a check on the iti prefix
      /// excludes it.
      /// </summary>
      public static readonly string CONST_ACTION_RETRIEVEDOCSETRESPONSE = "urn:ihe:iti:2007:RetrieveDocumentSetResponse";

      public static readonly string CONST_ACTION_ProvideAndRegisterDocumentSet_bResponse = "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-bResponse";

      public static readonly string CONST_ACTION_REGISTERDOCUMENTSETB = "urn:ihe:iti:2007:RegisterDocumentSet-b";

      public static readonly string CONST_ACTION_RETRIEVEIMGDOCSETRESPONSE = "urn:ihe:rad:2009:RetrieveImagingDocumentSetResponse";

      public static readonly string CONST_ERROR_CODE_XDSAuthorizationException = "XDSAuthorizationException";

      public static readonly string CONST_ERROR_CODE_XDSInvalidRequest = "XDSInvalidRequest";

      public static readonly string CONST_ERROR_CODE_TimeOut = "TimeOut";

      /// <summary>
      /// Success and Failure sit in the ebXML RegRep namespace, while PartialSuccess is an IHE URN.
      /// A status check by namespace prefix would split them, so compare whole strings.
      /// </summary>
      public static readonly string XDS_RESPONSE_STATUS_SUCCESS = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Success";

      public static readonly string XDS_RESPONSE_STATUS_PARTIALSUCCESS = "urn:ihe:iti:2007:ResponseStatusType:PartialSuccess";

      public static readonly string XDS_RESPONSE_STATUS_FAILURE = "urn:oasis:names:tc:ebxml-regrep:ResponseStatusType:Failure";

      /// <summary>
      /// Error is the only severity string defined here.
      /// </summary>
      public static readonly string XDS_RESPONSE_SEVERITY_ERROR = "urn:oasis:names:tc:ebxml-regrep:ErrorSeverityType:Error";
   }
        
   /// <summary>
   /// Actor names as readable text with spaces. Being const, they can be used as switch case labels
   /// and attribute arguments, and they are inlined into callers at compile time.
   /// </summary>
   public static class VocActor
   {
      public const String DocumentConsumer = "Document Consumer";
      public const String DocumentSource = "Document Source";
      public const String DocumentRepository = "Document Repository";
      public const String DocumentRegistry = "Document Registry";
      public const String DocumentAdministrator = "Document Administrator";
      public const String DocumentRecipient = "Document Recipient";
      public const String PatientIdentitySource = "Patient Identity Source";
      /// <summary>
      /// The value keeps the hyphen in Cross-reference, while the field name swaps it for an
      /// underscore because a C# identifier cannot contain a hyphen.
      /// </summary>
      public const String PatientIdentifierCross_referenceManager = "Patient Identifier Cross-reference Manager";
      public const String PatientIdentifierCross_referenceConsumer = "Patient Identifier Cross-reference Consumer";
      public const String DocumentMetadataSubscriber = "Document Metadata Subscriber";
      public const String DocumentMetadataPublisher = "Document Metadata Publisher";
      public const String DocumentMetadataNotificationBroker = "Document Metadata Notification Broker";
      public const String DocumentMetadataNotificationRecipient = "Document Metadata Notification Recipient";
      public const String NotificationPullPoint = "Notification Pull Point";
      public const String NotificationPuller = "Notification Puller";
   }

   /// <summary>
   /// Groups two nested classes: FormatCode gives a code, coding scheme and display name for each
   /// format, and TemplateIds is a flat list of template id strings. In TemplateIds, BPPC_2 and
   /// BPPCScanned_1 hold the same string, so a match on that string alone does not tell a BPPC
   /// document from a scanned one.
   /// </summary>
   public static class VocCode
   {
      // FormatCode.VocCode
      public static class FormatCode
      {
         // DOCUMENTENTRY_FORMATCODE_VOCCODE_XDSMS_CODE
         public const String XDSMS_Code = "urn:ihe:pcc:xds-ms:2007";
         /// <summary>
         /// Each format is a set of code, coding scheme and display name tied together by a shared
         /// name prefix. All five formats use one coding scheme string, the same as
         /// Vocabulary.CLASSIFICATION_FORMATCODE_VALUE.
         /// </summary>
         public const String XDSMS_CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
         /// <summary>
         /// For this format and the two BPPC formats, the display name repeats the code.
         /// ImagingReport and TextReport carry a separate readable name instead.
         /// </summary>
         public const String XDSMS_DisplayName = "urn:ihe:pcc:xds-ms:2007";

         // DOCUMENTENTRY_FORMATCODE_VOCCODE_BPPC_CODE
         public const String BPPC_Code = "urn:ihe:iti:bppc:2007";
         public const String BPPC_CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
         public const String BPPC_DisplayName = "urn:ihe:iti:bppc:2007";

         // DOCUMENTENTRY_FORMATCODE_VOCCODE_BPPCSCANNED_CODE
         public const String BPPCScanned_Code = "urn:ihe:iti:bppc-sd:2007";
         public const String BPPCScanned_CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
         public const String BPPCScanned_DisplayName = "urn:ihe:iti:bppc-sd:2007";

         // kr에서 추가
         // DOCUMENTENTRY_FORMATCODE_VOCCODE_ImagingReport_CODE
         public const String ImagingReport_Code = "urn:ihe:rad:CDA:ImagingReportStructuredHeadings:2013";
         public const String ImagingReport_CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
         public const String ImagingReport_DisplayName = "ImagingReportStructuredHeadings";

         // kr에서 추가
         // DOCUMENTENTRY_FORMATCODE_VOCCODE_
         public const String TextReport_Code = "urn:ihe:rad:TEXT";
         /// <summary>
         /// Shares the rad namespace with ImagingReport but ends in a short tail, so the two codes
         /// differ in everything after that namespace.
         /// </summary>
         public const String TextReport_CodingScheme = "1.3.6.1.4.1.19376.1.2.3";
         public const String TextReport_DisplayName = "CDA Wrapped Text Report";
      }

      // TemplateIds.VocCode
      public static class TemplateIds
      {
         // DOCUMENT_TEMPLATEIDS_BPPC_1
         public const String BPPC_1 = "1.3.6.1.4.1.19376.1.5.3.1.1.7";

         // DOCUMENT_TEMPLATEIDS_BPPC_2
         public const String BPPC_2 = "1.3.6.1.4.1.19376.1.5.3.1.1.1";

         // DOCUMENT_TEMPLATEIDS_BPPC_3
         public const String BPPC_3 = "2.16.840.1.113883.3.445.1.1";

         // kr에서 추가
         // DOCUMENT_TEMPLATEIDS_BPPC_PARTWITHDRAWAL
         public const String BPPC_PARTWITHDRAWAL = "1.2.410.100110.40.2.2.2.5";

         // DOCUMENT_TEMPLATEIDS_BPPCSCANNED_1
         public const String BPPCScanned_1 = "1.3.6.1.4.1.19376.1.5.3.1.1.1";

         // DOCUMENT_TEMPLATEIDS_BPPCSCANNED_2
         public const String BPPCScanned_2 = "1.3.6.1.4.1.19376.1.5.3.1.1.7.1";

         // kr에서 추가
         // DOCUMENT_TEMPLATEIDS_ReferralNote_1
         public const String ReferralNote_1 = "1.2.410.100110.40.2.1.1";

         // kr에서 추가
         // DOCUMENT_TEMPLATEIDS_ConsultNote_1
         public const String ConsultNote_1 = "1.2.410.100110.40.2.1.3";

         // kr에서 추가
         // DOCUMENT_TEMPLATEIDS_ProviderUnspecifiedTransferSummary_1
         public const String ProviderUnspecifiedTransferSummary_1 = "1.2.410.100110.40.2.1.2";

         // kr에서 추가
         // DOCUMENT_TEMPLATEIDS_SummarizationOfEpisodeNote_1
         public const String SummarizationOfEpisodeNote_1 = "1.2.410.100110.40.2.1.4";

         // kr에서 추가
         // DOCUMENT_TEMPLATEIDS_ImagingReport_1
         public const String ImagingReport_1 = "1.2.410.100110.40.2.1.5";
      }
   }

   /// <summary>
   /// Labels take the form prefix, hyphen, number, with ITI for most and RAD for the last three. No
   /// label is built at run time, so only the values listed here exist, and gaps in the numbering
   /// are left unfilled.
   /// </summary>
   public static class VocTransactionName
   {
      // TransactionName.VocCode
      public const String Transaction_ITI1 = "ITI-1";
      public const String Transaction_ITI2 = "ITI-2";
      public const String Transaction_ITI3 = "ITI-3";
      public const String Transaction_ITI4 = "ITI-4";
      public const String Transaction_ITI5 = "ITI-5";
      public const String Transaction_ITI6 = "ITI-6";
      public const String Transaction_ITI7 = "ITI-7";
      public const String Transaction_ITI8 = "ITI-8";
      public const String Transaction_ITI9 = "ITI-9";
      public const String Transaction_ITI10 = "ITI-10";
      public const String Transaction_ITI11 = "ITI-11";
      public const String Transaction_ITI12 = "ITI-12";
      public const String Transaction_ITI13 = "ITI-13";
      public const String Transaction_ITI14 = "ITI-14";
      public const String Transaction_ITI15 = "ITI-15";
      public const String Transaction_ITI16 = "ITI-16";
      public const String Transaction_ITI17 = "ITI-17";
      public const String Transaction_ITI18 = "ITI-18";
      public const String Transaction_ITI19 = "ITI-19";
      public const String Transaction_ITI20 = "ITI-20";
      public const String Transaction_ITI21 = "ITI-21";
      public const String Transaction_ITI22 = "ITI-22";
      public const String Transaction_ITI23 = "ITI-23";
      public const String Transaction_ITI24 = "ITI-24";
      public const String Transaction_ITI30 = "ITI-30";
      public const String Transaction_ITI31 = "ITI-31";
      public const String Transaction_ITI32 = "ITI-32";
      public const String Transaction_ITI33 = "ITI-33";
      public const String Transaction_ITI34 = "ITI-34";
      public const String Transaction_ITI35 = "ITI-35";
      public const String Transaction_ITI36 = "ITI-36";
      public const String Transaction_ITI37 = "ITI-37";
      public const String Transaction_ITI38 = "ITI-38";
      public const String Transaction_ITI39 = "ITI-39";
      public const String Transaction_ITI40 = "ITI-40";
      public const String Transaction_ITI41 = "ITI-41";
      /// <summary>
      /// Variants like this one append a word to the base label with no separator, giving
      /// ITI-41BPPC. An exact comparison with ITI-41 therefore fails, while a StartsWith test on
      /// ITI-41 accepts the variant, and one on ITI-4 would even accept ITI-41.
      /// </summary>
      public const String Transaction_ITI41BPPC = "ITI-41BPPC";
      public const String Transaction_ITI42 = "ITI-42";
      public const String Transaction_ITI43 = "ITI-43";
      public const String Transaction_ITI43BPPC = "ITI-43BPPC";
      public const String Transaction_ITI44 = "ITI-44";
      /// <summary>
      /// ITI-44 has three suffixed variants besides its plain label, and each is a distinct string
      /// for exact comparison.
      /// </summary>
      public const String Transaction_ITI44Feed = "ITI-44Feed";
      public const String Transaction_ITI44Update = "ITI-44Update";
      public const String Transaction_ITI44Merge = "ITI-44Merge";
      public const String Transaction_ITI45 = "ITI-45";
      public const String Transaction_ITI46 = "ITI-46";
      public const String Transaction_ITI47 = "ITI-47";
      public const String Transaction_ITI48 = "ITI-48";
      public const String Transaction_ITI49 = "ITI-49";
      public const String Transaction_ITI50 = "ITI-50";
      public const String Transaction_ITI51 = "ITI-51";
      public const String Transaction_ITI52 = "ITI-52";
      public const String Transaction_ITI53 = "ITI-53";
      public const String Transaction_ITI54 = "ITI-54";
      public const String Transaction_ITI55 = "ITI-55";
      public const String Transaction_ITI56 = "ITI-56";
      public const String Transaction_ITI57 = "ITI-57";
      public const String Transaction_ITI58 = "ITI-58";
      public const String Transaction_ITI59 = "ITI-59";
      public const String Transaction_ITI60 = "ITI-60";
      public const String Transaction_ITI61 = "ITI-61";
      public const String Transaction_ITI62 = "ITI-62";
      public const String Transaction_ITI63 = "ITI-63";
      public const String Transaction_ITI64 = "ITI-64";
      /// <summary>
      /// ITI-86 follows ITI-64 directly, and the numbers between them have no constant.
      /// </summary>
      public const String Transaction_ITI86 = "ITI-86";
      /// <summary>
      /// These three are the only labels here outside the ITI prefix, so code that branches on the
      /// prefix sees them as a separate group.
      /// </summary>
      public const String Transaction_RAD55 = "RAD-55";
      public const String Transaction_RAD68 = "RAD-68";
      public const String Transaction_RAD69 = "RAD-69";
   }

}
