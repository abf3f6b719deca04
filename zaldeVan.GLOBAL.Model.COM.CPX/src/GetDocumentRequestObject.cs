/*
 * Retrieve request that wraps a RetrieveRequestObject together with the OID of the requesting
 * institution. Neither member sets Order, so DataContractSerializer writes them alphabetically.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b RetrieveDocumentSet 요청 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetDocumentRequestObject : ObjectBase
    {
        [DataMember]
        public RetrieveRequestObject RetrieveRequestObject { get; set; }
        [DataMember]
        public string RequestInstitutionOid { get; set; }
    }
}
