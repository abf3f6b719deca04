/*
 * Wraps one RetrieveResponseObject as the response of a get-document call, serialized through
 * XmlSerializer under WCF.
 */
using System;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    [System.ServiceModel.XmlSerializerFormat]
    public class GetDocumentISResponseObject
    {
        [System.Runtime.Serialization.DataMember]
        public RetrieveResponseObject RetrieveResponseObject { get; set; }
    }
}
