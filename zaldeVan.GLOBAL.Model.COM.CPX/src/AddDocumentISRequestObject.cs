/*
 * Carries the input of a WCF add-document call. Documents come both as CDAObject instances and as
 * CDAXml strings, alongside identifiers, attachments and SMS fields, and are serialized with
 * XmlSerializer together with the ObjectBase members.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using zaldeVan.GLOBAL.Model.CDA.CUS;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class AddDocumentISRequestObject : 
        ObjectBase
    {
        /// <summary>
        /// Order values follow declaration order, so DataContract and XmlSerializer output list
        /// members alike.
        /// </summary>
        [DataMember(Order = 1)]
        public CDAObject[] CDAObjects{ get; set; }

        [DataMember(Order = 2)]
        public string[] CDAXml { get; set; }

        [DataMember(Order = 3)]
        public string MPIId { get; set; }

        [DataMember(Order = 4)]
        public string SourceId { get; set; }

        [DataMember(Order = 5)]
        public AttachmentObject[] Attachments { get; set; }

        [DataMember(Order = 6)]
        public string SMSAcceptance { get; set; }

        [DataMember(Order = 7)]
        public string PatientPhone { get; set; }

        public AddDocumentISRequestObject()
        {
        }
    }
}
