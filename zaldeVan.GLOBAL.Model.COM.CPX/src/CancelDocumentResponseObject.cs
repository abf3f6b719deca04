/*
 * Response to a cancel request that carries nothing but a status string.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class CancelDocumentResponseObject
    {
        [DataMember]
        public string ResponseStatus { get; set; }
    }    
}
