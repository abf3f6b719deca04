/*
 * Wraps one RetrieveRequestObject, plus the ObjectBase members, as the request of a get-document
 * call; its single DataMember needs no Order.
 */
using System;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    [System.ServiceModel.XmlSerializerFormat]
    public class GetDocumentISRequestObject :
        ObjectBase
    {
        [System.Runtime.Serialization.DataMember]
        public RetrieveRequestObject RetrieveRequestObject { get; set; }
    }
}
