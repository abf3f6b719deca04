/*
 * Extracted ITI-43 RetrieveDocumentSet result: one RetrieveResponseObject per retrieved document,
 * held in a single array member.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// ITI-43 RetrieveDocumentSet 응답 추출 결과
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI43ExtractResponseObject
    {
        [DataMember(Order = 1)]
        public RetrieveResponseObject[] RetrieveResponseList { get; set; }
    }
}
