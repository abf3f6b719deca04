/*
 * Retrieve reply that wraps a single RetrieveResponseObject, the counterpart of the
 * RetrieveRequestObject in GetDocumentRequestObject.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b RetrieveDocumentSet 응답 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetDocumentResponseObject
    {
        [DataMember]
        public RetrieveResponseObject RetrieveResponseObject { get; set; }
    }
}
