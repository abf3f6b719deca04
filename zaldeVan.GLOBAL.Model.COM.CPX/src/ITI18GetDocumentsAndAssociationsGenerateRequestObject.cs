using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// One OID and one UUID as plain strings, unlike the array-based
    /// ITI18GetDocumentsGenerateRequestObject.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI18GetDocumentsAndAssociationsGenerateRequestObject : ObjectBase
    {
        /// <summary>
        /// XDS.b 문서 객체의 Unique id - OID
        /// </summary>
        [DataMember(Order = 1)]
        public string DocumentUniqueId { get; set; }

        /// <summary>
        /// XDS.b 문서 객체의 글로벌 유니크 id - UUID
        /// </summary>
        [DataMember(Order = 2)]
        public string DocumentUUID { get; set; }
    }
}
