/*
 * Response contract for document registration. It reports an overall status string, the documents
 * that were registered, a notification status and an array of CDA validation results.
 */
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b ProvideAndRegisterDocument 응답 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class AddDocumentResponseObject
    {
        [DataMember(Order = 1)]
        public string ResponseStatus { get; set; }
        [DataMember(Order = 2)]
        public RegisteredDocumentObject[] RegisteredDocument { get; set; }
        [DataMember(Order = 3)]
        public string AddNotificationStatus { get; set; }
        [DataMember(Order = 4)]
        public ValidatedCDAResult[] ValidatedCDAResult { get; set; }
    }

    /// <summary>
    /// One registered document, holding its unique id, its title, its content as a string and the
    /// KOS entries linked to it.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class RegisteredDocumentObject
    {
        [DataMember(Order = 1)]
        public string DocumentUniqueId { get; set; }
        [DataMember(Order = 2)]
        public string Title { get; set; }
        [DataMember(Order = 3)]
        public string Document { get; set; }
        [DataMember(Order = 4)]
        public KosInfoList[] KosInfoList { get; set; }
    }

    /// <summary>
    /// Each entry pairs a KOS instance UID with an access number, and a document's KosInfoList
    /// array may hold none, one or many of them.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class KosInfoList
    {
        [DataMember(Order = 1)]
        public string KosInstanceUid { get; set; }
        [DataMember(Order = 2)]
        public string AccessNo { get; set; }
    }
}
