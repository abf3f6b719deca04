/*
 * One document to fetch, named by its document and repository unique ids, with a full file path
 * carried alongside; Order matches declaration order.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b RetrieveDocumentSet 대상 문서
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class RetrieveRequestObject
    {
        [DataMember(Order = 1)]
        public string DocumentUniqueId { get; set; }
        [DataMember(Order = 2)]
        public string RepositoryUniqueId { get; set; }
        [DataMember(Order = 3)]
        public string AttachFileFullPath { get; set; }
    }
}
