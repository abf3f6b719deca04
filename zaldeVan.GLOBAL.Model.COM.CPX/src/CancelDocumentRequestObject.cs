using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// Nothing here marks any of the three identifiers as required; without Order they serialize
    /// alphabetically by name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class CancelDocumentRequestObject : ObjectBase
    {
        /// <summary>
        /// submission set uuid
        /// </summary>
        [DataMember]
        public string SubmissionSetUUID { get; set; }

        /// <summary>
        /// document entry uuid
        /// </summary>
        [DataMember]
        public string DocumentEntryUUID { get; set; }

        /// <summary>
        /// document unique id
        /// </summary>
        [DataMember]
        public string DocumentUniqueId { get; set; }
    }
}
