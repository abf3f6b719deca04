/*
 * COM-visible helper that base64-encodes files and text, decodes bytes and base64 to text,
 * converts strings to JSON and JSON to XML, applies an XSLT stylesheet to XML, and writes HTML or
 * XML files. Most methods catch every exception and return its message in place of the result, so
 * a caller gets data and error text through the same string. The two file writers return "1" on
 * success instead. GetJsonFromString, GetXmlFromJson, GetTextFileData and
 * CreateHtmlFromXmlWithStyle let exceptions propagate, and CreateHtmlFile turns transform errors
 * into returned messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Xsl;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach members only through IHIEUtil, and the fixed
    /// Guid keeps the class identifier stable across builds.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73119D08-B576-422D-85F0-E2116DD4592E")]
    public class HIEUtil : IHIEUtil
    {
        public string ConvertToBase64FromFile(string filePath)
        {
            string rtnStr = string.Empty;

            try
            {
                FileInfo f = new FileInfo(filePath);
                // A missing file produces the message "Error: File Not Exists!" as the return
                // value rather than base64.
                if (!f.Exists)
                {
                    throw new Exception("Error: File Not Exists!");
                }
                rtnStr = Convert.ToBase64String(File.ReadAllBytes(filePath));
            }
            catch (Exception ex)
            {
                rtnStr = ex.Message;
            }

            return rtnStr;
        }

        public string ConvertToBase64FromString(string text)
        {
            string rtnStr = string.Empty;

            try
            {
                // Null or empty input returns the error message text, not an empty base64 string.
                if (string.IsNullOrEmpty(text))
                {
                    throw new Exception("Error: text is null or empty");
                }
                rtnStr = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            }
            catch (Exception ex)
            {
                rtnStr = ex.Message;
            }

            return rtnStr;
        }

        public string ConvertToStringFromByte(byte[] strByte)
        {
            string rtnStr = string.Empty;

            try
            {
                try
                {
                    // A null array throws here, the Encoding.Default retry throws again, and the
                    // outer catch returns that message.
                    rtnStr = Encoding.UTF8.GetString(strByte);
                }
                catch (Exception)
                {
                    rtnStr = Encoding.Default.GetString(strByte);
                }
            }
            catch (Exception ex)
            {
                rtnStr = ex.Message;
            }

            return rtnStr;
        }

        public string ConvertToStringFromBase64(string text)
        {
            string rtnStr = string.Empty;

            try
            {
                // Malformed base64 throws FormatException, which is returned as the message; for
                // example "SGk=" decodes to bytes 0x48 0x69 and yields "Hi".
                byte[] byteArray = Convert.FromBase64String(text);
                try
                {
                    rtnStr = Encoding.UTF8.GetString(byteArray);
                }
                catch (Exception)
                {
                    rtnStr = Encoding.Default.GetString(byteArray);
                }
            }
            catch (Exception ex)
            {
                rtnStr = ex.Message;
            }

            return rtnStr;
        }

        public string GetCurrentDir()
        {
            string returnCurrentDir = "";
            try
            {
                // This is the process working directory, which need not be the folder holding this
                // assembly.
                returnCurrentDir = System.Environment.CurrentDirectory;
            }
            catch(Exception ex)
            {
                returnCurrentDir = ex.Message;
            }

            return returnCurrentDir;
        }

        public string ReplaceByDotNet(string sourceText, string oldText, string newText)
        {
            string returnStr = "";
            try
            {
                // Null or empty source text yields "" without attempting a replace.
                if(string.IsNullOrEmpty(sourceText))
                {
                    returnStr = "";
                }
                else
                {
                    // An empty oldText makes String.Replace throw ArgumentException, which is
                    // returned as the message. A null newText becomes "", so matches are removed:
                    // "a-b-c" with "-" gives "abc".
                    returnStr = sourceText.Replace(string.IsNullOrEmpty(oldText) ? "" : oldText, string.IsNullOrEmpty(newText) ? "" : newText);
                }
                
            }
            catch(Exception ex)
            {
                returnStr = ex.Message;
            }

            return returnStr;
        }

        public string ExcuteExplorer(string url)
        {
            string returnStr = "";
            try
            {
                // The started process is not awaited, so success returns "" as soon as explorer
                // launches.
                Process.Start("explorer.exe", url);
            }
            catch (Exception ex)
            {
                returnStr = ex.Message;
            }

            return returnStr;
        }

        public string GetJsonFromString(string str)
        {
            string jsonString = "";
            // The serializer targets the string type, so the output is a quoted, escaped JSON
            // string literal; input ab"c becomes "ab\"c".
            System.Runtime.Serialization.Json.DataContractJsonSerializer s = new System.Runtime.Serialization.Json.DataContractJsonSerializer(str.GetType());
            MemoryStream m = new MemoryStream();
            s.WriteObject(m, str);
            m.Position = 0;
            jsonString = System.Text.Encoding.UTF8.GetString(m.ToArray());

            return jsonString;
        }

        public string GetXmlFromJson(string jsonString)
        {
            string returnXml = "";
            // The JSON reader maps JSON to XML under a root element with type attributes; {"a":1}
            // becomes <root type="object"><a type="number">1</a></root>.
            XDocument doc = System.Xml.Linq.XDocument.Load(System.Runtime.Serialization.Json.JsonReaderWriterFactory.CreateJsonReader(System.Text.Encoding.UTF8.GetBytes(jsonString), new XmlDictionaryReaderQuotas()));
            // Serializing only the root element leaves out any XML declaration.
            returnXml = doc.Root.ToString();

            return returnXml;
        }

        public string GetTextFileData(string path)
        {
            String fileData = File.ReadAllText(path);

            return fileData;
        }

        public string CreateHtmlFromXmlWithStyle(string xslPath, string xml)
        {
            
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.Encoding = Encoding.UTF8;

            XsltSettings xst = XsltSettings.Default;
            XslCompiledTransform xslTransform = new XslCompiledTransform();
            // XmlUrlResolver lets xsl:include and xsl:import resolve relative to xslPath, while
            // XsltSettings.Default keeps document() and embedded script disabled.
            xslTransform.Load(xslPath, xst, new XmlUrlResolver());
            StringBuilder output = new StringBuilder();
            XmlReader reader = XmlReader.Create(new StringReader(xml));
            XmlWriter writer = XmlWriter.Create(output, xws);
            xslTransform.Transform(reader, writer);

            return output.ToString();
        }

        

        public string CreateHtmlFile(string xslPath, string xml, string htmlFilePath)
        {
            string returnResult = "";

            try
            {
                // Load or transform exceptions from the stylesheet step are caught below and
                // returned as the message.
                string outputHtml = CreateHtmlFromXmlWithStyle(xslPath, xml);

                // FileMode.Create overwrites an existing file at htmlFilePath.
                using (FileStream fs = new FileStream(htmlFilePath, FileMode.Create))
                {
                    using (StreamWriter strmWriter = new StreamWriter(fs, Encoding.UTF8))
                    {
                        // WriteLine adds a trailing newline after the HTML, and the UTF-8 writer
                        // emits a byte order mark.
                        strmWriter.WriteLine(outputHtml);
                    }
                }
                returnResult = "1";
            }
            catch (Exception ex)
            {
                returnResult = ex.Message;
            }

            return returnResult;
        }

        public string CreateXmlFile(string xml, string xmlFilePath)
        {
            string returnResult = null;

            try
            {
                // Overwrites any existing file and writes UTF-8 with a byte order mark; both paths
                // assign a result, so the initial null is never returned.
                File.WriteAllText(xmlFilePath, xml, Encoding.UTF8);
                returnResult = "1";
            }
            catch (Exception ex)
            {
                returnResult = ex.Message;
            }

            return returnResult;
        }
        
    }
}
