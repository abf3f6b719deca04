/*
 * Turns registry stored-query responses into document-entry models. ExtractITI18Message and
 * ExtractITI18Message2 deserialize the response string into an AdhocQueryResponse and reject it
 * when it carries an error list or no object list. They then map each ExtrinsicObjectType to one
 * model, reading identifiers, slots and classifications through the private GetSlotValue,
 * GetNodeRepresentationByClassificationScheme and GetCXi_1_CODE helpers. The two differ in model
 * type and in how the reference-id list slot is kept: the first splits it into organization and
 * department codes, the second stores it whole. ExtractITI18APNDEntryUUID and
 * ExtractITI18GetDocumentsAndAssociations instead search a raw XML tree by local element name, so
 * namespace prefixes do not matter. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using zaldeVan.GLOBAL.Model.COM;
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    class StoredQueryExtractor
    {
        /// <summary>
        /// Returns one model per extrinsic object in the response, in response order; other
        /// registry object kinds are skipped. Any object without a document unique id aborts the
        /// whole call, so no partial array is returned.
        /// </summary>
        public DocumentEntryModel[] ExtractITI18Message(string response)
        {
            DocumentEntryModel[] iti18ResponseArr = null;
            List<DocumentEntryModel> iti18ResponseObj = new List<DocumentEntryModel>();

            if (string.IsNullOrEmpty(response))
            {
                throw new Exception("ITI-18 Response message is null or Empty");
            }

            // Only the first registry error is put into the exception text, as "errorCode:
            // codeContext"; any further errors in the list are not reported.
            AdhocQueryResponse adhocQueryResponse = XmlSerializer<AdhocQueryResponse>.Deserialize(response);
            if (adhocQueryResponse.RegistryErrorList != null)
            {
                throw new Exception(string.Format("{0}: {1}", adhocQueryResponse.RegistryErrorList.RegistryError[0].errorCode, adhocQueryResponse.RegistryErrorList.RegistryError[0].codeContext));
            }

            IdentifiableType[] registryObjects = adhocQueryResponse.RegistryObjectList;

            if (registryObjects == null)
            {
                throw new Exception("Deserializing fail from ITI-18 response message");
            }

            foreach (IdentifiableType registryObject in registryObjects)
            {
                // The exact runtime type is compared, so an object whose type derives from
                // ExtrinsicObjectType would not be mapped here.
                if (registryObject.GetType().Equals(typeof(ExtrinsicObjectType)))
                {
                    ExtrinsicObjectType extrinsicObject = (ExtrinsicObjectType)registryObject;
                    DocumentEntryModel iti18Response = new DocumentEntryModel();
                    string patientUID = string.Empty;
                    string documentUniqueId = string.Empty;

                    // If several identifiers share the patient-id scheme, the loop keeps the last
                    // one. A missing patient id leaves an empty string and is accepted, unlike the
                    // unique id checked below.
                    foreach (ExternalIdentifierType ei in extrinsicObject.ExternalIdentifier)
                    {
                        if (ei.identificationScheme.Equals(DocumentEntryObjectVoc.PatientIdUUID))
                        {
                            patientUID = ei.value;
                        }
                    }

                    foreach (ExternalIdentifierType ei in extrinsicObject.ExternalIdentifier)
                    {
                        if (ei.identificationScheme.Equals(DocumentEntryObjectVoc.UniqueIdUUID))
                        {
                            documentUniqueId = ei.value;
                        }
                    }
                    // The unique id is the only identifier whose absence stops extraction; every
                    // other field may end up empty or null.
                    if (string.IsNullOrEmpty(documentUniqueId))
                    {
                        throw new Exception("DocumentUniqueId is null or empty in ITI-18 response");
                    }

                    iti18Response.DocumentUniqueId = documentUniqueId;
                    iti18Response.EntryUUID = extrinsicObject.id;
                    iti18Response.PatientUID = patientUID;
                    // Only the first localized string of the name is used; with no name the title
                    // is an empty string rather than null.
                    iti18Response.Title = (extrinsicObject.Name != null) && (extrinsicObject.Name.LocalizedString != null)? extrinsicObject.Name.LocalizedString[0].value : string.Empty;

                    iti18Response.MimeType = extrinsicObject.mimeType;

                    // SET homeCommunityID
                    iti18Response.HomeCommunityID = extrinsicObject.home;

                    // SET Slot value [repositoryUniqueId]
                    iti18Response.RepositoryID = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_REPOSITORYUNIQUEID).FirstOrDefault();

                    // SET Slot value [creationTime]
                    iti18Response.CreationTime = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_CREATIONTIME).FirstOrDefault();

                    // SET Slot value [sourcePatientId]
                    iti18Response.SourcePatientID = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_SOURCEPATIENTID).FirstOrDefault();

                    // SET Slot value [size]
                    iti18Response.Size = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_SIZE).FirstOrDefault();

                    // SET Author
                    iti18Response.AuthorInstitution = GetSlotValue(extrinsicObject.Classification, Vocabulary.SLOT_NAME_AUTHORINSTITUTION).FirstOrDefault();
                    // Like the institution above, the author person is read from the slots of the
                    // first classification that has a slot with this name, not from the object's
                    // own slots. When no classification has it, FirstOrDefault on the empty list
                    // yields null.
                    iti18Response.AuthorPerson = GetSlotValue(extrinsicObject.Classification, Vocabulary.SLOT_NAME_AUTHORPERSON).FirstOrDefault();

                    // Classification Code
                    iti18Response.HealthcareFacilityTypeCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1");
                    // Each scheme string is compared exactly with the classification's
                    // classificationScheme and fills the property it is assigned to. A missing
                    // scheme gives an empty string; when several classifications share a scheme,
                    // the first one's nodeRepresentation wins.
                    iti18Response.ClassCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a");
                    iti18Response.FormatCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d");
                    iti18Response.PracticeSettingCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead");
                    iti18Response.ConfidentialityCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f");
                    iti18Response.TypeCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983");
                    iti18Response.EventCodeList = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:2c6b8cb7-8b2a-4051-b291-b1ae6a575ef4");

                    // The reference-id list slot is read once per identifier type code, and each
                    // call keeps only the values that contain that code, so one slot feeds both
                    // the organization and the department arrays.
                    iti18Response.PartWithDrawal_Organization = GetCXi_1_CODE(GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_REFERENCEIDLIST), Vocabulary.CXi_5_CODE_Organization);
                    iti18Response.PartWithDrawal_Department = GetCXi_1_CODE(GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_REFERENCEIDLIST), Vocabulary.CXi_5_CODE_Department);

                    // SET SourcePatientInfo
                    foreach (string sourcePatientInfo in GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_SOURCEPATIENTINFO))
                    {
                        // Every value is followed by a pipe, so two values A and B append "A|B|",
                        // trailing pipe included.
                        iti18Response.SourcePatientInfo += sourcePatientInfo + "|";
                    }

                    iti18ResponseObj.Add(iti18Response);
                }
            }

            // With no extrinsic objects in the list the result is an empty array, not null.
            iti18ResponseArr = iti18ResponseObj.ToArray();

            return iti18ResponseArr;
        }

        /// <summary>
        /// Scans every Association element in the document. When more than one has the APND type,
        /// the last one in document order supplies the result; with none, an empty string is
        /// returned.
        /// </summary>
        public string ExtractITI18APNDEntryUUID(XmlDocument response)
        {
            string apndEntryUUID = string.Empty;
            XmlNodeList nodes = response.SelectNodes(@"//*[local-name()='Association']");

            foreach (XmlNode node in nodes)
            {
                if (node.Attributes["associationType"].Value == Vocabulary.ASSOCIATION_TYPE_APND)
                {
                    apndEntryUUID = node.Attributes["targetObject"].Value;                    
                }
            }

            return apndEntryUUID;
        }

        /// <summary>
        /// Follows the same steps and checks as ExtractITI18Message, with the same failure cases,
        /// but builds DocumentEntryModel2 and stores the reference-id list as a whole instead of
        /// splitting it into codes.
        /// </summary>
        public DocumentEntryModel2[] ExtractITI18Message2(string response)
        {
            DocumentEntryModel2[] iti18ResponseArr = null;
            List<DocumentEntryModel2> iti18ResponseObj = new List<DocumentEntryModel2>();

            if (string.IsNullOrEmpty(response))
            {
                throw new Exception("ITI-18 Response message is null or Empty");
            }

            AdhocQueryResponse adhocQueryResponse = XmlSerializer<AdhocQueryResponse>.Deserialize(response);
            if (adhocQueryResponse.RegistryErrorList != null)
            {
                throw new Exception(string.Format("{0}: {1}", adhocQueryResponse.RegistryErrorList.RegistryError[0].errorCode, adhocQueryResponse.RegistryErrorList.RegistryError[0].codeContext));
            }

            IdentifiableType[] registryObjects = adhocQueryResponse.RegistryObjectList;

            if (registryObjects == null)
            {
                throw new Exception("Deserializing fail from ITI-18 response message");
            }

            foreach (IdentifiableType registryObject in registryObjects)
            {
                if (registryObject.GetType().Equals(typeof(ExtrinsicObjectType)))
                {
                    ExtrinsicObjectType extrinsicObject = (ExtrinsicObjectType)registryObject;
                    DocumentEntryModel2 iti18Response = new DocumentEntryModel2();
                    string patientUID = string.Empty;
                    string documentUniqueId = string.Empty;

                    foreach (ExternalIdentifierType ei in extrinsicObject.ExternalIdentifier)
                    {
                        if (ei.identificationScheme.Equals(DocumentEntryObjectVoc.PatientIdUUID))
                        {
                            patientUID = ei.value;
                        }
                    }

                    foreach (ExternalIdentifierType ei in extrinsicObject.ExternalIdentifier)
                    {
                        if (ei.identificationScheme.Equals(DocumentEntryObjectVoc.UniqueIdUUID))
                        {
                            documentUniqueId = ei.value;
                        }
                    }
                    if (string.IsNullOrEmpty(documentUniqueId))
                    {
                        throw new Exception("DocumentUniqueId is null or empty in ITI-18 response");
                    }

                    iti18Response.DocumentUniqueId = documentUniqueId;
                    iti18Response.EntryUUID = extrinsicObject.id;
                    iti18Response.PatientUID = patientUID;
                    iti18Response.Title = (extrinsicObject.Name != null) && (extrinsicObject.Name.LocalizedString != null) ? extrinsicObject.Name.LocalizedString[0].value : string.Empty;

                    iti18Response.MimeType = extrinsicObject.mimeType;

                    // SET homeCommunityID
                    iti18Response.HomeCommunityID = extrinsicObject.home;

                    // SET Slot value [repositoryUniqueId]
                    iti18Response.RepositoryID = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_REPOSITORYUNIQUEID).FirstOrDefault();

                    // SET Slot value [creationTime]
                    iti18Response.CreationTime = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_CREATIONTIME).FirstOrDefault();

                    // SET Slot value [sourcePatientId]
                    iti18Response.SourcePatientID = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_SOURCEPATIENTID).FirstOrDefault();

                    // SET Slot value [size]
                    iti18Response.Size = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_SIZE).FirstOrDefault();

                    // SET Author
                    iti18Response.AuthorInstitution = GetSlotValue(extrinsicObject.Classification, Vocabulary.SLOT_NAME_AUTHORINSTITUTION).FirstOrDefault();
                    iti18Response.AuthorPerson = GetSlotValue(extrinsicObject.Classification, Vocabulary.SLOT_NAME_AUTHORPERSON).FirstOrDefault();

                    // Classification Code
                    iti18Response.HealthcareFacilityTypeCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:f33fb8ac-18af-42cc-ae0e-ed0b0bdb91e1");
                    iti18Response.ClassCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:41a5887f-8865-4c09-adf7-e362475b143a");
                    iti18Response.FormatCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:a09d5840-386c-46f2-b5ad-9c3699a4309d");
                    iti18Response.PracticeSettingCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:cccf5598-8b07-4b77-a05e-ae952c785ead");
                    iti18Response.ConfidentialityCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:f4f85eac-e6cb-4883-b524-f2705394840f");
                    iti18Response.TypeCode = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:f0306f51-975f-434e-a61c-c59651d33983");
                    iti18Response.EventCodeList = GetNodeRepresentationByClassificationScheme(extrinsicObject.Classification, "urn:uuid:2c6b8cb7-8b2a-4051-b291-b1ae6a575ef4");
                    
                    // SET SourcePatientInfo
                    foreach (string sourcePatientInfo in GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_SOURCEPATIENTINFO))
                    {
                        iti18Response.SourcePatientInfo += sourcePatientInfo + "|";
                    }

                    // All reference-id values are kept as they appear in the slot; when the slot
                    // is missing this becomes an empty array.
                    iti18Response.ReferenceIdList = GetSlotValue(extrinsicObject.Slot, Vocabulary.SLOT_NAME_REFERENCEIDLIST).ToArray();

                    iti18ResponseObj.Add(iti18Response);
                }
            }

            iti18ResponseArr = iti18ResponseObj.ToArray();

            return iti18ResponseArr;
        }

        /// <summary>
        /// Keeps every slot value that contains the type code anywhere in its text and returns the
        /// part before its first caret. For example, with code T the value "A1^^^^T" gives "A1". A
        /// value with no caret is returned whole, and no matching values give an empty array.
        /// </summary>
        private string[] GetCXi_1_CODE(List<string> slotValueList, string identifierTypeCode)
        {
            List<string> cxi_1_code = new List<string>();
            List<string> values = slotValueList.Where(w => w.Contains(identifierTypeCode)).ToList();
            if (values != null && values.Any())
            {
                foreach (string v in values)
                {
                    // Split with a single caret always yields at least one element, so index 0
                    // exists even for an empty string.
                    cxi_1_code.Add(v.Split(new char[]{'^'})[0]);
                }
            }

            return cxi_1_code.ToArray();
        }

        /// <summary>
        /// Returns the nodeRepresentation of the first classification whose scheme equals the given
        /// string, or an empty string when none matches.
        /// </summary>
        string GetNodeRepresentationByClassificationScheme(ClassificationType[] classificationArr, string classificationScheme)
        {
            string nodeRepresentation = string.Empty;

            if (classificationArr.Any(a => a.classificationScheme == classificationScheme))
            {
                // The Any check above guarantees a match here, so FirstOrDefault only yields null
                // if that classification's nodeRepresentation is itself null.
                nodeRepresentation = ((classificationArr.Where(w => w.classificationScheme == classificationScheme).Select(s => s.nodeRepresentation))).FirstOrDefault();
            }

            return nodeRepresentation;
        }

        /// <summary>
        /// Searches classifications rather than a flat slot array: it picks the first
        /// classification owning a slot with this name and hands that classification's slots to the
        /// slot-array overload.
        /// </summary>
        List<string> GetSlotValue(ClassificationType[] classificationArr, string slotName)
        {
            List<string> value = new List<string>();

            if (classificationArr.Any(a => a.Slot.Any(a2 => a2.name == slotName)))
            {

                // The null-coalescing fallback means callers always receive a list, and since the
                // chosen classification is known to hold the slot, the overload returns its
                // values.
                value = GetSlotValue((classificationArr.Where(w => w.Slot.Any(a => a.name == slotName)).Select(s => s.Slot)).FirstOrDefault(), slotName) ?? new List<string>();

            }

            return value;
        }

        /// <summary>
        /// Returns the value list of the first slot with this name, copied into a new list, or an
        /// empty list when no slot matches. Callers rely on never getting null, for example when
        /// they call FirstOrDefault or iterate the result.
        /// </summary>
        List<string> GetSlotValue(SlotType1[] slotArr, string slotName)
        {
            List<string> value = new List<string>();

            if (slotArr.Any(a => a.name == slotName))
            {
                value = (((slotArr.Where(w => w.name == slotName).Select(s => s.ValueList.Value)).FirstOrDefault())).ToList();
            }

            return value;
        }

        /// <summary>
        /// Reads only two ids from the response: the id attribute of the first RegistryPackage
        /// element and the id attribute of the first ExtrinsicObject element, in document order.
        /// All other model fields stay at their defaults.
        /// </summary>
        internal DocumentEntryModel ExtractITI18GetDocumentsAndAssociations(string responseMessage)
        {
            DocumentEntryModel iti18ResponseArr = new DocumentEntryModel();

            // The resolver is cleared in the initializer before InnerXml is assigned, because
            // initializer assignments run in order; this way the parse does not fetch external
            // resources.
            XmlDocument xmlDocument = new XmlDocument { XmlResolver = null, InnerXml = responseMessage };

            // get RegistryPackage UUID (SubmissionSetEntry UUID)
            XmlNode registryPackageNode = xmlDocument.SelectSingleNode(@"//*[local-name()='RegistryPackage']");
            if (registryPackageNode == null)
            {
                throw new ArgumentException("Not exist Document UniqueId");
            }
            // The package is looked up before the extrinsic object, so a response missing both
            // fails on the package check.
            iti18ResponseArr.SubmissionSetEntryUUID = registryPackageNode.Attributes["id"].Value;

            // get ExtrinsicObject UUID (DocumentEntry UUID)
            XmlNode extrinsicObjectNode = xmlDocument.SelectSingleNode(@"//*[local-name()='ExtrinsicObject']");
            if (extrinsicObjectNode == null)
            {
                throw new ArgumentException("Not exist Document UniqueId");
            }
            iti18ResponseArr.EntryUUID = extrinsicObjectNode.Attributes["id"].Value;

            return iti18ResponseArr;
        }
    }
}
