using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// Takes arrays of OIDs and UUIDs, unlike
    /// ITI18GetDocumentsAndAssociationsGenerateRequestObject, which takes single values.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI18GetDocumentsGenerateRequestObject : ObjectBase
    {
        /// <summary>
        /// XDS.b 문서 객체의 Unique id - OID
        /// </summary>
        [DataMember(Order = 1)]
        public string[] DocumentUniqueId { get; set; }

        /// <summary>
        /// XDS.b 문서 객체의 글로벌 유니크 id - UUID
        /// </summary>
        [DataMember(Order = 2)]
        public string[] DocumentUUID { get; set; }
    }
}
