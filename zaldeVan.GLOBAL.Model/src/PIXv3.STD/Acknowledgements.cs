/*
 * Models the two replies a PIX actor gets back: the feed acknowledgement and the query response.
 * Only a few members are mapped: the acknowledgement type code, the detail text, the query
 * response code and the returned patient ids. XmlSerializer skips unmapped elements and attributes
 * on read, so a complete reply still deserializes into these classes. Patient ids in a query
 * response are reached through controlActProcess, subject, registrationEvent, subject1 and
 * patient.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.PIXv3.STD
{
    // Replies: MCCI_IN000002UV01 (ITI-44 acknowledgement) and PRPA_IN201310UV02 (ITI-45 query
    // response), with the members PIXExtractor reads.

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlRoot(Namespace = "urn:hl7-org:v3", IsNullable = false)]
    public partial class MCCI_IN000002UV01
    {
        /// <summary>
        /// Each acknowledgement element becomes one array entry. With none in the reply the array
        /// stays null, so readers must check it before indexing.
        /// </summary>
        [XmlElement("acknowledgement")] public MCCI_MT000200UV01Acknowledgement[] acknowledgement { get; set; }
        /// <summary>
        /// The initializer runs before the serializer fills members, so this stays XML_1.0 after a
        /// read of a reply that has no ITSVersion attribute.
        /// </summary>
        [XmlAttribute] public string ITSVersion { get; set; } = "XML_1.0";
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000200UV01Acknowledgement
    {
        /// <summary>
        /// Here typeCode is a child element, not an attribute, and its value is read from the CS
        /// code attribute.
        /// </summary>
        public CS typeCode { get; set; }
        [XmlElement("acknowledgementDetail")] public MCCI_MT000200UV01AcknowledgementDetail[] acknowledgementDetail { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000200UV01AcknowledgementDetail
    {
        /// <summary>
        /// The property is declared ED, and ED includes ST, so a detail text carrying xsi:type ST
        /// still reads.
        /// </summary>
        public ED text { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlRoot(Namespace = "urn:hl7-org:v3", IsNullable = false)]
    public partial class PRPA_IN201310UV02
    {
        [XmlElement("acknowledgement")] public MCCI_MT000300UV01Acknowledgement[] acknowledgement { get; set; }
        public PRPA_IN201310UV02MFMI_MT700711UV01ControlActProcess controlActProcess { get; set; }
        [XmlAttribute] public string ITSVersion { get; set; } = "XML_1.0";
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000300UV01Acknowledgement
    {
        public CS typeCode { get; set; }
        [XmlElement("acknowledgementDetail")] public MCCI_MT000300UV01AcknowledgementDetail[] acknowledgementDetail { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MCCI_MT000300UV01AcknowledgementDetail
    {
        public ED text { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201310UV02MFMI_MT700711UV01ControlActProcess
    {
        /// <summary>
        /// Each returned patient is its own subject element. queryAck is a separate member, so the
        /// response code is read whether or not any subject is present.
        /// </summary>
        [XmlElement("subject")] public PRPA_IN201310UV02MFMI_MT700711UV01Subject1[] subject { get; set; }
        public MFMI_MT700711UV01QueryAck queryAck { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201310UV02MFMI_MT700711UV01Subject1
    {
        public PRPA_IN201310UV02MFMI_MT700711UV01RegistrationEvent registrationEvent { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201310UV02MFMI_MT700711UV01RegistrationEvent
    {
        public PRPA_IN201310UV02MFMI_MT700711UV01Subject2 subject1 { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201310UV02MFMI_MT700711UV01Subject2
    {
        public PRPA_MT201304UV02Patient patient { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201304UV02Patient
    {
        /// <summary>
        /// Every id element of a matched patient lands here as one root and extension pair.
        /// </summary>
        [XmlElement("id")] public II[] id { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class MFMI_MT700711UV01QueryAck
    {
        public CS queryResponseCode { get; set; }
    }
}
