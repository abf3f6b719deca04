using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// Xml I/O 처리
    /// </summary>
    public static class XmlSerializer<T>
    {
        /// <summary>
        /// Whole XML document (UTF-8 declaration, the type's own namespaces), as the messages and
        /// responses built from it are loaded or sent as they are.
        /// </summary>
        public static string Serialize(T obj)
        {
            // A null object gives null, as in JsonSerializer.
            if (obj == null)
                return null;

            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            var mem_stream = new MemoryStream();
            var writer = XmlWriter.Create(mem_stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });

            serializer.Serialize(writer, obj);
            writer.Close();
            var data = mem_stream.ToArray();
            mem_stream.Close();

            return Encoding.UTF8.GetString(data, 0, data.Length);
        }

        public static T Deserialize(string xml)
        {
            // Null or empty input gives default(T) instead of throwing.
            if (string.IsNullOrEmpty(xml))
                return default(T);

            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Readable form for logs: indented, no declaration, no xsi/xsd namespace attributes. A
        /// string is already the text to log and is returned as it is.
        /// </summary>
        public static string ObjectToXmlString(T obj)
        {
            if (obj == null)
                return string.Empty;
            if (obj is string)
                return obj as string;

            var sb = new StringBuilder();
            System.Xml.Serialization.XmlSerializer serializer;
            try { serializer = new System.Xml.Serialization.XmlSerializer(typeof(T)); }
            catch (System.InvalidOperationException)
            {
                // A type XmlSerializer cannot take (a data contract with a dictionary member, as the radiology
                // linkage models) is logged in its data contract form rather than failing the log.
                using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                    new System.Runtime.Serialization.DataContractSerializer(typeof(T)).WriteObject(writer, obj);
                return sb.ToString();
            }
            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            using (var writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                serializer.Serialize(writer, obj, ns);
            }

            return sb.ToString();
        }

        public static void SerializeToFile(T obj, string path)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                serializer.Serialize(writer, obj);
            }
        }

        public static T DeserializeFromFile(string path)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var reader = XmlReader.Create(path))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// True when the text parses as one well-formed XML document.
        /// </summary>
        public static bool TryParseXml(string xml)
        {
            try
            {
                new XmlDocument().LoadXml(xml);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
