/*
 * Builds the object tree for the patient add feed. It runs from the transmission wrapper (id,
 * creationTime, interactionId, processing codes, receiver, sender) through controlActProcess,
 * subject, registrationEvent and subject1 down to the patient. The patient holds its ids, status,
 * provider organization and a person. That person carries name, gender, birth time, address and
 * other ids. The wrapper and organization parts come from the shared models, and element order
 * follows the declaration order below.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.PIXv3.STD
{
    // ITI-44 Patient Identity Feed, add (PRPA_IN201301UV02).

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlRoot(Namespace = "urn:hl7-org:v3", IsNullable = false)]
    public partial class PRPA_IN201301UV02
    {
        public II id { get; set; }
        public TS creationTime { get; set; }
        public II interactionId { get; set; }
        public CS processingCode { get; set; }
        public CS processingModeCode { get; set; }
        public CS acceptAckCode { get; set; }
        /// <summary>
        /// This is an array, with one receiver element per entry; sender below is a single element.
        /// </summary>
        [XmlElement("receiver")] public MCCI_MT000100UV01Receiver[] receiver { get; set; }
        public MCCI_MT000100UV01Sender sender { get; set; }
        public PRPA_IN201301UV02MFMI_MT700701UV01ControlActProcess controlActProcess { get; set; }
        /// <summary>
        /// Set by the initializer, so every new message carries ITSVersion unless it is
        /// overwritten.
        /// </summary>
        [XmlAttribute] public string ITSVersion { get; set; } = "XML_1.0";
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201301UV02MFMI_MT700701UV01ControlActProcess
    {
        /// <summary>
        /// The property is typed CD, so a CS or other subtype placed here is written with an
        /// xsi:type naming it.
        /// </summary>
        public CD code { get; set; }
        [XmlElement("subject")] public PRPA_IN201301UV02MFMI_MT700701UV01Subject1[] subject { get; set; }
        [XmlAttribute] public ActClassControlAct classCode { get; set; }
        [XmlAttribute] public x_ActMoodIntentEvent moodCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201301UV02MFMI_MT700701UV01Subject1
    {
        public PRPA_IN201301UV02MFMI_MT700701UV01RegistrationEvent registrationEvent { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201301UV02MFMI_MT700701UV01RegistrationEvent
    {
        [XmlElement("id")] public II[] id { get; set; }
        public CS statusCode { get; set; }
        public PRPA_IN201301UV02MFMI_MT700701UV01Subject2 subject1 { get; set; }
        public MFMI_MT700701UV01Custodian custodian { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string moodCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_IN201301UV02MFMI_MT700701UV01Subject2
    {
        public PRPA_MT201301UV02Patient patient { get; set; }
        [XmlAttribute] public ParticipationTargetSubject typeCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201301UV02Patient
    {
        [XmlElement("id")] public II[] id { get; set; }
        public CS statusCode { get; set; }
        /// <summary>
        /// Typed as object but with one mapped class, so only a PRPA_MT201301UV02Person can be
        /// written, and readers must cast it.
        /// </summary>
        [XmlElement("patientPerson", typeof(PRPA_MT201301UV02Person))]
        public object Item { get; set; }
        public COCT_MT150003UV03Organization providerOrganization { get; set; }
        /// <summary>
        /// String class codes are not checked at all, and a null one leaves the attribute out.
        /// </summary>
        [XmlAttribute] public string classCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201301UV02Person
    {
        [XmlElement("name")] public PN[] name { get; set; }
        public CE administrativeGenderCode { get; set; }
        public TS birthTime { get; set; }
        [XmlElement("addr")] public AD[] addr { get; set; }
        /// <summary>
        /// Each entry is one asOtherIDs element that pairs ids with the organization scoping them.
        /// </summary>
        [XmlElement("asOtherIDs")] public PRPA_MT201301UV02OtherIDs[] asOtherIDs { get; set; }
        [XmlAttribute] public string classCode { get; set; }
        [XmlAttribute] public string determinerCode { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PRPA_MT201301UV02OtherIDs
    {
        [XmlElement("id")] public II[] id { get; set; }
        public COCT_MT150002UV01Organization scopingOrganization { get; set; }
        [XmlAttribute] public string classCode { get; set; }
    }
}
