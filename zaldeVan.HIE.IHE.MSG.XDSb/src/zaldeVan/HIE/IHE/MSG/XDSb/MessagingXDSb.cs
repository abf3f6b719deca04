using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.Text;
using System.Web;
using System.Xml;

using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.HIE.IHE.MSG.XDSb.Service;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    /// <summary>
    /// Facade for the XDS.b transactions ITI-18 (stored query), ITI-41 (provide and register),
    /// ITI-43 (retrieve) and ITI-57 (update availability status): builds the payloads with the
    /// generators, sends them through the registry and repository libraries, and reads the replies
    /// with the extractors.
    /// </summary>
    public class MessagingXDSb
    {
        StoredQueryExtractor SQExt = new StoredQueryExtractor();
        RetrieveExtractor RTExt = new RetrieveExtractor();

        #region ITI-18
        /// <summary>
        /// FindDocuments for the patient's approved entries, narrowed by format and class codes
        /// ("code^^scheme") and the creation time range when given.
        /// </summary>
        public string GenerateITI18FindDocuments(string mpiId, string[] formatCodes, string[] classCodes,
            string creationTimeFrom, string creationTimeTo)
        {
            StoredQueryLib lib = new StoredQueryLib();
            lib.SetQuery(StoredQueryIDVoc.FINDDOCUMENTS, ReturnTypeVoc.LEAFCLASS);
            lib.InsertParameter(FindDocumentsParams.PatientId, mpiId, false, true);
            lib.InsertParameter(FindDocumentsParams.Status, Vocabulary.AVAILABILITYSTATUS_APPROVED, true, true);
            InsertParameters(lib, FindDocumentsParams.FormatCode, formatCodes, true);
            InsertParameters(lib, FindDocumentsParams.ClassCode, classCodes, true);
            InsertParameters(lib, FindDocumentsParams.CreationTimeFrom, new[] { creationTimeFrom }, false);
            InsertParameters(lib, FindDocumentsParams.CreationTimeTo, new[] { creationTimeTo }, false);

            return lib.GenerateStoredQueryMessage();
        }

        /// <summary>
        /// FindDocuments for image-study submissions, found by the class codes they were registered
        /// with (GenerateITI41MessageForIS).
        /// </summary>
        public string GenerateITI18FindDocumentsForIS(string mpiId, string[] classCodes, string creationTimeFrom, string creationTimeTo)
        {
            return GenerateITI18FindDocuments(mpiId, null, classCodes, creationTimeFrom, creationTimeTo);
        }

        /// <summary>
        /// FindDocuments on the consent registry: the patient's consent documents (BPPC).
        /// </summary>
        public string GenerateITI18FindDocumentsConsent(string mpiId)
        {
            return GenerateITI18FindDocuments(mpiId, new[] { "urn:ihe:iti:bppc:2007^^1.3.6.1.4.1.19376.1.2.3" }, null, null, null);
        }

        /// <summary>
        /// GetDocuments by unique ids, or by entry UUIDs when no unique id is given.
        /// </summary>
        public string GenerateITI18GetDocuments(string[] documentUniqueIds, string[] documentUUIDs)
        {
            StoredQueryLib lib = new StoredQueryLib();
            lib.SetQuery(StoredQueryIDVoc.GETDOCUMENTS, ReturnTypeVoc.LEAFCLASS);
            if (documentUniqueIds != null && documentUniqueIds.Any())
                InsertParameters(lib, GetDocumentsParams.UniqueId, documentUniqueIds, true);
            else
                InsertParameters(lib, GetDocumentsParams.EntryUUID, documentUUIDs, true);

            return lib.GenerateStoredQueryMessage();
        }

        /// <summary>
        /// GetDocumentsAndAssociations: the entries with the associations (submission set
        /// membership) that hold them.
        /// </summary>
        public string GenerateITI18GetDocumentsAndAssociations(string[] documentUniqueIds, string[] documentUUIDs)
        {
            StoredQueryLib lib = new StoredQueryLib();
            lib.SetQuery(StoredQueryIDVoc.GETDOCUMENTSANDASSOCIATIONS, ReturnTypeVoc.LEAFCLASS);
            if (documentUniqueIds != null && documentUniqueIds.Any())
                InsertParameters(lib, GetDocumentsAndAssociationsParams.DocumentEntryUniqueId, documentUniqueIds, true);
            else
                InsertParameters(lib, GetDocumentsAndAssociationsParams.DocumentEntryEntryUUID, documentUUIDs, true);

            return lib.GenerateStoredQueryMessage();
        }

        /// <summary>
        /// GetSubmissionSetAndContents by the submission set's unique id, or by its entry UUID.
        /// </summary>
        public string GenerateITI18GetSubmissionSetAndContents(string submissionSetUniqueId, string submissionSetUUID)
        {
            StoredQueryLib lib = new StoredQueryLib();
            lib.SetQuery(StoredQueryIDVoc.GETSUBMISSIONSETANDCONTENTS, ReturnTypeVoc.LEAFCLASS);
            if (!string.IsNullOrEmpty(submissionSetUniqueId))
                lib.InsertParameter(GetSubmissionSetAndContentsParams.SubmissionSetUniqueId, submissionSetUniqueId, false, true);
            else
                lib.InsertParameter(GetSubmissionSetAndContentsParams.SubmissionSetEntryUUID, submissionSetUUID, false, true);

            return lib.GenerateStoredQueryMessage();
        }

        public string TransactionITI18(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            return RegistryServiceLibrary.LibraryManager.RegistryStoredQuery(requestMessage, endPointURL,
                senderCertificatePath, certPassword, TRST_ID);
        }

        public DocumentEntryModel[] ExtractITI18DocumentEntry(string responseMessage)
        {
            return SQExt.ExtractITI18Message(responseMessage);
        }

        public DocumentEntryModel2[] ExtractITI18DocumentEntry2(string responseMessage)
        {
            return SQExt.ExtractITI18Message2(responseMessage);
        }

        public DocumentEntryModel ExtractITI18GetDocumentsAndAssociations(string responseMessage)
        {
            return SQExt.ExtractITI18GetDocumentsAndAssociations(responseMessage);
        }

        /// <summary>
        /// Null and empty values are left out, so an absent filter adds no slot.
        /// </summary>
        static void InsertParameters(StoredQueryLib lib, string parameterName, string[] values, bool isMultiple)
        {
            if (values == null)
                return;
            foreach (string value in values.Where(w => !string.IsNullOrEmpty(w)))
                lib.InsertParameter(parameterName, value, isMultiple, false);
        }
        #endregion

        #region ITI-41
        public string GenerateITI41Message(ITI41GenerateRequestObject request)
        {
            return GenerateITI41(request.Documents, request.MPIId, request.SourceId, null, request.Attachments,
                request.ReferralId, request.ReferenceIdList, false, null);
        }

        /// <summary>
        /// Positional form. parentDocumentUUID, when given, appends the documents to that registered
        /// entry (APND); soapPackaging returns the request wrapped in its SOAP 1.2 envelope with the
        /// ITI-41 action. InsurerCategory, SMS acceptance and the patient phone have no place in the
        /// XDS metadata and are not written.
        /// </summary>
        public string GenerateITI41Message(string[] documents, string mpiId, string sourceId, string parentDocumentUUID,
            AttachmentObject[] attachments, string referralId, bool soapPackaging, string insurerCategory,
            string smsAcceptance, string patientPhone = null)
        {
            return GenerateITI41(documents, mpiId, sourceId, parentDocumentUUID, attachments, referralId, null,
                soapPackaging, null);
        }

        /// <summary>
        /// Image-study submission: the CDA entries take the class code "34133-9b" that
        /// GetDocumentMetaInfoIS queries by; the attachments keep the CDA's own codes.
        /// </summary>
        public string GenerateITI41MessageForIS(ITI41GenerateRequestObject request)
        {
            return GenerateITI41(request.Documents, request.MPIId, request.SourceId, null, request.Attachments,
                request.ReferralId, request.ReferenceIdList, false, "34133-9b");
        }

        /// <summary>
        /// One document entry per CDA, its metadata read from the CDA itself (CDAExtractionUtil),
        /// then one entry per attachment, all in one submission set; the documents' bytes go in the
        /// same order.
        /// </summary>
        string GenerateITI41(string[] documents, string mpiId, string sourceId, string parentDocumentUUID,
            AttachmentObject[] attachments, string referralId, string[] referenceIdList, bool soapPackaging, string classCode)
        {
            MetaGenerator metaGen = new MetaGenerator();
            List<byte[]> documentBytes = new List<byte[]>();
            MetaInfoModel lastMeta = null;

            foreach (string xml in documents)
            {
                CDAExtractionUtil util = new CDAExtractionUtil();
                util.ExtractCDA(xml);

                MetaInfoModel meta = util.MetaInfoModel;
                meta.SourceId = sourceId;
                meta.PatientId = mpiId;
                List<string> ids = new List<string>();
                if (!string.IsNullOrEmpty(referralId))
                    ids.Add(string.Format("{0}^^^^urn:ihe:iti:xds:2013:referral", referralId));
                if (referenceIdList != null)
                    ids.AddRange(referenceIdList);
                if (meta.ReferenceIdList != null)
                    ids.AddRange(meta.ReferenceIdList);
                meta.ReferenceIdList = ids.ToArray();

                metaGen.MetaInfoModel.Add(meta);
                metaGen.AuthorModel.AddRange(util.AuthorInfoList);
                metaGen.PersonBaseList.Add(util.SourcePerSon);
                metaGen.SourcePatientInfoModelList.Add(util.SourcePatientInfoModel);
                documentBytes.Add(Encoding.UTF8.GetBytes(xml));
                lastMeta = meta;
            }

            if (!string.IsNullOrEmpty(parentDocumentUUID))
            {
                lastMeta.AssociationRelationShip = Vocabulary.ASSOCIATION_TYPE_APND;
                lastMeta.AssociationRelationAPNDentryUUID = parentDocumentUUID;
            }

            foreach (AttachmentObject attachment in attachments ?? new AttachmentObject[0])
            {
                string fileName = !string.IsNullOrEmpty(attachment.FileName) ? attachment.FileName : Path.GetFileName(attachment.AttachFileFullPath);
                metaGen.AttachInfoModel.Add(new MetaInfoModel
                {
                    Title = fileName,
                    MimeType = MimeMapping.GetMimeMapping(fileName),
                    UniqueId = CommonMethod.getUniqueUID(sourceId),
                    SourceId = sourceId,
                    PatientId = mpiId,
                    CreationTime = lastMeta.CreationTime,
                    LanguageCode = lastMeta.LanguageCode,
                    ClassCode = new CodeBase(lastMeta.ClassCode),
                    TypeCode = new CodeBase(lastMeta.TypeCode),
                    ContentTypeCode = new CodeBase(lastMeta.ContentTypeCode),
                    ConfidentialityCode = new CodeBase(lastMeta.ConfidentialityCode),
                    HealthcareFacilityTypeCode = new CodeBase(lastMeta.HealthcareFacilityTypeCode),
                    PracticeSettingCode = new CodeBase(lastMeta.PracticeSettingCode)
                });
                documentBytes.Add(!string.IsNullOrEmpty(attachment.Attachment)
                    ? System.Convert.FromBase64String(attachment.Attachment)
                    : File.ReadAllBytes(attachment.AttachFileFullPath));
            }

            if (classCode != null)
            {
                foreach (MetaInfoModel meta in metaGen.MetaInfoModel)
                    meta.ClassCode.Code = classCode;
            }

            string message = metaGen.CreateProvideAndRegisterDocumentSetRequest(documentBytes);
            if (!soapPackaging)
                return message;

            XmlDocument payloadDoc = new XmlDocument();
            payloadDoc.LoadXml(message);
            Message messageSOAP = Message.CreateMessage(MessageVersion.Soap12WSAddressing10,
                VocWSAction.ITI41_Action, new XmlNodeReader(payloadDoc));
            StringBuilder envelope = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(envelope, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                messageSOAP.WriteMessage(writer);
            }
            return envelope.ToString();
        }

        public string TransactionITI41(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            return RepositoryServiceLibrary.LibraryManager.ProvideAndRegisterDocumentSet(requestMessage, endPointURL,
                senderCertificatePath, certPassword, TRST_ID);
        }
        #endregion

        #region ITI-43
        public string GenerateITI43MessageByModel(DocumentEntryModel[] documentEntries)
        {
            return new RetrieveGenerator().CreateRetrieveMessage(documentEntries.ToList());
        }

        public string TransactionITI43(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            return RepositoryServiceLibrary.LibraryManager.RetrieveDocumentSet(requestMessage, endPointURL,
                senderCertificatePath, certPassword, TRST_ID);
        }

        /// <summary>
        /// The retrieved documents as CDA XML text.
        /// </summary>
        public ITI43ExtractResponseObject ExtractITI43CDAListInfo(string responseMessage)
        {
            return new ITI43ExtractResponseObject { RetrieveResponseList = RTExt.ExtractITI43MessageCDA(responseMessage) };
        }

        /// <summary>
        /// The retrieved documents as Base64, unparsed.
        /// </summary>
        public ITI43ExtractResponseObject ExtractITI43AttachmentInfo(string responseMessage)
        {
            return new ITI43ExtractResponseObject { RetrieveResponseList = RTExt.ExtractITI43MessageAttach(responseMessage) };
        }

        /// <summary>
        /// The retrieved documents as Base64, each also saved to the AttachFileFullPath of the
        /// request with its DocumentUniqueId.
        /// </summary>
        public ITI43ExtractResponseObject ExtractITI43Attachment(string responseMessage, RetrieveRequestObject[] retrieveRequestObjects)
        {
            return new ITI43ExtractResponseObject { RetrieveResponseList = RTExt.ExtractITI43MessageAttach(responseMessage, retrieveRequestObjects) };
        }
        #endregion

        #region ITI-57
        public string GenerateITI57MessageUpdateDocEntryAvailabilityStatus(string submissionSetUUID, string documentEntryUUID,
            string originalStatus, string newStatus)
        {
            return new UpdateDocumentGenerator().CreateUpdateDocEntryAvailabilityStatusMessage(submissionSetUUID,
                documentEntryUUID, originalStatus, newStatus);
        }

        public string TransactionITI57(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            return RegistryServiceLibrary.LibraryManager.UpdateDocumentSet(requestMessage, endPointURL,
                senderCertificatePath, certPassword, TRST_ID);
        }

        /// <summary>
        /// The registry's response status without its URN prefix, e.g. "Success"; a registry error
        /// list throws with the first error's code and context, as the other extractors do.
        /// </summary>
        public string ExtractITI57ResponseResult(string responseMessage)
        {
            if (string.IsNullOrEmpty(responseMessage))
            {
                throw new System.Exception("ITI-57 Response message is null or Empty");
            }

            RegistryResponseType response = XmlSerializer<RegistryResponseType>.Deserialize(responseMessage);
            if (response.RegistryErrorList != null && response.RegistryErrorList.RegistryError != null)
            {
                throw new System.Exception(string.Format("{0}: {1}", response.RegistryErrorList.RegistryError[0].errorCode, response.RegistryErrorList.RegistryError[0].codeContext));
            }

            return (response.status ?? string.Empty).Split(':').Last();
        }
        #endregion
    }
}
