/*
 * Maps part of the CDA narrative block to classes XmlSerializer can read and write: section text
 * holds lists, paragraphs and tables, list items nest paragraphs and tables, tables run tbody to
 * tr to td, and cells hold paragraphs or linkHtml links. Throughout, text nodes and child elements
 * sit in separate arrays. The serializer therefore does not keep their interleaving, and on write
 * it emits the elements before the text.
 */
using System;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.Model.CDA.STD
{
    // CDA narrative block (NarrativeBlock.xsd) in xsd.exe's names: mixed content is Text, child
    // elements are Items.

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocText
    {
        /// <summary>
        /// On read, the element name picks the class. On write, each object's runtime type picks
        /// the element name, and an object of any other type makes serialization throw.
        /// </summary>
        [XmlElement("list", typeof(StrucDocList)), XmlElement("paragraph", typeof(StrucDocParagraph)), XmlElement("table", typeof(StrucDocTable))]
        public object[] Items { get; set; }

        [XmlText] public string[] Text { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocParagraph
    {
        [XmlText] public string[] Text { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocList
    {
        [XmlElement("item")] public StrucDocItem[] item { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocItem
    {
        [XmlText] public string[] Text { get; set; }

        [XmlElement("paragraph", typeof(StrucDocParagraph)), XmlElement("table", typeof(StrucDocTable))]
        public object[] Items { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocTable
    {
        [XmlElement("tbody")] public StrucDocTbody[] tbody { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocTbody
    {
        [XmlElement("tr")] public StrucDocTr[] tr { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocTr
    {
        /// <summary>
        /// The array is typed object[], yet only StrucDocTd is mapped, so anything else put in it
        /// throws when written.
        /// </summary>
        [XmlElement("td", typeof(StrucDocTd))] public object[] Items { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocTd
    {
        /// <summary>
        /// A cell's links and paragraphs share this one array, so their relative order survives a
        /// round trip while their order against Text does not.
        /// </summary>
        [XmlElement("linkHtml", typeof(StrucDocLinkHtml)), XmlElement("paragraph", typeof(StrucDocParagraph))]
        public object[] Items { get; set; }

        [XmlText] public string[] Text { get; set; }
    }

    [Serializable, XmlType(Namespace = "urn:hl7-org:v3")]
    public class StrucDocLinkHtml
    {
        [XmlText] public string[] Text { get; set; }
        /// <summary>
        /// A null string attribute is left out of the element entirely.
        /// </summary>
        [XmlAttribute] public string href { get; set; }
        [XmlAttribute] public string rel { get; set; }
        [XmlAttribute] public string rev { get; set; }
        [XmlAttribute(DataType = "ID")] public string ID { get; set; }
    }
}
