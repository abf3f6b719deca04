/*
 * Serializes any object with XmlSerializer into indented UTF-8 XML text in memory, then parses
 * that text back into an XmlDocument for DOM-style access.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace zaldeVan.IHE.ITI.ATNA.SecureNode.Helper.Util
{
    public static class CommonExtension
    {
        public static XmlDocument ToXmlDocument<T>(this T obj)
        {
            XmlDocument xmlDoc = null;
            string xmlString = null;
            XmlSerializerNamespaces ns = null;
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.Encoding = Encoding.UTF8;
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    XmlSerializer xsSubmit = new XmlSerializer(typeof(T));
                    ns = new XmlSerializerNamespaces();
                    xsSubmit.Serialize(writer, obj, ns);
                    // Closing flushes the writer's buffered output into the stream, so reading
                    // before this could return partial XML.
                    writer.Close();

                    // Rewind so the reader starts at the first byte instead of at the end, where
                    // writing stopped.
                    stream.Position = 0;
                    // Retrieve the output.
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        xmlString = reader.ReadToEnd();
                    }
                }
            }
            // When serialization produced no text, the method returns null rather than an empty
            // document.
            if (!String.IsNullOrEmpty(xmlString))
            {
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlString);
            }

            return xmlDoc;
        }
    }
}
