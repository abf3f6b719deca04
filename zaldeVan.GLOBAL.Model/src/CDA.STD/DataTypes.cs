/*
 * Declares the HL7 v3 data types as one class tree rooted in ANY, so a member typed by a base
 * class can hold any subclass: II for identifiers, CD, CE, CV and CS for codes, TS and IVL_TS for
 * times, PQ and IVL_PQ for quantities, ED and ST for text, TEL for contacts, and EN and AD for
 * names and addresses built from typed parts. Many subclasses add no members and only give the XML
 * a distinct type name. Every leaf value is a string that nothing here parses.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.CDA.STD
{
    // HL7 v3 data types of the CDA R2 schema (POCD_MT000040.xsd, datatypes-base.xsd) in xsd.exe's
    // names, with only the members this solution reads or writes.

    [XmlInclude(typeof(CD)), XmlInclude(typeof(CE)), XmlInclude(typeof(PQ)), XmlInclude(typeof(ST)), XmlInclude(typeof(IVL_TS)), XmlInclude(typeof(TS))]
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public abstract class ANY
    {
    }

    /// <summary>
    /// root is the namespace of the identifier and extension the value within it; either may be
    /// null, and a null one is not written.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class II : ANY
    {
        [XmlAttribute] public string root { get; set; }
        [XmlAttribute] public string extension { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class POCD_MT000040InfrastructureRoottypeId : II
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class CD : ANY
    {
        /// <summary>
        /// translation is recursive: a code can carry other codings of the same concept, and each
        /// of those can carry its own.
        /// </summary>
        [XmlElement("translation")] public CD[] translation { get; set; }
        [XmlAttribute] public string code { get; set; }
        [XmlAttribute] public string codeSystem { get; set; }
        [XmlAttribute] public string codeSystemName { get; set; }
        [XmlAttribute] public string displayName { get; set; }
    }

    /// <summary>
    /// CE, CV and CS add no members; they keep every CD attribute and differ only in the type name
    /// they give the XML.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class CE : CD
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class CV : CE
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class CS : CV
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public abstract class QTY : ANY
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class TS : QTY
    {
        /// <summary>
        /// value holds the time as written text, such as yyyyMMddHHmm, so any precision passes
        /// through unchanged.
        /// </summary>
        [XmlAttribute] public string value { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class IVXB_TS : TS
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class SXCM_TS : TS
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class IVL_TS : SXCM_TS
    {
        /// <summary>
        /// low and high both map to IVXB_TS, so the item's type cannot pick the element name and
        /// ItemsElementName supplies it at the same index: for Items [a, b] and ItemsElementName
        /// [low, high], a is written as low and b as high, so the two arrays must line up index by
        /// index.
        /// </summary>
        [XmlElement("low", typeof(IVXB_TS)), XmlElement("high", typeof(IVXB_TS))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public QTY[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps this array itself out of the XML; after reading it holds low or high for
        /// each item, in document order.
        /// </summary>
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    /// <summary>
    /// The member names are the element names, so they must stay spelled low and high.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        low,
        high
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class PQ : QTY
    {
        /// <summary>
        /// Both are strings: value "5" with unit "mg" is written as those two attributes with no
        /// numeric check.
        /// </summary>
        [XmlAttribute] public string value { get; set; }
        [XmlAttribute] public string unit { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class IVL_PQ : PQ
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class ED : ANY
    {
        /// <summary>
        /// XmlText on a string array collects every text node of the element, so a reader joins the
        /// items to get the whole text.
        /// </summary>
        [XmlText] public string[] Text { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class ST : ED
    {
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class URL : ANY
    {
        /// <summary>
        /// TEL adds nothing, so a telecom is written as this single value attribute.
        /// </summary>
        [XmlAttribute] public string value { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class TEL : URL
    {
    }

    /// <summary>Name parts: the element name gives the part's class (enfamily, engiven, ...).</summary>
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class EN : ANY
    {
        /// <summary>
        /// The item's class picks its element, so an enfamily is written as family and an engiven
        /// as given, in array order; Text holds loose text between or instead of the parts.
        /// </summary>
        [XmlElement("delimiter", typeof(endelimiter)), XmlElement("family", typeof(enfamily)), XmlElement("given", typeof(engiven)),
         XmlElement("prefix", typeof(enprefix)), XmlElement("suffix", typeof(ensuffix))]
        public ENXP[] Items { get; set; }

        [XmlText] public string[] Text { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")] public class PN : EN { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")] public class ON : EN { }
    /// <summary>
    /// ENXP derives from ST and so from ED, so each name part's words live in the inherited Text
    /// array.
    /// </summary>
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")] public class ENXP : ST { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "en.delimiter")] public class endelimiter : ENXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "en.family")] public class enfamily : ENXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "en.given")] public class engiven : ENXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "en.prefix")] public class enprefix : ENXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "en.suffix")] public class ensuffix : ENXP { }

    /// <summary>Address parts: the element name gives the part's class (adxpcity, ...).</summary>
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class AD : ANY
    {
        /// <summary>
        /// Same scheme as EN: an adxpcity is written as city, an adxppostalCode as postalCode, and
        /// so on, in array order.
        /// </summary>
        [XmlElement("country", typeof(adxpcountry)), XmlElement("state", typeof(adxpstate)), XmlElement("city", typeof(adxpcity)),
         XmlElement("postalCode", typeof(adxppostalCode)), XmlElement("streetAddressLine", typeof(adxpstreetAddressLine))]
        public ADXP[] Items { get; set; }

        [XmlText] public string[] Text { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")] public class ADXP : ST { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "adxp.country")] public class adxpcountry : ADXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "adxp.state")] public class adxpstate : ADXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "adxp.city")] public class adxpcity : ADXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "adxp.postalCode")] public class adxppostalCode : ADXP { }
    [Serializable, XmlType(Namespace = "urn:hl7-org:v3", TypeName = "adxp.streetAddressLine")] public class adxpstreetAddressLine : ADXP { }
}
