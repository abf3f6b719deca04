/*
 * Builds a SubmitObjectsRequest that changes the availability status of one document entry and
 * returns it serialized. The request holds a single association of the update-availability-status
 * type, which points from the submission set to the document entry. It carries two slots, original
 * status and then new status, each with one value. SetSlotType and SetValueListType wrap a name
 * and a value array into the slot structures used here.
 */
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.GLOBAL.COM.UTIL;
using System.Collections.Generic;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    
    /// <summary>
    /// IHE_ITI_TF_2c_3.57
    /// </summary>
    class UpdateDocumentGenerator
    {
        public string CreateUpdateDocEntryAvailabilityStatusMessage(string submissionSetUUID, string documentEntryUUID, string originalStatus, string newStatus)
        {
            string updateDocEntryAvailabilityStatusMessage = string.Empty;

            SubmitObjectsRequest request = new SubmitObjectsRequest();

            // The association gets a newly generated UUID as its id on every call, so two calls
            // with the same arguments still produce distinct associations.
            AssociationType1 updateAvaStatus = CreateAssociationType(MetaGenerator.getUUID(), Vocabulary.ASSOCIATION_TYPE_UpdateAvailabilityStatus, submissionSetUUID, documentEntryUUID);

            List<SlotType1> slotList = new List<SlotType1>();
            SlotType1 originalStatusSlot = SetSlotType(Vocabulary.SLOT_NAME_ASSOCIATION_OriginalStatus, new string[] { originalStatus });
            SlotType1 newStatusSlot = SetSlotType(Vocabulary.SLOT_NAME_ASSOCIATION_NewStatus,new string[] { newStatus });
            slotList.Add(originalStatusSlot);
            slotList.Add(newStatusSlot);

            updateAvaStatus.Slot = slotList.ToArray();
            // The association is the only registry object in the request; neither the submission
            // set nor the document entry object is included.
            request.RegistryObjectList = new IdentifiableType[] { updateAvaStatus };

            updateDocEntryAvailabilityStatusMessage = XmlSerializer<SubmitObjectsRequest>.Serialize(request);

            return updateDocEntryAvailabilityStatusMessage;
        }

        private AssociationType1 CreateAssociationType(string id, string associationType, string sourceObject, string targetObject)
        {
            AssociationType1 associationTypeSchema = new AssociationType1();

            associationTypeSchema.id = id;
            associationTypeSchema.associationType = associationType;
            associationTypeSchema.sourceObject = sourceObject;
            associationTypeSchema.targetObject = targetObject;

            return associationTypeSchema;
        }
       
        public SlotType1 SetSlotType(string slotName, string[] valueList)
        {
            return new SlotType1
            {
                name = slotName,
                ValueList = SetValueListType(valueList)
            };

        }

       public ValueListType SetValueListType(string[] value)
        {
            return new ValueListType { Value = value };
                
        }
    }
}
