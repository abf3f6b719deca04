/*
 * Returns the result of an add-document call: a status string, the registered documents, and
 * string results for the notification and SMS steps.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class AddDocumentISResponseObject
    {
        [DataMember(Order = 1)]
        public string ResponseStatus { get; set; }

        [DataMember(Order = 2)]
        public RegisteredDocumentObject[] RegisteredDocument { get; set; }

        [DataMember(Order = 3)]
        public string AddNotificationStatus { get; set; }

        [DataMember(Order = 4)]
        public string AddSMSMessageResult { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild the response.
        /// </summary>
        public AddDocumentISResponseObject()
        {
        }
    }
}
