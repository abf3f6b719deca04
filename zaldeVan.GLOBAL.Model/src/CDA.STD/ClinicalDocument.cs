/*
 * Maps a CDA R2 document onto classes that XmlSerializer can read and write: ClinicalDocument is
 * the root, the header members hang off it, and the body runs component, structuredBody,
 * component, section, entry. A member marked XmlElement on an array is written as one repeated
 * child element per item with no wrapper, a plain member as one child element, and an XmlAttribute
 * member as an attribute. Members typed object and named Item are choices: the XmlElement list on
 * each maps every allowed runtime type to its element name, so a reader must test or cast Item. A
 * member left null is left out of the output.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.CDA.STD
{
    // HL7 CDA R2 (POCD_MT000040) classes in xsd.exe's names, namespace urn:hl7-org:v3, with only
    // the members this solution reads or writes. Property order is the schema's element order.

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlRoot("ClinicalDocument", Namespace = "urn:hl7-org:v3", IsNullable = false)]
    public class POCD_MT000040ClinicalDocument
    {
        /// <summary>
        /// typeId is its own subclass of II with the same root and extension attributes, so it is
        /// written like any identifier.
        /// </summary>
        public POCD_MT000040InfrastructureRoottypeId typeId { get; set; }
        /// <summary>
        /// Each II in the array becomes its own templateId element directly under the root; a null
        /// or empty array writes none.
        /// </summary>
        [XmlElement("templateId")] public II[] templateId { get; set; }
        public II id { get; set; }
        public CE code { get; set; }
        public ST title { get; set; }
        public TS effectiveTime { get; set; }
        public CE confidentialityCode { get; set; }
        public CS languageCode { get; set; }
        /// <summary>
        /// recordTarget, author and informationRecipient repeat in the same way, one element per
        /// array item.
        /// </summary>
        [XmlElement("recordTarget")] public POCD_MT000040RecordTarget[] recordTarget { get; set; }
        [XmlElement("author")] public POCD_MT000040Author[] author { get; set; }
        public POCD_MT000040Custodian custodian { get; set; }
        [XmlElement("informationRecipient")] public POCD_MT000040InformationRecipient[] informationRecipient { get; set; }
        public POCD_MT000040LegalAuthenticator legalAuthenticator { get; set; }
        [XmlElement("documentationOf")] public POCD_MT000040DocumentationOf[] documentationOf { get; set; }
        /// <summary>
        /// The single component holds the body; its Item is the only path into the sections.
        /// </summary>
        public POCD_MT000040Component2 component { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040RecordTarget
    {
        public POCD_MT000040PatientRole patientRole { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040PatientRole
    {
        /// <summary>
        /// A patient can carry several ids, addresses and telecoms, each written as its own id,
        /// addr or telecom element.
        /// </summary>
        [XmlElement("id")] public II[] id { get; set; }
        [XmlElement("addr")] public AD[] addr { get; set; }
        [XmlElement("telecom")] public TEL[] telecom { get; set; }
        public POCD_MT000040Patient patient { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Patient
    {
        [XmlElement("name")] public PN[] name { get; set; }
        public CE administrativeGenderCode { get; set; }
        public TS birthTime { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Author
    {
        public CE functionCode { get; set; }
        public TS time { get; set; }
        public POCD_MT000040AssignedAuthor assignedAuthor { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040AssignedAuthor
    {
        [XmlElement("id")] public II[] id { get; set; }
        public CE code { get; set; }
        [XmlElement("telecom")] public TEL[] telecom { get; set; }
        /// <summary>
        /// Item is typed object but maps only POCD_MT000040Person, written as assignedPerson, so
        /// after reading it holds a Person that the caller must cast.
        /// </summary>
        [XmlElement("assignedPerson", typeof(POCD_MT000040Person))] public object Item { get; set; }
        public POCD_MT000040Organization representedOrganization { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Person
    {
        [XmlElement("name")] public PN[] name { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Organization
    {
        [XmlElement("id")] public II[] id { get; set; }
        [XmlElement("name")] public ON[] name { get; set; }
        /// <summary>
        /// asOrganizationPartOf leads to wholeOrganization, itself an Organization, so an
        /// organization can name the one it belongs to and that one can nest further.
        /// </summary>
        public POCD_MT000040OrganizationPartOf asOrganizationPartOf { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040OrganizationPartOf
    {
        public POCD_MT000040Organization wholeOrganization { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Custodian
    {
        public POCD_MT000040AssignedCustodian assignedCustodian { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040AssignedCustodian
    {
        public POCD_MT000040CustodianOrganization representedCustodianOrganization { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040CustodianOrganization
    {
        [XmlElement("id")] public II[] id { get; set; }
        /// <summary>
        /// Unlike Organization, the custodian organization has a single name, not an array.
        /// </summary>
        public ON name { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040InformationRecipient
    {
        public POCD_MT000040IntendedRecipient intendedRecipient { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040IntendedRecipient
    {
        [XmlElement("id")] public II[] id { get; set; }
        [XmlElement("telecom")] public TEL[] telecom { get; set; }
        /// <summary>
        /// An intended recipient can hold both a person and an organization; either can be left
        /// null.
        /// </summary>
        public POCD_MT000040Person informationRecipient { get; set; }
        public POCD_MT000040Organization receivedOrganization { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040LegalAuthenticator
    {
        public POCD_MT000040AssignedEntity assignedEntity { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040AssignedEntity
    {
        [XmlElement("id")] public II[] id { get; set; }
        /// <summary>
        /// assignedPerson here is a typed member, unlike AssignedAuthor's Item, so no cast is
        /// needed.
        /// </summary>
        public POCD_MT000040Person assignedPerson { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040DocumentationOf
    {
        public POCD_MT000040ServiceEvent serviceEvent { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040ServiceEvent
    {
        public CE code { get; set; }
        /// <summary>
        /// The service time is an interval whose bounds sit in IVL_TS.Items as low and high.
        /// </summary>
        public IVL_TS effectiveTime { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Component2
    {
        /// <summary>
        /// Only structuredBody is mapped, so after reading Item holds a StructuredBody that must be
        /// cast.
        /// </summary>
        [XmlElement("structuredBody", typeof(POCD_MT000040StructuredBody))] public object Item { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040StructuredBody
    {
        /// <summary>
        /// Each Component3 wraps one section, and sections are written in array order.
        /// </summary>
        [XmlElement("component")] public POCD_MT000040Component3[] component { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Component3
    {
        public POCD_MT000040Section section { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Section
    {
        public CE code { get; set; }
        public ST title { get; set; }
        /// <summary>
        /// code identifies the section, title and text carry its human-readable heading and
        /// narrative, and entry holds its coded entries.
        /// </summary>
        public StrucDocText text { get; set; }
        [XmlElement("entry")] public POCD_MT000040Entry[] entry { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Entry
    {
        /// <summary>
        /// The runtime type of Item picks the element name from the five listed, so an Observation
        /// is written as observation and an Act as act; after reading, a consumer tests Item's type
        /// to learn which one it got.
        /// </summary>
        [XmlElement("act", typeof(POCD_MT000040Act)), XmlElement("observation", typeof(POCD_MT000040Observation)),
         XmlElement("organizer", typeof(POCD_MT000040Organizer)), XmlElement("procedure", typeof(POCD_MT000040Procedure)),
         XmlElement("substanceAdministration", typeof(POCD_MT000040SubstanceAdministration))]
        public object Item { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Act
    {
        public CD code { get; set; }
        public ED text { get; set; }
        public IVL_TS effectiveTime { get; set; }
        /// <summary>
        /// Each entryRelationship wraps one observation, and typeCode is written as an attribute of
        /// that wrapper, not of the observation.
        /// </summary>
        [XmlElement("entryRelationship")] public POCD_MT000040EntryRelationship[] entryRelationship { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040EntryRelationship
    {
        public POCD_MT000040Observation observation { get; set; }
        [XmlAttribute] public string typeCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Observation
    {
        public CD code { get; set; }
        public IVL_TS effectiveTime { get; set; }
        /// <summary>
        /// value is typed by the abstract ANY, so each item is written with an xsi:type naming its
        /// concrete class, such as CD or PQ, and a reader must check each item's runtime type.
        /// </summary>
        [XmlElement("value")] public ANY[] value { get; set; }
        /// <summary>
        /// participant leads through participantRole and playingEntity to a PN name array, each
        /// level in between a single member.
        /// </summary>
        [XmlElement("participant")] public POCD_MT000040Participant2[] participant { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Participant2
    {
        public POCD_MT000040ParticipantRole participantRole { get; set; }
        [XmlAttribute] public string typeCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040ParticipantRole
    {
        public POCD_MT000040PlayingEntity playingEntity { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040PlayingEntity
    {
        [XmlElement("name")] public PN[] name { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Organizer
    {
        public CD code { get; set; }
        /// <summary>
        /// statusCode is a CS, so it carries the code attributes it inherits from CD.
        /// </summary>
        public CS statusCode { get; set; }
        public IVL_TS effectiveTime { get; set; }
        [XmlElement("component")] public POCD_MT000040Component4[] component { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Component4
    {
        /// <summary>
        /// Item maps only observation, so every organizer component is read back as an Observation
        /// after a cast.
        /// </summary>
        [XmlElement("observation", typeof(POCD_MT000040Observation))] public object Item { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Procedure
    {
        public CD code { get; set; }
        public IVL_TS effectiveTime { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040SubstanceAdministration
    {
        /// <summary>
        /// effectiveTime repeats, and because IVL_TS derives from SXCM_TS, an item may be a single
        /// time point or an interval with low and high, told apart by its runtime type.
        /// </summary>
        [XmlElement("effectiveTime")] public SXCM_TS[] effectiveTime { get; set; }
        /// <summary>
        /// IVL_PQ adds nothing to PQ, so a dose is written with PQ's value and unit attributes.
        /// </summary>
        public IVL_PQ doseQuantity { get; set; }
        /// <summary>
        /// The medication code sits at consumable, manufacturedProduct, Item (a Material), code,
        /// with one cast on the way.
        /// </summary>
        public POCD_MT000040Consumable consumable { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Consumable
    {
        public POCD_MT000040ManufacturedProduct manufacturedProduct { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040ManufacturedProduct
    {
        [XmlElement("manufacturedMaterial", typeof(POCD_MT000040Material))] public object Item { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040Material
    {
        public CE code { get; set; }
    }
}
