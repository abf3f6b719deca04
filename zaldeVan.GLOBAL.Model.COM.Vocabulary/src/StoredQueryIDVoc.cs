/*
 * Holds the string vocabularies for a registry stored-query and document-exchange layer. They
 * cover stored query IDs and names, the $-prefixed parameter tokens each query takes, document
 * entry classification and status URNs, return types, SOAP action pairs and response status words.
 * Nothing here computes or keeps state: every member is a public static readonly string that
 * callers read at run time and compare or substitute as plain text. Because the fields are
 * readonly and not const, they cannot serve as switch case labels or attribute arguments, and
 * other assemblies read the current values without being recompiled. The ID list and the name list
 * in StoredQueryIDVoc run in the same order, and each of the fourteen names has a matching Params
 * class further down.
 */
using System;

namespace zaldeVan.GLOBAL.Model.COM.Vocabulary
{
    /// <summary>
    /// Vocabularies for the stored query IDs and names
    /// </summary>
    public class StoredQueryIDVoc
    {
        /// <summary>
        /// Query IDs are whole urn:uuid strings. Compare them including the urn:uuid: prefix,
        /// because C# string equality is ordinal and case-sensitive by default, so an upper-cased
        /// or prefix-stripped copy will not match.
        /// </summary>
        public static readonly string FINDDOCUMENTS = "urn:uuid:14d4debf-8f97-4251-9a74-a90016b0af0d";
        public static readonly string FINDDOCUMENTSBYREFERENCEID = "urn:uuid:12941a89-e02e-4be5-967c-ce4bfc8fe492";
        public static readonly string FINDSUBMISSIONSETS = "urn:uuid:f26abbcb-ac74-4422-8a30-edb644bbc1a9";
        public static readonly string FINDFOLDERS = "urn:uuid:958f3006-baad-4929-a4de-ff1114824431";
        public static readonly string GETALL = "urn:uuid:10b545ea-725c-446d-9b95-8aeb444eddf3";
        public static readonly string GETDOCUMENTS = "urn:uuid:5c4f972b-d56b-40ac-a5fc-c8ca9b40b9d4";
        public static readonly string GETFOLDERS = "urn:uuid:5737b14c-8a1a-4539-b659-e03a34a5e1e4";
        public static readonly string GETASSOCIATIONS = "urn:uuid:a7ae438b-4bc2-4642-93e9-be891f7bb155";
        public static readonly string GETDOCUMENTSANDASSOCIATIONS = "urn:uuid:bab9529a-4a10-40b3-a01f-f68a615d247a";
        public static readonly string GETSUBMISSIONSETS = "urn:uuid:51224314-5390-4169-9b91-b1980040715a";
        public static readonly string GETSUBMISSIONSETANDCONTENTS = "urn:uuid:e8e3cb2c-e39c-46b9-99e4-c12f57260b83";
        public static readonly string GETFOLDERANDCONTENTS = "urn:uuid:b909a503-523d-4517-8acf-8e5834dfc4c7";
        public static readonly string GETFOLDERSFORDOCUMET = "urn:uuid:10cae35a-c7f9-4cf5-b61e-fc3278ffb578";
        public static readonly string GETRELATEDDOCUMENTS = "urn:uuid:d90e5407-b356-4d91-a89f-873917b4b0e6";

        /// <summary>
        /// These are plain names, one per ID above and in the same order, so the fourteenth ID,
        /// GETRELATEDDOCUMENTS, lines up with the fourteenth name, GetRelatedDocumentsName. A new
        /// query needs an entry in both lists and its own Params class to keep the three in step.
        /// </summary>
        public static readonly string FindDocumentsName = "FindDocuments";
        public static readonly string FindDocumentsByReferenceIdName = "FindDocumentsByReferenceId";
        public static readonly string FindSubmissionSetsName = "FindSubmissionSets";
        public static readonly string FindFoldersName = "FindFolders";
        public static readonly string GetAllName = "GetAll";
        public static readonly string GetDocumentsName = "GetDocuments";
        public static readonly string GetFoldersName = "GetFolders";
        public static readonly string GetAssociationsName = "GetAssociations";
        public static readonly string GetDocumentsAndAssociationsName = "GetDocumentsAndAssociations";
        public static readonly string GetSubmissionSetsName = "GetSubmissionSets";
        public static readonly string GetSubmissionSetAndContentsName = "GetSubmissionSetAndContents";
        public static readonly string GetFolderAndContentsName = "GetFolderAndContents";
        public static readonly string GetFoldersForDocumentName = "GetFoldersForDocument";
        public static readonly string GetRelatedDocumentsName = "GetRelatedDocuments";
    }

    /// <summary>
    /// Class for the FindDocuments query string replacement
    /// </summary>
    public class FindDocumentsParams
    {
        /// <summary>
        /// Each value is a placeholder token beginning with $, used for query string replacement as
        /// the class summary says. Field names drop the shared $XDSDocumentEntry prefix, so
        /// CreationTimeFrom stands for $XDSDocumentEntryCreationTimeFrom.
        /// </summary>
        public static readonly string PatientId = "$XDSDocumentEntryPatientId";
        public static readonly string ClassCode = "$XDSDocumentEntryClassCode";
        public static readonly string TypeCode = "$XDSDocumentEntryTypeCode";
        public static readonly string PracticeSettingCode = "$XDSDocumentEntryPracticeSettingCode";
        /// <summary>
        /// Time bounds come in From/To pairs, three of them here: creation, service start and
        /// service stop. Each bound has its own token, so one can be given without the other.
        /// </summary>
        public static readonly string CreationTimeFrom = "$XDSDocumentEntryCreationTimeFrom";
        public static readonly string CreationTimeTo = "$XDSDocumentEntryCreationTimeTo";
        public static readonly string ServiceStartTimeFrom = "$XDSDocumentEntryServiceStartTimeFrom";
        public static readonly string ServiceStartTimeTo = "$XDSDocumentEntryServiceStartTimeTo";
        public static readonly string ServiceStopTimeFrom = "$XDSDocumentEntryServiceStopTimeFrom";
        public static readonly string ServiceStopTimeTo = "$XDSDocumentEntryServiceStopTimeTo";
        public static readonly string HealthcareFacilityTypeCode = "$XDSDocumentEntryHealthcareFacilityTypeCode";
        public static readonly string EventCodeList = "$XDSDocumentEntryEventCodeList";
        public static readonly string ConfidentialityCode = "$XDSDocumentEntryConfidentialityCode";
        public static readonly string AuthorPerson = "$XDSDocumentEntryAuthorPerson";
        public static readonly string FormatCode = "$XDSDocumentEntryFormatCode";
        public static readonly string Status = "$XDSDocumentEntryStatus";
    }

    /// <summary>
    /// Class for the FindDocumentsByReferenceId query string replacement
    /// </summary>
    public class FindDocumentsByReferenceIdParams
    {
        /// <summary>
        /// Every field here repeats FindDocumentsParams with the identical string, so PatientId
        /// from either class yields the same $XDSDocumentEntryPatientId token.
        /// </summary>
        public static readonly string PatientId = "$XDSDocumentEntryPatientId";
        /// <summary>
        /// This is the one token that FindDocumentsParams lacks.
        /// </summary>
        public static readonly string ReferenceIdList = "$XDSDocumentEntryReferenceIdList";
        public static readonly string ClassCode = "$XDSDocumentEntryClassCode";
        public static readonly string TypeCode = "$XDSDocumentEntryTypeCode";
        public static readonly string PracticeSettingCode = "$XDSDocumentEntryPracticeSettingCode";
        public static readonly string CreationTimeFrom = "$XDSDocumentEntryCreationTimeFrom";
        public static readonly string CreationTimeTo = "$XDSDocumentEntryCreationTimeTo";
        public static readonly string ServiceStartTimeFrom = "$XDSDocumentEntryServiceStartTimeFrom";
        public static readonly string ServiceStartTimeTo = "$XDSDocumentEntryServiceStartTimeTo";
        public static readonly string ServiceStopTimeFrom = "$XDSDocumentEntryServiceStopTimeFrom";
        public static readonly string ServiceStopTimeTo = "$XDSDocumentEntryServiceStopTimeTo";
        public static readonly string HealthcareFacilityTypeCode = "$XDSDocumentEntryHealthcareFacilityTypeCode";
        public static readonly string EventCodeList = "$XDSDocumentEntryEventCodeList";
        public static readonly string ConfidentialityCode = "$XDSDocumentEntryConfidentialityCode";
        public static readonly string AuthorPerson = "$XDSDocumentEntryAuthorPerson";
        public static readonly string FormatCode = "$XDSDocumentEntryFormatCode";
        public static readonly string Status = "$XDSDocumentEntryStatus";


    }

    /// <summary>
    /// Class for the FindSubmissionSets query string replacement
    /// </summary>
    public class FindSubmissionSetsParams
    {
        /// <summary>
        /// Submission set tokens carry the $XDSSubmissionSet prefix, so they never equal document
        /// entry tokens even when field names match. For example, Status here is
        /// $XDSSubmissionSetStatus, while FindDocumentsParams.Status is $XDSDocumentEntryStatus.
        /// </summary>
        public static readonly string PatientId = "$XDSSubmissionSetPatientId";
        public static readonly string SourceId = "$XDSSubmissionSetSourceId";
        public static readonly string SubmissionTimeFrom = "$XDSSubmissionSetSubmissionTimeFrom";
        public static readonly string SubmissionTimeTo = "$XDSSubmissionSetSubmissionTimeTo";
        public static readonly string AuthorPerson = "$XDSSubmissionSetAuthorPerson";
        public static readonly string ContentType = "$XDSSubmissionSetContentType";
        public static readonly string Status = "$XDSSubmissionSetStatus";

    }

    /// <summary>
    /// Class for the FindFolders query string replacement
    /// </summary>
    public class FindFoldersParams
    {
        /// <summary>
        /// Folder tokens use the $XDSFolder prefix and have one time pair, LastUpdateTimeFrom and
        /// LastUpdateTimeTo. Status holds the same string as GetAllParams.FolderStatus.
        /// </summary>
        public static readonly string PatientId = "$XDSFolderPatientId";
        public static readonly string LastUpdateTimeFrom = "$XDSFolderLastUpdateTimeFrom";
        public static readonly string LastUpdateTimeTo = "$XDSFolderLastUpdateTimeTo";
        public static readonly string CodeList = "$XDSFolderCodeList";
        public static readonly string Status = "$XDSFolderStatus";
    }

    /// <summary>
    /// Class for the GetAll query string replacement
    /// </summary>
    public class GetAllParams
    {
        /// <summary>
        /// Unlike every other patient ID token in this file, this one is $patientId, with a
        /// lower-case p and no object prefix. It does not equal $XDSDocumentEntryPatientId,
        /// $XDSSubmissionSetPatientId or $XDSFolderPatientId.
        /// </summary>
        public static readonly string PatientId = "$patientId";
        /// <summary>
        /// The three status tokens reuse, character for character, the Status strings of
        /// FindDocumentsParams, FindSubmissionSetsParams and FindFoldersParams.
        /// </summary>
        public static readonly string DocumentEntryStatus = "$XDSDocumentEntryStatus";
        public static readonly string SubmissionSetStatus = "$XDSSubmissionSetStatus";
        public static readonly string FolderStatus = "$XDSFolderStatus";
        /// <summary>
        /// These two code tokens have no XDS prefix. They differ from the
        /// $XDSDocumentEntryFormatCode and $XDSDocumentEntryConfidentialityCode used by
        /// GetSubmissionSetAndContentsParams and GetFolderAndContentsParams, so same-named fields
        /// from those classes are not interchangeable with these.
        /// </summary>
        public static readonly string DocumentEntryFormatCode = "$DocumentEntryFormatCode";
        public static readonly string DocumentEntryConfidentialityCode = "$DocumentEntryConfidentialityCode";
    }

    /// <summary>
    /// Class for the GetDocuments query string replacement
    /// </summary>
    public class GetDocumentsParams
    {
        /// <summary>
        /// These entry UUID and unique ID strings are shared exactly by
        /// GetDocumentsAndAssociationsParams, GetFoldersForDocumentParams and
        /// GetRelatedDocumentsParams. Their field names there add a DocumentEntry prefix, but the
        /// values are the same.
        /// </summary>
        public static readonly string EntryUUID = "$XDSDocumentEntryEntryUUID";
        public static readonly string UniqueId = "$XDSDocumentEntryUniqueId";
        /// <summary>
        /// $homeCommunityId is the same string in every Get class except GetAllParams, which has no
        /// such field.
        /// </summary>
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetFolders query string replacement
    /// </summary>
    public class GetFoldersParams
    {
        /// <summary>
        /// This class has the same shape as GetDocumentsParams but uses folder tokens.
        /// GetFolderAndContentsParams.FolderEntryUUID and FolderUniqueId hold these exact strings.
        /// </summary>
        public static readonly string EntryUUID = "$XDSFolderEntryUUID";
        public static readonly string UniqueId = "$XDSFolderUniqueId";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetAssociations query string replacement
    /// </summary>
    public class GetAssociationsParams
    {
        /// <summary>
        /// $uuid is a bare token with no object-type prefix. GetSubmissionSetsParams defines the
        /// identical two strings, so the two classes differ only in name.
        /// </summary>
        public static readonly string uuid = "$uuid";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetDocumentsAndAssociations query string replacement
    /// </summary>
    public class GetDocumentsAndAssociationsParams
    {
        /// <summary>
        /// The field names add a DocumentEntry prefix, but the values equal
        /// GetDocumentsParams.EntryUUID and UniqueId.
        /// </summary>
        public static readonly string DocumentEntryEntryUUID = "$XDSDocumentEntryEntryUUID";
        public static readonly string DocumentEntryUniqueId = "$XDSDocumentEntryUniqueId";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetSubmissionSets query string replacement
    /// </summary>
    public class GetSubmissionSetsParams
    {
        /// <summary>
        /// These are the same two strings as in GetAssociationsParams.
        /// </summary>
        public static readonly string uuid = "$uuid";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetSubmissionSetAndContents query string replacement
    /// </summary>
    public class GetSubmissionSetAndContentsParams
    {
        /// <summary>
        /// The submission set is named by an $XDSSubmissionSet token, while the two code filters
        /// use $XDSDocumentEntry tokens. Those filter strings are identical to
        /// FindDocumentsParams.FormatCode and ConfidentialityCode.
        /// </summary>
        public static readonly string SubmissionSetEntryUUID = "$XDSSubmissionSetEntryUUID";
        public static readonly string SubmissionSetUniqueId = "$XDSSubmissionSetUniqueId";
        public static readonly string DocumentEntryFormatCode = "$XDSDocumentEntryFormatCode";
        public static readonly string DocumentEntryConfidentialityCode = "$XDSDocumentEntryConfidentialityCode";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetFolderAndContents query string replacement
    /// </summary>
    public class GetFolderAndContentsParams
    {
        /// <summary>
        /// This mirrors GetSubmissionSetAndContentsParams with folder tokens in place of submission
        /// set tokens. The format, confidentiality and home community strings are the same as
        /// there.
        /// </summary>
        public static readonly string FolderEntryUUID = "$XDSFolderEntryUUID";
        public static readonly string FolderUniqueId = "$XDSFolderUniqueId";
        public static readonly string DocumentEntryFormatCode = "$XDSDocumentEntryFormatCode";
        public static readonly string DocumentEntryConfidentialityCode = "$XDSDocumentEntryConfidentialityCode";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetFoldersForDocument query string replacement
    /// </summary>
    public class GetFoldersForDocumentParams
    {
        /// <summary>
        /// All three strings are identical to the first three fields of GetRelatedDocumentsParams.
        /// </summary>
        public static readonly string DocumentEntryEntryUUID = "$XDSDocumentEntryEntryUUID";
        public static readonly string DocumentEntryUniqueId = "$XDSDocumentEntryUniqueId";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Class for the GetRelatedDocuments query string replacement
    /// </summary>
    public class GetRelatedDocumentsParams
    {
        public static readonly string DocumentEntryEntryUUID = "$XDSDocumentEntryEntryUUID";
        public static readonly string DocumentEntryUniqueId = "$XDSDocumentEntryUniqueId";
        /// <summary>
        /// $AssociationTypes has no object prefix. It is the only token in this class that
        /// GetFoldersForDocumentParams lacks.
        /// </summary>
        public static readonly string AssociationTypes = "$AssociationTypes";
        public static readonly string homeCommunityId = "$homeCommunityId";
    }

    /// <summary>
    /// Vocabularies for the DocumentEntryObject
    /// </summary>
    public class DocumentEntryObjectVoc
    {
        /// <summary>
        /// This is a fixed prefix string. It is the one value in this class that is not a URN.
        /// </summary>
        public static readonly string innerDocumentIDPrefix = "Document0";

        /// <summary>
        /// These are urn:uuid keys for document entry metadata, one per field name. They are opaque
        /// and must be matched as whole strings.
        /// </summary>
        public static readonly string AuthorUUID = "urn:uuid:93606bcf-9494-43ec-9b4e-a7748d1a838d";
        public static readonly string ClassCodeUUID = "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a";
        public static readonly string ConfidentialityCodeUUID = "urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f";
        public static readonly string EventCodeListUUID = "urn:uuid:2c6b8cb7-8b2a-4051-b291-b1ae6a575ef4";
        public static readonly string FormatCodeUUID = "urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d";
        public static readonly string HealthCareFacilityTypeCodeUUID = "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1";
        public static readonly string PatientIdUUID = "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427";
        public static readonly string PracticeSettingCodeUUID = "urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead";
        public static readonly string TypeCodeUUID = "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983";
        public static readonly string UniqueIdUUID = "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab";
        public static readonly string XDSDocumentUUID = "urn:uuid:7edca82f-054d-47f2-a032-9b2a5b5186c1";

        /// <summary>
        /// Availability status values are full ebXML registry URNs that share the prefix
        /// urn:oasis:names:tc:ebxml-regrep:StatusType:. A comparison against a bare word such as
        /// Approved will not match them.
        /// </summary>
        public static readonly string AVAILABILITYSTATUS_APPROVED = "urn:oasis:names:tc:ebxml-regrep:StatusType:Approved";
        public static readonly string AVAILABILITYSTATUS_DEPRECATED = "urn:oasis:names:tc:ebxml-regrep:StatusType:Deprecated";
        public static readonly string AVAILABILITYSTATUS_SUBMITTED = "urn:oasis:names:tc:ebxml-regrep:StatusType:Submitted";
    }

    /// <summary>
    /// Vocabulary of the Return types for the Document Registry
    /// </summary>
    public class ReturnTypeVoc
    {
        /// <summary>
        /// Return type values are bare words compared with exact case, so LeafClass matches but
        /// leafclass does not.
        /// </summary>
        public static readonly string LEAFCLASS = "LeafClass";
        public static readonly string OBJECTREF = "ObjectRef";
    }

    /// <summary>
    /// Class for Action and ReplyAction name for the IHE profile
    /// </summary>
    public class VocWSAction
    {
        /// <summary>
        /// Each transaction has an Action and ReplyAction pair. For the urn:ihe entries the reply
        /// is the action with Response appended, so urn:ihe:iti:2007:RegistryStoredQuery becomes
        /// urn:ihe:iti:2007:RegistryStoredQueryResponse. The urn:hl7-org entries follow no such
        /// rule, so reply actions should be read from these fields rather than built.
        /// </summary>
        public static readonly string ITI18_Action = "urn:ihe:iti:2007:RegistryStoredQuery";
        public static readonly string ITI18_ReplyAction = "urn:ihe:iti:2007:RegistryStoredQueryResponse";

        public static readonly string ITI38_Action = "urn:ihe:iti:2007:CrossGatewayQuery";
        public static readonly string ITI38_ReplyAction = "urn:ihe:iti:2007:CrossGatewayQueryResponse";

        public static readonly string ITI39_Action = "urn:ihe:iti:2007:CrossGatewayRetrieve";
        public static readonly string ITI39_ReplyAction = "urn:ihe:iti:2007:CrossGatewayRetrieveResponse";

        public static readonly string ITI41_Action = "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-b";
        public static readonly string ITI41_ReplyAction = "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-bResponse";

        public static readonly string ITI42_Action = "urn:ihe:iti:2007:RegisterDocumentSet-b";
        public static readonly string ITI42_ReplyAction = "urn:ihe:iti:2007:RegisterDocumentSet-bResponse";

        public static readonly string ITI43_Action = "urn:ihe:iti:2007:RetrieveDocumentSet";
        public static readonly string ITI43_ReplyAction = "urn:ihe:iti:2007:RetrieveDocumentSetResponse";

        /// <summary>
        /// Feed, Update and Merge each have a different action but the same reply action string. A
        /// reply alone therefore cannot show which of the three requests it answers.
        /// </summary>
        public static readonly string ITI44Feed_Action = "urn:hl7-org:v3:PRPA_IN201301UV02";
        public static readonly string ITI44Feed_ReplyAction = "urn:hl7-org:v3:MCCI_IN000002UV01";

        public static readonly string ITI44Update_Action = "urn:hl7-org:v3:PRPA_IN201302UV02";
        public static readonly string ITI44Update_ReplyAction = "urn:hl7-org:v3:MCCI_IN000002UV01";

        public static readonly string ITI44Merge_Action = "urn:hl7-org:v3:PRPA_IN201304UV02";
        public static readonly string ITI44Merge_ReplyAction = "urn:hl7-org:v3:MCCI_IN000002UV01";

        public static readonly string ITI45_Action = "urn:hl7-org:v3:PRPA_IN201309UV02";
        public static readonly string ITI45_ReplyAction = "urn:hl7-org:v3:PRPA_IN201310UV02";

        /// <summary>
        /// ITI55_Action is this whole string followed by :CrossGatewayPatientDiscovery, and
        /// ITI55_ReplyAction extends the ITI47 reply the same way. A StartsWith or Contains test
        /// would take an ITI55 message for ITI47, so only full equality tells them apart.
        /// </summary>
        public static readonly string ITI47Query_Action = "urn:hl7-org:v3:PRPA_IN201305UV02";
        public static readonly string ITI47Query_ReplyAction = "urn:hl7-org:v3:PRPA_IN201306UV02";

        public static readonly string ITI55_Action = "urn:hl7-org:v3:PRPA_IN201305UV02:CrossGatewayPatientDiscovery";
        public static readonly string ITI55_ReplyAction = "urn:hl7-org:v3:PRPA_IN201306UV02:CrossGatewayPatientDiscovery";

        /// <summary>
        /// This action carries 2010 in its URN, where the other urn:ihe actions carry 2007. The
        /// whole string has to match.
        /// </summary>
        public static readonly string ITI57_Action = "urn:ihe:iti:2010:UpdateDocumentSet";
        public static readonly string ITI57_ReplyAction = "urn:ihe:iti:2010:UpdateDocumentSetResponse";
    }

    /// <summary>
    /// Vocabulary of the Response status for the Document Registry
    /// </summary>
    public static class VocResponseStatus
    {
        /// <summary>
        /// This is the only class in the file declared static, so it cannot be instantiated. The
        /// first five values are plain words with exact case.
        /// </summary>
        public static readonly string Success = "Success";
        public static readonly string PartialSuccess = "PartialSuccess";
        public static readonly string Failure = "Failure";
        public static readonly string Warning = "Warning";
        public static readonly string Info = "Info";

        /// <summary>
        /// ErrorConn is a separate value and not one of the five words above. A check for Failure
        /// will not catch it.
        /// </summary>
        public static readonly string ErrorConn = "ErrorConn";

        /// <summary>
        /// The MPI_ prefix exists only in the field names, so MPI_OK holds OK and not MPI_OK. All
        /// five values are two upper-case letters.
        /// </summary>
        public static readonly string MPI_CA = "CA";
        public static readonly string MPI_CR = "CR";
        public static readonly string MPI_CE = "CE";
        public static readonly string MPI_OK = "OK";
        public static readonly string MPI_NF = "NF";

    }
}
