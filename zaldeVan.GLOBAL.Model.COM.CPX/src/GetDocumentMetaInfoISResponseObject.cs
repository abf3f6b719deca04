/*
 * Returns the meta-info lookup result as a DocumentEntryList array of
 * NotificationService.Notification_INOUT items, serialized by XmlSerializer under WCF.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetDocumentMetaInfoISResponseObject
    {
        [DataMember(Order = 1)]
        public NotificationService.Notification_INOUT[] DocumentEntryList { get; set; }

        public GetDocumentMetaInfoISResponseObject()
        {
        }
    }
}
