/*
 * Root documents for the XDS.b transactions. Each XmlRoot fixes the top element's name and
 * namespace, and the Namespace overrides on child elements and arrays let one document mix the
 * lcm, rim, query, rs and xds-b namespaces. SubmitObjectsRequest and AdhocQueryResponse both hold
 * a RegistryObjectList wrapper whose items are named after their types. A provide-and-register
 * request pairs a submission with base64 Document payloads. A retrieve request lists the
 * repository and document keys, and its response returns a RegistryResponse together with the
 * matching documents.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.XDSb.STD
{
    // The request and response documents of ITI-18 (query), ITI-41 / ITI-57 (lcm) and ITI-43
    // (xds-b), in xsd.exe's names.

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.Lcm)]
    [XmlRoot(Namespace = Ns.Lcm, IsNullable = false)]
    public partial class SubmitObjectsRequest
    {
        /// <summary>
        /// XmlArray writes a RegistryObjectList wrapper element in the rim namespace. This differs
        /// from RegistryObjectListType.Items, which writes items with no wrapper. Each item is
        /// named after its type, and IsNullable false means null entries are not written as nil
        /// elements.
        /// </summary>
        [XmlArray(Namespace = Ns.Rim)]
        [XmlArrayItem("ObjectRef", typeof(ObjectRefType), IsNullable = false)]
        [XmlArrayItem("RegistryPackage", typeof(RegistryPackageType), IsNullable = false)]
        [XmlArrayItem("Classification", typeof(ClassificationType), IsNullable = false)]
        [XmlArrayItem("ExtrinsicObject", typeof(ExtrinsicObjectType), IsNullable = false)]
        [XmlArrayItem("ExternalIdentifier", typeof(ExternalIdentifierType), IsNullable = false)]
        [XmlArrayItem("Association", typeof(AssociationType1), IsNullable = false)]
        [XmlArrayItem("Identifiable", typeof(IdentifiableType), IsNullable = false)]
        public IdentifiableType[] RegistryObjectList { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.Query)]
    [XmlRoot(Namespace = Ns.Query, IsNullable = false)]
    public partial class AdhocQueryRequest
    {
        /// <summary>
        /// ResponseOption sits in the query namespace, while the AdhocQuery element beside it is
        /// placed in the rim namespace by the override below.
        /// </summary>
        public ResponseOptionType ResponseOption { get; set; }
        [XmlElement(Namespace = Ns.Rim)] public AdhocQueryType AdhocQuery { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Query)]
    public partial class ResponseOptionType
    {
        /// <summary>
        /// A new request asks for full registry objects unless the caller chooses another return
        /// type.
        /// </summary>
        [XmlAttribute] public ResponseOptionTypeReturnType returnType { get; set; } = ResponseOptionTypeReturnType.RegistryObject;
        [XmlAttribute] public bool returnComposedObjects { get; set; }
    }

    /// <summary>
    /// The serializer writes the member names as they stand, so renaming a member changes the
    /// returnType value sent on the wire.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.Query)]
    public enum ResponseOptionTypeReturnType
    {
        ObjectRef,
        RegistryObject,
        LeafClass,
        LeafClassWithRepositoryItem,
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.Query)]
    [XmlRoot(Namespace = Ns.Query, IsNullable = false)]
    public partial class AdhocQueryResponse : RegistryResponseType
    {
        /// <summary>
        /// The status and RegistryErrorList are inherited from RegistryResponseType. The root
        /// element, however, is AdhocQueryResponse in the query namespace, not RegistryResponse.
        /// </summary>
        [XmlArray(Namespace = Ns.Rim)]
        [XmlArrayItem("ObjectRef", typeof(ObjectRefType), IsNullable = false)]
        [XmlArrayItem("RegistryPackage", typeof(RegistryPackageType), IsNullable = false)]
        [XmlArrayItem("Classification", typeof(ClassificationType), IsNullable = false)]
        [XmlArrayItem("ExtrinsicObject", typeof(ExtrinsicObjectType), IsNullable = false)]
        [XmlArrayItem("ExternalIdentifier", typeof(ExternalIdentifierType), IsNullable = false)]
        [XmlArrayItem("Association", typeof(AssociationType1), IsNullable = false)]
        [XmlArrayItem("Identifiable", typeof(IdentifiableType), IsNullable = false)]
        public IdentifiableType[] RegistryObjectList { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.XdsB)]
    [XmlRoot("ProvideAndRegisterDocumentSetRequest", Namespace = Ns.XdsB, IsNullable = false)]
    public partial class ProvideAndRegisterDocumentSetRequestType
    {
        /// <summary>
        /// The embedded submission is written in the lcm namespace inside the xds-b root.
        /// </summary>
        [XmlElement(Namespace = Ns.Lcm)] public SubmitObjectsRequest SubmitObjectsRequest { get; set; }
        /// <summary>
        /// One Document element per attached payload, repeated with no wrapper element.
        /// </summary>
        [XmlElement("Document")] public ProvideAndRegisterDocumentSetRequestTypeDocument[] Document { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.XdsB)]
    public partial class ProvideAndRegisterDocumentSetRequestTypeDocument
    {
        /// <summary>
        /// The id attribute ties the payload to the submitted object with the same id.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string id { get; set; }
        /// <summary>
        /// The bytes are written as base64 text directly inside the Document element.
        /// </summary>
        [XmlText(DataType = "base64Binary")] public byte[] Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.XdsB)]
    [XmlRoot("RetrieveDocumentSetRequest", Namespace = Ns.XdsB, IsNullable = false)]
    public partial class RetrieveDocumentSetRequestType
    {
        /// <summary>
        /// Each DocumentRequest names one document to fetch. A request can list several of them.
        /// </summary>
        [XmlElement("DocumentRequest")] public RetrieveDocumentSetRequestTypeDocumentRequest[] DocumentRequest { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.XdsB)]
    public partial class RetrieveDocumentSetRequestTypeDocumentRequest
    {
        /// <summary>
        /// HomeCommunityId, RepositoryUniqueId and DocumentUniqueId together locate one document.
        /// The first is typed anyURI, and the other two are plain strings.
        /// </summary>
        [XmlElement(DataType = "anyURI")] public string HomeCommunityId { get; set; }
        public string RepositoryUniqueId { get; set; }
        public string DocumentUniqueId { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.XdsB)]
    [XmlRoot("RetrieveDocumentSetResponse", Namespace = Ns.XdsB, IsNullable = false)]
    public partial class RetrieveDocumentSetResponseType
    {
        /// <summary>
        /// The overall retrieve status and any errors come in an rs RegistryResponse element,
        /// nested inside the xds-b root.
        /// </summary>
        [XmlElement(Namespace = Ns.Rs)] public RegistryResponseType RegistryResponse { get; set; }
        [XmlElement("DocumentResponse")] public RetrieveDocumentSetResponseTypeDocumentResponse[] DocumentResponse { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.XdsB)]
    public partial class RetrieveDocumentSetResponseTypeDocumentResponse
    {
        [XmlElement(DataType = "anyURI")] public string HomeCommunityId { get; set; }
        public string RepositoryUniqueId { get; set; }
        public string DocumentUniqueId { get; set; }
        public string mimeType { get; set; }
        /// <summary>
        /// Unlike the request payload, the content here is a base64 child element named Document,
        /// alongside its ids and mimeType.
        /// </summary>
        [XmlElement(DataType = "base64Binary")] public byte[] Document { get; set; }
    }
}
