/*
 * Classes that XmlSerializer maps to the ebXML RegRep rim and rs schemas, plus the namespace
 * constants that these classes and the request documents share. IdentifiableType is the root of
 * the object hierarchy, and RegistryObjectType adds names, classifications and external
 * identifiers for the concrete kinds below it. The XmlInclude lists tell the serializer about the
 * derived types, so an object held in a base-typed member can still be written and read as its own
 * type. RegistryObjectListType chooses each element name from the runtime type of its item.
 * RegistryResponseType is the rs root that carries a status and an optional list of errors.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.XDSb.STD
{
    // ebXML Registry Information Model 3.0 (rim) and Registry Services (rs), in xsd.exe's names,
    // with the members the XDS.b generators and extractors use.

    internal static class Ns
    {
        /// <summary>
        /// These are const because attribute arguments must be compile-time constants. Every
        /// XmlType, XmlRoot and XmlElement in this namespace uses them.
        /// </summary>
        internal const string Rim = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0";
        internal const string Rs = "urn:oasis:names:tc:ebxml-regrep:xsd:rs:3.0";
        internal const string Lcm = "urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0";
        internal const string Query = "urn:oasis:names:tc:ebxml-regrep:xsd:query:3.0";
        internal const string XdsB = "urn:ihe:iti:xds-b:2007";
    }

    [Serializable]
    [XmlInclude(typeof(RegistryObjectType))]
    [XmlInclude(typeof(ObjectRefType))]
    [XmlType(Namespace = Ns.Rim)]
    public partial class IdentifiableType
    {
        /// <summary>
        /// Slots are repeated Slot children, each a name plus a list of string values.
        /// </summary>
        [XmlElement("Slot")] public SlotType1[] Slot { get; set; }
        /// <summary>
        /// DataType anyURI only sets the schema type used in the XML. The property stays a plain
        /// string, and other objects refer to it by this id.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string id { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string home { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class ObjectRefType : IdentifiableType
    {
    }

    [Serializable]
    [XmlInclude(typeof(ExtrinsicObjectType))]
    [XmlInclude(typeof(RegistryPackageType))]
    [XmlInclude(typeof(ClassificationType))]
    [XmlInclude(typeof(ExternalIdentifierType))]
    [XmlInclude(typeof(AssociationType1))]
    [XmlInclude(typeof(AdhocQueryType))]
    [XmlType(Namespace = Ns.Rim)]
    public partial class RegistryObjectType : IdentifiableType
    {
        /// <summary>
        /// Name and Description each wrap a set of LocalizedString elements rather than a single
        /// string.
        /// </summary>
        public InternationalStringType Name { get; set; }
        public InternationalStringType Description { get; set; }
        /// <summary>
        /// A registry object's classifications and external identifiers nest inside it as repeated
        /// child elements.
        /// </summary>
        [XmlElement("Classification")] public ClassificationType[] Classification { get; set; }
        [XmlElement("ExternalIdentifier")] public ExternalIdentifierType[] ExternalIdentifier { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string lid { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string objectType { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string status { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class ExtrinsicObjectType : RegistryObjectType
    {
        [XmlAttribute] public string mimeType { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class RegistryPackageType : RegistryObjectType
    {
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class ClassificationType : RegistryObjectType
    {
        /// <summary>
        /// classifiedObject is the id of the object being classified. The scheme, node and
        /// nodeRepresentation attributes carry the code itself.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string classificationScheme { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string classifiedObject { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string classificationNode { get; set; }
        [XmlAttribute] public string nodeRepresentation { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class ExternalIdentifierType : RegistryObjectType
    {
        /// <summary>
        /// registryObject points back to the owning object's id, identificationScheme names the
        /// identifier kind, and value holds the identifier.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string registryObject { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string identificationScheme { get; set; }
        [XmlAttribute] public string value { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "AssociationType1", Namespace = Ns.Rim)]
    public partial class AssociationType1 : RegistryObjectType
    {
        /// <summary>
        /// An association links two objects by id, from sourceObject to targetObject, and
        /// associationType gives the kind of link.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string associationType { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string sourceObject { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string targetObject { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class AdhocQueryType : RegistryObjectType
    {
    }

    [Serializable]
    [XmlType(TypeName = "SlotType1", Namespace = Ns.Rim)]
    public partial class SlotType1
    {
        /// <summary>
        /// The slot's name is an attribute, and its values sit under a single ValueList element.
        /// </summary>
        public ValueListType ValueList { get; set; }
        [XmlAttribute] public string name { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class ValueListType
    {
        /// <summary>
        /// Each entry becomes a separate Value element. A slot with several values therefore holds
        /// several Value elements.
        /// </summary>
        [XmlElement("Value")] public string[] Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class InternationalStringType
    {
        [XmlElement("LocalizedString")] public LocalizedStringType[] LocalizedString { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class LocalizedStringType
    {
        [XmlAttribute] public string value { get; set; }
    }

    /// <summary>
    /// A list of registry objects, each element named after its type.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = Ns.Rim)]
    public partial class RegistryObjectListType
    {
        /// <summary>
        /// When reading, the element name decides which class is created: an Association element
        /// becomes AssociationType1, and an ExtrinsicObject element becomes ExtrinsicObjectType.
        /// When writing, the item's type selects the element name in the same way. No wrapper
        /// element is added.
        /// </summary>
        [XmlElement("ObjectRef", typeof(ObjectRefType))]
        [XmlElement("RegistryPackage", typeof(RegistryPackageType))]
        [XmlElement("Classification", typeof(ClassificationType))]
        [XmlElement("ExtrinsicObject", typeof(ExtrinsicObjectType))]
        [XmlElement("ExternalIdentifier", typeof(ExternalIdentifierType))]
        [XmlElement("Association", typeof(AssociationType1))]
        [XmlElement("AdhocQuery", typeof(AdhocQueryType))]
        [XmlElement("Identifiable", typeof(IdentifiableType))]
        public IdentifiableType[] Items { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = Ns.Rs)]
    [XmlRoot("RegistryResponse", Namespace = Ns.Rs, IsNullable = false)]
    public partial class RegistryResponseType
    {
        /// <summary>
        /// The error list is present only when the registry reports errors or warnings. A null
        /// value writes no RegistryErrorList element.
        /// </summary>
        public RegistryErrorList RegistryErrorList { get; set; }
        /// <summary>
        /// The outcome of the request, as a URI string in the status attribute.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string status { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.Rs)]
    public partial class RegistryErrorList
    {
        [XmlElement("RegistryError")] public RegistryError[] RegistryError { get; set; }
        /// <summary>
        /// highestSeverity summarises the worst severity found among the RegistryError entries.
        /// </summary>
        [XmlAttribute(DataType = "anyURI")] public string highestSeverity { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = Ns.Rs)]
    public partial class RegistryError
    {
        /// <summary>
        /// codeContext, errorCode, severity and location are attributes of each RegistryError.
        /// </summary>
        [XmlAttribute] public string codeContext { get; set; }
        [XmlAttribute] public string errorCode { get; set; }
        [XmlAttribute(DataType = "anyURI")] public string severity { get; set; }
        [XmlAttribute] public string location { get; set; }
        /// <summary>
        /// XmlText maps the element's text content, which holds the error message body.
        /// </summary>
        [XmlText] public string Value { get; set; }
    }
}
