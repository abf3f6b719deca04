/*
 * Holds building blocks shared by the three feed messages. These are the sender and receiver
 * devices of the transmission wrapper, the provider and scoping organizations, the custodian, and
 * the replacementOf chain that names a prior registration's ids. Attributes typed as enums are
 * always written, and an unset one takes the enum's first member; string attributes and null child
 * objects are omitted. XmlSerializer writes elements in the order the properties are declared, so
 * that order has to stay the schema's.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.PIXv3.STD
{
    // Transmission wrapper parts, CMETs and MFMI registration parts shared by the PIX messages,
    // in xsd.exe's names and the schema's element order.

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000100UV01Receiver
    {
        public MCCI_MT000100UV01Device device { get; set; }
        [XmlAttribute] public CommunicationFunctionType typeCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000100UV01Sender
    {
        public MCCI_MT000100UV01Device device { get; set; }
        /// <summary>
        /// If left unset, this still serializes as RCV, the enum's first member, so a sender has to
        /// be set to SND explicitly.
        /// </summary>
        [XmlAttribute] public CommunicationFunctionType typeCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000100UV01Device
    {
        [XmlElement("id")] public II[] id { get; set; }
        /// <summary>
        /// EntityClassDevice has only DEV, so every device is written with classCode DEV.
        /// </summary>
        [XmlAttribute] public EntityClassDevice classCode { get; set; }
        [XmlAttribute] public string determinerCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class COCT_MT150003UV03Organization
    {
        [XmlElement("id")] public II[] id { get; set; }
        /// <summary>
        /// ON is an EN, so an organization name goes in its Text, or as name parts in Items.
        /// </summary>
        [XmlElement("name")] public ON[] name { get; set; }
        [XmlElement("contactParty")] public COCT_MT150003UV03ContactParty[] contactParty { get; set; }
        [XmlAttribute] public string classCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class COCT_MT150003UV03ContactParty
    {
        [XmlElement("id")] public II[] id { get; set; }
        /// <summary>
        /// Each TEL becomes its own telecom element, and all of them sit under this one
        /// contactParty.
        /// </summary>
        [XmlElement("telecom")] public TEL[] telecom { get; set; }
        /// <summary>
        /// CON is the only member, so every contact party is written with classCode CON.
        /// </summary>
        [XmlAttribute] public RoleClassContact classCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class COCT_MT150002UV01Organization
    {
        [XmlElement("id")] public II[] id { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string determinerCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class COCT_MT090003UV01AssignedEntity
    {
        [XmlElement("id")] public II[] id { get; set; }
        [XmlAttribute] public string classCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MFMI_MT700701UV01Custodian
    {
        public COCT_MT090003UV01AssignedEntity assignedEntity { get; set; }
        [XmlAttribute] public string typeCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MFMI_MT700701UV01ReplacementOf
    {
        public MFMI_MT700701UV01PriorRegistration priorRegistration { get; set; }
        [XmlAttribute] public string typeCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MFMI_MT700701UV01PriorRegistration
    {
        public CS statusCode { get; set; }
        /// <summary>
        /// The path priorRegistration, subject1, priorRegisteredRole, id leads to the ids of the
        /// prior registration.
        /// </summary>
        public MFMI_MT700701UV01Subject3 subject1 { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MFMI_MT700701UV01Subject3
    {
        public MFMI_MT700701UV01PriorRegisteredRole priorRegisteredRole { get; set; }
        /// <summary>
        /// This is always written, as SBJ, the only value the enum has.
        /// </summary>
        [XmlAttribute] public ParticipationTargetSubject typeCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MFMI_MT700701UV01PriorRegisteredRole
    {
        [XmlElement("id")] public II[] id { get; set; }
        [XmlAttribute] public string classCode { get; set; }
    }
}
