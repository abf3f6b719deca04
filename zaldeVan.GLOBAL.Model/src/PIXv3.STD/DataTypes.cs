/*
 * Defines classes for the HL7 v3 data types the messages are built from, plus the vocabulary enums
 * they set. The coded types form the chain CD, CE, CV, CS, and the string types form ED, ST, then
 * ENXP and ADXP. Each base carries XmlInclude for its subtype, so a subtype assigned to a
 * base-typed property is written with an xsi:type naming it, and is read back as that subtype.
 * Name and address parts are told apart by element name, each mapped to its own subclass.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.PIXv3.STD
{
    // HL7 v3 data types (datatypes-base.xsd) in xsd.exe's names, with the members the PIX messages use.
    // Elements are qualified in urn:hl7-org:v3, attributes are not.

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class II
    {
        /// <summary>
        /// A null root or extension is simply left out of the id element.
        /// </summary>
        [XmlAttribute] public string root { get; set; }
        [XmlAttribute] public string extension { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlInclude(typeof(CE))]
    public partial class CD
    {
        /// <summary>
        /// This is the only member in the whole coded chain, because CE, CV and CS add nothing. Any
        /// code is therefore written as just a code attribute.
        /// </summary>
        [XmlAttribute] public string code { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlInclude(typeof(CV))]
    public partial class CE : CD { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlInclude(typeof(CS))]
    public partial class CV : CE { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class CS : CV { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class TS
    {
        /// <summary>
        /// The value is a plain string, so no format is checked, and a value is written exactly as
        /// given.
        /// </summary>
        [XmlAttribute] public string value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class TEL
    {
        [XmlAttribute] public string value { get; set; }
        /// <summary>
        /// A string array attribute is written as one space-separated list; for example, { "HP",
        /// "WP" } gives use="HP WP".
        /// </summary>
        [XmlAttribute] public string[] use { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlInclude(typeof(ST))]
    public partial class ED
    {
        /// <summary>
        /// Several text nodes give several entries. A null array writes the element with no text.
        /// </summary>
        [XmlText] public string[] Text { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlInclude(typeof(ENXP))]
    [XmlInclude(typeof(ADXP))]
    public partial class ST : ED { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    [XmlInclude(typeof(PN))]
    [XmlInclude(typeof(ON))]
    public partial class EN
    {
        /// <summary>
        /// On read, the element name picks the part class. On write, a bare ENXP that is not one of
        /// the four subclasses throws.
        /// </summary>
        [XmlElement("family", typeof(enfamily))]
        [XmlElement("given", typeof(engiven))]
        [XmlElement("prefix", typeof(enprefix))]
        [XmlElement("suffix", typeof(ensuffix))]
        public ENXP[] Items { get; set; }

        /// <summary>
        /// Holds text directly inside the name, either instead of parts or beside them; mixing the
        /// two loses their order on a round trip.
        /// </summary>
        [XmlText] public string[] Text { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class PN : EN { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class ON : EN { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class ENXP : ST { }

    [Serializable]
    [XmlType(TypeName = "en.family", Namespace = "urn:hl7-org:v3")]
    public partial class enfamily : ENXP { }

    [Serializable]
    [XmlType(TypeName = "en.given", Namespace = "urn:hl7-org:v3")]
    public partial class engiven : ENXP { }

    [Serializable]
    [XmlType(TypeName = "en.prefix", Namespace = "urn:hl7-org:v3")]
    public partial class enprefix : ENXP { }

    [Serializable]
    [XmlType(TypeName = "en.suffix", Namespace = "urn:hl7-org:v3")]
    public partial class ensuffix : ENXP { }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class AD
    {
        /// <summary>
        /// Uses the same scheme as name parts: a city must be an adxpcity to be written as a city
        /// element.
        /// </summary>
        [XmlElement("streetAddressLine", typeof(adxpstreetAddressLine))]
        [XmlElement("county", typeof(adxpcounty))]
        [XmlElement("city", typeof(adxpcity))]
        [XmlElement("state", typeof(adxpstate))]
        [XmlElement("postalCode", typeof(adxppostalCode))]
        [XmlElement("country", typeof(adxpcountry))]
        public ADXP[] Items { get; set; }

        [XmlText] public string[] Text { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public partial class ADXP : ST { }

    [Serializable]
    [XmlType(TypeName = "adxp.streetAddressLine", Namespace = "urn:hl7-org:v3")]
    public partial class adxpstreetAddressLine : ADXP { }

    [Serializable]
    [XmlType(TypeName = "adxp.county", Namespace = "urn:hl7-org:v3")]
    public partial class adxpcounty : ADXP { }

    [Serializable]
    [XmlType(TypeName = "adxp.city", Namespace = "urn:hl7-org:v3")]
    public partial class adxpcity : ADXP { }

    [Serializable]
    [XmlType(TypeName = "adxp.state", Namespace = "urn:hl7-org:v3")]
    public partial class adxpstate : ADXP { }

    [Serializable]
    [XmlType(TypeName = "adxp.postalCode", Namespace = "urn:hl7-org:v3")]
    public partial class adxppostalCode : ADXP { }

    [Serializable]
    [XmlType(TypeName = "adxp.country", Namespace = "urn:hl7-org:v3")]
    public partial class adxpcountry : ADXP { }

    // Vocabulary (voc.xsd) values the messages set.

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum EntityClassDevice { DEV }

    /// <summary>
    /// Enum values are written by member name. Reading a value not listed in the enum makes
    /// deserialization of the whole message fail.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum CommunicationFunctionType { RCV, RSP, SND }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ActClassControlAct { CACT }

    /// <summary>
    /// EVN is the first member, so an unset moodCode is written as EVN.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum x_ActMoodIntentEvent { EVN, INT }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum ParticipationTargetSubject { SBJ }

    [Serializable]
    [XmlType(Namespace = "urn:hl7-org:v3")]
    public enum RoleClassContact { CON }
}
