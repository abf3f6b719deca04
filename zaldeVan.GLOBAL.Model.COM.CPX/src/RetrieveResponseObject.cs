/*
 * One retrieved document: its content as Document or Attachment, its unique ids, its MIME type and
 * a saved file path.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b RetrieveDocumentSet 결과 문서: CDA는 Document, 그 외는 Attachment(base64)
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class RetrieveResponseObject
    {
        [DataMember(Order = 1)]
        public string Document { get; set; }
        [DataMember(Order = 2)]
        public string Attachment { get; set; }
        [DataMember(Order = 3)]
        public string DocumentUniqueId { get; set; }
        /// <summary>
        /// The element name is the property name, so this lower-case spelling is what goes into the
        /// XML.
        /// </summary>
        [DataMember(Order = 4)]
        public string mimeType { get; set; }
        [DataMember(Order = 5)]
        public string RepositoryUniqueId { get; set; }
        [DataMember(Order = 6)]
        public string AttachSavedFullPath { get; set; }
    }
}
