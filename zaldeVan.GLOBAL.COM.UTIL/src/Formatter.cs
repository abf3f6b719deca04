/*
 * Pretty-prints a string as XML when it starts with '<' and otherwise through JsonFormatter,
 * returning the input unchanged if either fails.
 */
using System;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// Data Formatter 유틸성 클래스 (XML, JSON)
    /// </summary>
    public static class Formatter
    {
        public static string Format(string inStr)
        {
            try
            {
                // No trimming is done, so whitespace before '<' sends XML down the JSON path.
                if (inStr.StartsWith("<"))
                {
                    inStr = XDocument.Parse(inStr).ToString();
                }
                else
                {
                    inStr = new JsonFormatter(inStr).Format();
                }
                return inStr;
            }
            catch
            {
                return inStr;
            }
        }
    }
}
