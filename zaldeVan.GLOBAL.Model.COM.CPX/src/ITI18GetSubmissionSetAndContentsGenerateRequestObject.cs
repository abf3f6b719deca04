using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// Identifies one submission set by OID or UUID; nothing here requires either to be set.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI18GetSubmissionSetAndContentsGenerateRequestObject : ObjectBase
    {
        /// <summary>
        /// XDS.b Submission Set의 Unique id - OID
        /// </summary>
        [DataMember(Order = 1)]
        public string SubmissionSetUniqueId { get; set; }

        /// <summary>
        /// XDS.b Submission Set의 글로벌 유니크 id - UUID
        /// </summary>
        [DataMember(Order = 2)]
        public string SubmissionSetUUID { get; set; }

    }
}
