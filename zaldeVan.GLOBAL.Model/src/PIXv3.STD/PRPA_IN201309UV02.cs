/*
 * Classes that XmlSerializer maps to and from an HL7 v3 PIX query message in the urn:hl7-org:v3
 * namespace. The root carries the transmission wrapper: message id, creation time, interaction id,
 * processing codes, receivers and sender. Its controlActProcess holds a queryByParameter, whose
 * parameterList names the patient identifiers to look up and, optionally, the data sources to
 * search. ITSVersion starts as XML_1.0, so a message built with new serializes that attribute
 * without the caller setting it.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.PIXv3.STD
{
    // ITI-45 PIX Query (PRPA_IN201309UV02).

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlRoot(Namespace = "urn:hl7-org:v3", IsNullable = false)]
    public partial class PRPA_IN201309UV02
    {
        public II id { get; set; }
        public TS creationTime { get; set; }
        public II interactionId { get; set; }
        public CS processingCode { get; set; }
        public CS processingModeCode { get; set; }
        public CS acceptAckCode { get; set; }
        /// <summary>
        /// XmlElement on an array writes each receiver as a repeated sibling receiver element, with
        /// no wrapper element around the list.
        /// </summary>
        [XmlElement("receiver")] public MCCI_MT000100UV01Receiver[] receiver { get; set; }
        public MCCI_MT000100UV01Sender sender { get; set; }
        public PRPA_IN201309UV02QUQI_MT021001UV01ControlActProcess controlActProcess { get; set; }
        [XmlAttribute] public string ITSVersion { get; set; } = "XML_1.0";
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201309UV02QUQI_MT021001UV01ControlActProcess
    {
        public CD code { get; set; }
        public PRPA_MT201307UV02QueryByParameter queryByParameter { get; set; }
        /// <summary>
        /// Both codes are enum-typed XML attributes, so the serializer writes and reads the enum
        /// member's XML name rather than a free string.
        /// </summary>
        [XmlAttribute] public ActClassControlAct classCode { get; set; }
        [XmlAttribute] public x_ActMoodIntentEvent moodCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201307UV02QueryByParameter
    {
        public II queryId { get; set; }
        public CS statusCode { get; set; }
        public CS responsePriorityCode { get; set; }
        public PRPA_MT201307UV02ParameterList parameterList { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201307UV02ParameterList
    {
        /// <summary>
        /// Each data source is a repeated dataSource element, and each holds its own list of II
        /// values.
        /// </summary>
        [XmlElement("dataSource")] public PRPA_MT201307UV02DataSource[] dataSource { get; set; }
        public PRPA_MT201307UV02PatientIdentifier patientIdentifier { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201307UV02DataSource
    {
        [XmlElement("value")] public II[] value { get; set; }
        public ST semanticsText { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201307UV02PatientIdentifier
    {
        /// <summary>
        /// The identifiers to cross-reference are repeated value elements inside patientIdentifier.
        /// </summary>
        [XmlElement("value")] public II[] value { get; set; }
        public ST semanticsText { get; set; }
    }
}
