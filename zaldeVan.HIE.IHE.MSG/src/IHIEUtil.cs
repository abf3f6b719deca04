/*
 * Declares a COM-visible set of thirteen helper methods, all returning string. They cover Base64
 * and byte conversion, XML, JSON and XSL-based HTML output, file and text access, and string
 * replacement.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [Guid("3EEB309E-CDE8-4086-874E-609E0E65DBE1")]
    [ComVisible(true)]
    public interface IHIEUtil
    {
        string ConvertToBase64FromFile(string filePath);
        string ConvertToBase64FromString(string text);
        /// <summary>
        /// From COM, the byte array parameter arrives as a SAFEARRAY of bytes.
        /// </summary>
        string ConvertToStringFromByte(byte[] strByte);
        string ConvertToStringFromBase64(string text);
        string CreateHtmlFile(string xslPath, string xml, string htmlFilePath);
        string CreateHtmlFromXmlWithStyle(string xslPath, string xml);
        string CreateXmlFile(string xml, string xmlFilePath);
        string ExcuteExplorer(string url);
        string GetCurrentDir();
        string GetJsonFromString(string str);
        string GetTextFileData(string path);
        string GetXmlFromJson(string jsonString);
        string ReplaceByDotNet(string sourceText, string oldText, string newText);
    }
}
