/*
 * Groups helpers for ids, the host address, exceptions and masking of resident registration
 * numbers in plain strings and XML. RemoveSSNinXml and AsteriskSSN catch every exception and
 * return their input unchanged. The one piece of shared state, _lastuniqueID, is read and written
 * only under _lock inside getTickDigits, which keeps consecutive ids from repeating.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Xml;
using System.Security.Cryptography;
using System.Reflection;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// 공통으로 사용하는 구문들을 모아놓은 Static 클래스
    /// </summary>
    public static class CommonMethod
    {
        #region TimeStamp
        /// <summary>
        /// getTickDigits takes a prefix of this pattern; a length of 7 gives "mmssfff", and any
        /// length above 11 throws.
        /// </summary>
        private const string _format = "mmssfffffff";

        /// <summary>
        /// 천만분의 1 틱 안에 생성했을 때의 대비
        /// </summary>
        private static string _lastuniqueID = "";

        /// <summary>
        /// 스래드 세이프 하도록 락킹기능 제공
        /// </summary>
        private static object _lock = new object();
        #endregion

        #region IP
        /// <summary>
        /// Returns the first IPv4 address of the local host's DNS entry in list order, or an empty
        /// string when there is none; DNS lookup errors reach the caller.
        /// </summary>
        public static string GetIP()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());

            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }

            return string.Empty;
        }
        #endregion

        #region TransactionId
        /// <summary>
        /// 고유한 Transaction ID 생성 Method
        /// </summary>
        /// <returns>yyyyMMddHHmmssfff_GUID</returns>
        public static string GetNewTransactionID()
        {
            return string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMddHHmmssfff"), Guid.NewGuid().ToString());
        }
        #endregion

        #region InternalPreserveStackTrace
        /// <summary>
        /// Source Exception의 StackTrace를 throw 후에도 유지하는 Method
        /// </summary>
        /// <param name="ex"></param>
        public static void PreserveStackTrace(Exception ex)
        {
            // Finds a non-public Exception method by reflection; where the runtime lacks it,
            // GetMethod returns null and the Invoke line throws NullReferenceException.
            MethodInfo preserveStackTrace = ex.GetType().GetMethod("InternalPreserveStackTrace", BindingFlags.Instance | BindingFlags.NonPublic);
            preserveStackTrace.Invoke(ex, null);
        }
        #endregion

        #region 주민등록번호 판단 및 마스킹 처리
        /// <summary>
        /// 주어진 문자열이 주민등록번호 형식인지 판단
        /// </summary>
        /// <param name="inString">검사할 대상 문자열</param>
        /// <returns>주민등록번호이면 true, 아니면 false</returns>
        public static bool isSSNFormat(string inString)
        {
            if (string.IsNullOrEmpty(inString))
            {
                return false;
            }

            // 양쪽 공백 제거
            inString = inString.Trim();

            // 길이 검사
            if (inString.Length < 13 || inString.Length > 14)
            {
                return false;
            }

            // 사이 구분자 검사
            if (inString.Length == 14)
            {
                Match chkMatch;
                Regex myRegex = new Regex("^[a-zA-Z0-9]$");
                // Match with a start and a length treats the single character at index 6 as the
                // whole input, so the anchors test only that character; a letter or digit there
                // means there is no separator, and the string is rejected.
                chkMatch = myRegex.Match(inString, 6, 1);

                if (chkMatch.Success)
                {
                    return false;
                }
            }

            // Every non-digit is dropped. For 14 characters the separator vanishes, and for 13
            // characters any non-digit leaves fewer than 13 digits and fails.
            String noDashString = Regex.Replace(inString, @"\D", "");

            //남겨진 정수배열 문자 갯수 체크
            if (noDashString.Length == 13)
            {
                //앞 6자리가 yyMMdd 형식의 날짜인지 체크
                string yyyymmdd = noDashString.Substring(0, 6);
                // Example: "900101-1234567" gives "900101", a valid yyMMdd, so the result is true;
                // "900230" fails because February has no 30th day.
                if (DateTime.TryParseExact(yyyymmdd, "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out _))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 주입된 XML에서 주민등록번호를 '*' 바꾸는 메서드 
        /// </summary>
        /// <param name="xmlString">주민등록번호를 '*'로 변환할 xml</param>
        /// <returns>xml</returns>
        public static string RemoveSSNinXml(string xmlString)
        {
            string resultXml = null;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(xmlString);
                // Checks id elements that have an extension attribute, then value elements, in any
                // namespace.
                XmlNodeList xNodelist = xDoc.SelectNodes("//*[local-name()='id'][@*[local-name()='extension']]");

                foreach (XmlNode node in xNodelist)
                {
                    if (node != null && node.Attributes["extension"] != null)
                    {
                        if (isSSNFormat(node.Attributes["extension"].Value))
                        {
                            // Keeps the first six characters and replaces the rest with one '*',
                            // so "9001011234567" becomes "900101*".
                            node.Attributes["extension"].Value = node.Attributes["extension"].Value.Remove(6) + "*";
                        }
                    }
                }

                xNodelist = xDoc.SelectNodes("//*[local-name()='value'][@*[local-name()='extension']]");

                foreach (XmlNode node in xNodelist)
                {
                    if (node != null && node.Attributes["extension"] != null)
                    {
                        if (isSSNFormat(node.Attributes["extension"].Value))
                        {
                            node.Attributes["extension"].Value = node.Attributes["extension"].Value.Remove(6) + "*";
                        }
                    }
                }
                resultXml = xDoc.InnerXml;
            }
            catch (Exception)
            {
                // Unparsable XML is returned unchanged and unmasked.
                resultXml = xmlString;
            }

            return resultXml;
        }

        /// <summary>
        /// 주어진 문자열 중 주민등록번호 문자열을 찾아 뒷6자리에 마스킹 처리하여 반환
        /// </summary>
        /// <param name="inString">받을 문자열</param>
        /// <returns>주민등록번호의 뒤 6자리를 *로 바꾼 문자열 / 주민등록번호가 없으면 받은 원본 문자열 반환</returns>
        public static string AsteriskSSN(string inString)
        {
            string retVal = null;

            try
            {
                // Matches six date-like digits (month 01 to 12, a day pattern up to 31), an
                // optional '-', then seven digits, all within word boundaries.
                retVal = Regex.Replace(inString, @"\b(?:[0-9]{2}(?:0[1-9]|1[0-2])(?:0[1-9]|[1,2][0-9]|3[0,1]))(-|)[0-9]{7}\b",
                                        match =>
                                        {
                                            // Keeps all but the last six characters:
                                            // "900101-1234567" becomes "900101-1******" and
                                            // "9001011234567" becomes "9001011******".
                                            return $"{match.Value.Substring(0, match.Value.Length - 6)}{"******"}";
                                        });
            }
            catch (Exception)
            {
                retVal = inString;
            }

            return retVal;

        }
        #endregion

        /// <summary>
        /// 정수형 랜덤 숫자 생성
        /// </summary>
        /// <param name="length">자리수</param>
        /// <returns>숫자</returns>
        public static string CreateRandomDigits(int length)
        {
            // Seeded from a fresh GUID hash, so calls made within the same clock tick still get
            // different sequences.
            var random = new Random(Guid.NewGuid().GetHashCode());
            string result = string.Empty;

            for (int i = 0; i < length; i++)
            {
                // The first digit is 1 to 9, so the string never starts with 0; a length of 0 or
                // less returns an empty string. Example: length 3 can give "407".
                if (i == 0)
                    result += random.Next(1, 10).ToString();
                else
                    result += random.Next(10).ToString();

            }
            return result;
        }

        #region TickDigits 생성
        private static string getTickDigits(int len = 7)
        {
            string format = _format.Substring(0, len);
            string result = null;

            lock (_lock)
            {
                // Repeats until the value differs from the one last returned, so two calls in the
                // same tick never hand out the same string.
                do
                {
                    // The formatted time is joined with the full tick count from a second
                    // DateTime.Now call, so the result is much longer than len.
                    DateTime now = DateTime.Now;
                    // mmssfffffff 형식
                    result = now.ToString(format) + DateTime.Now.Ticks.ToString();
                } while (_lastuniqueID == result);

                _lastuniqueID = result;

            } //lock

            return result;
        }

        public static string getUniqueUID(string sourceUniqueId)
        {
            string uniqueId = getTickDigits(7);
            string firstSection = sourceUniqueId + ".1" + uniqueId;
            return firstSection;
        }
        #endregion
    }
}
