/*
 * Static, stateless predicates check single string fields of a CDA document. They cover numeric
 * and length rules, date formats, Korean and English characters, a resident registration number
 * pattern, ATC codes and fixed code or title lists. Several methods build on RemoveWhitespace,
 * IsEnglish, IsNumber, IsCapitalEnglish and IsNumeric. Many return false for null or empty input.
 * ValidateRequestnumberFormat throws on such input, and IsInstitutionsFormat, ValidateWithoutValue
 * and RemoveWhitespace fail on null.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Threading;
namespace zaldeVan.HIE.HL7.CDA.Validator.Helper
{
    static class CdaValidatorUtility
    {
       
        /// <summary>
        /// True only for a non-empty string that double.TryParse accepts with its default
        /// culture-sensitive styles, so surrounding spaces and thousands separators can pass, e.g.
        /// " 12 ".
        /// </summary>
        public static bool IsNumber(string value)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(value))
            {
                double dNo;
                if (!double.TryParse(value, out dNo))
                    return !bResult;

                return bResult;
            }
            return !bResult;
        }
        public static bool IsInstitutionsFormat(string value)
        {
            bool bResult = true;
            // Exactly eight digits, a dot, then one to four digits, e.g. "12345678.1" passes and
            // "1234567.1" fails; a null value makes Regex.Match throw.
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"^\d{8}\.\d{1,4}$");
            if (!regEx.Match(value).Success)
                return !bResult;

            return bResult;
        }
        /// <summary>
        /// Null and empty count as length 0, so ("", 0) and (null, 0) are true, (null, 3) is false
        /// and ("abc", 3) is true.
        /// </summary>
        public static bool SameLength(string text, int length)
        {
            if (string.IsNullOrEmpty(text) && length != 0)//둘다 빈값은 같다고 true
                return false;
            else if ((text ?? string.Empty).Length == length)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when the length equals either value; an empty text with a non-zero length1 returns
        /// false before length2 is consulted, so ("", 5, 0) is false.
        /// </summary>
        public static bool SameLength(string text, int length1, int length2)
        {
            if (string.IsNullOrEmpty(text) && length1 != 0)//둘다 빈값은 같다고 true
                return false;
            if ((text ?? string.Empty).Length == length1 || (text ?? string.Empty).Length == length2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// False for null, empty or whitespace-only text, since RemoveWhitespace leaves nothing for
        /// a value like "  \t".
        /// </summary>
        public static bool IsNotNullOrEmpty(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            string result = RemoveWhitespace(text);
            if (text.Length > 0 && string.IsNullOrEmpty(result))
                return false;

            return true;
        }
        /// <summary>
        /// Extension that strips whitespace, hyphens and colons, e.g. "2024-01-31 10:20" becomes
        /// "202401311020"; null or empty returns null rather than an empty string.
        /// </summary>
        public static string ReplaceFormat(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            return RemoveWhitespace(text).Replace("-", "").Replace(":", "");
        }
        public static bool ValidateRequestnumberFormat(string value)
        {
            bool bResult = true;
            // Unlike the other checks, missing input throws an ArgumentException instead of
            // returning false.
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("IsNullOrEmptyParameter");
            }
            DateTime dt;
            // Requires at least 14 characters; characters 8 to 13 (zero-based) must form a yyMMdd
            // date, e.g. "1234567824013100" checks "240131". A shorter value returns false.
            if (value.Length < 14 || !System.DateTime.TryParseExact(value.Substring(8, 6), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out dt))
            {

                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Whitespace is removed first, so spaced names pass; a whitespace-only value leaves an
        /// empty string, the loop never runs and the result is true.
        /// </summary>
        public static bool ValidateCheckKor(string value)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(value))
            {
                string temp = RemoveWhitespace(value);
                for (int i = 0; i < temp.Length; i++)
                {
                    if (!IsKorea(temp[i]))
                    {
                        bResult = false;
                        return bResult;
                    }
                }
                return bResult;
            }
            return !bResult;
        }
        // 영어 체크
        public static bool IsEnglish(string value)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(value))
            {
                // The pattern is tested against each character separately, so every character must
                // be an ASCII letter; digits, spaces or Hangul make the result false.
                System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex("[a-zA-Z]");

                foreach (char ch in value)
                {
                    if (!regEx.IsMatch(ch.ToString()))
                    {
                        return !bResult;
                    }
                }
                return bResult;
            }
            return !bResult;
        }
        /// <summary>
        /// Accepts precomposed Hangul syllables from 가 to 힣 and the compatibility jamo range from ㄱ
        /// to U+318E; anything else, including spaces, is rejected.
        /// </summary>
        public static bool IsKorea(char ch)
        {
            //1.  가~힣
            if (('가' <= ch && ch <= '힣') || ('ㄱ' <= ch && ch <= '\u318E'))
            {
                return true;
            }
            return false;
        }
        public static bool IsEnglish(char ch)
        {
            //4. 영어
            if (('a' <= ch && ch <= 'z') || ('A' <= ch && ch <= 'Z'))
            {
                return true;
            }
            return false;
        }
        public static bool IsNumeric(char ch)
        {
            //5. 숫자
            if ('0' <= ch && ch <= '9')
            {
                return true;
            }
            return false;
        }
        public static bool IsCapitalEnglish(char ch)
        {
            //4. 영어
            if ('A' <= ch && ch <= 'Z')
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false when the trimmed value contains a resident registration number pattern
        /// anywhere between word boundaries, and true when it does not. The pattern is a
        /// yyMMdd-shaped date with month 01-12 and day 01-31, an optional hyphen, a digit 1-4 and
        /// six more digits. Null or empty also returns false, which IsPatientId guards against.
        /// </summary>
        public static bool ValidateCheckPatientId(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                value = value.Trim();
                // 주민번호 정규식
                System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@"\b(?:[0-9]{2}(?:0[1-9]|1[0-2])(?:0[1-9]|[1,2][0-9]|3[0,1]))-?[1-4][0-9]{6}\b");
                if (regEx.Match(value).Success)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        public static bool IsPatientId(string inString)
        {
            // true when the id holds a resident registration number
            return !string.IsNullOrEmpty(inString) && !ValidateCheckPatientId(inString);
        }


        /// <summary>
        /// Only whitespace-only or empty text returns false; a null value makes Trim throw.
        /// </summary>
        public static bool ValidateWithoutValue(string value)
        {
            bool bResult = true;
            value = value.Trim();
            if (string.IsNullOrEmpty(value))
            {
                bResult = false;
            }
            return bResult;
        }
        // 영어대문자 or 숫자(중간에 공백이들어가도 거부)  
        public static bool CapitalEngOrNumeric(string value)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(value))
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (!IsCapitalEnglish(value[i]) && !IsNumeric(value[i]))
                    {
                        return bResult = false;
                    }
                }
                return bResult;

            }
            return !bResult;
        }
        // 문자열에 포함된 공백 제거
        public static string RemoveWhitespace(string value)
        {
            return new string(value.ToCharArray().Where(c => !Char.IsWhiteSpace(c)).ToArray());
        }
        /// <summary>
        /// With isDay true only the eight-digit yyyyMMdd form passes. Otherwise yyyyMMdd,
        /// yyyyMMddHHmmss and yyyyMMddHHmm are tried in that order. All parsing uses the current
        /// thread culture and the parsed date is discarded.
        /// </summary>
        public static bool ValidateDate(string value, bool isDay)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(value))
            {

                DateTime resultDate = DateTime.Now;
                if (isDay == true)
                {
                    if (DateTime.TryParseExact(value, "yyyyMMdd", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                    {
                        bResult = true;
                    }
                }
                else
                {
                    // e.g. "202401311020" fails the first two formats and is accepted by
                    // yyyyMMddHHmm.
                    if (DateTime.TryParseExact(value, "yyyyMMdd", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                    {
                        bResult = true;
                    }
                    else if (DateTime.TryParseExact(value, "yyyyMMddHHmmss", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                    {
                        bResult = true;
                    }
                    else if (DateTime.TryParseExact(value, "yyyyMMddHHmm", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                    {
                        bResult = true;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// Only the three format strings in the switch are recognised; any other format argument
        /// leaves the result false without parsing.
        /// </summary>
        public static bool ValidateDate(string value, string isDay)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(value))
            {

                DateTime resultDate = DateTime.Now;
                switch (isDay)
                {
                    case "yyyyMMdd":
                        if (DateTime.TryParseExact(value, "yyyyMMdd", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                        {
                            bResult = true;
                        }
                        break;
                    case "yyyyMMddHHmm":
                        if (DateTime.TryParseExact(value, "yyyyMMddHHmm", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                        {
                            bResult = true;
                        }
                        break;
                    case "yyyyMMddHHmmss":
                        if (DateTime.TryParseExact(value, "yyyyMMddHHmmss", Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate))
                        {
                            bResult = true;
                        }
                        break;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Whitespace is removed before comparing, so a spaced title still matches one of the ten
        /// fixed titles; the comparison is otherwise exact and ordinal, including the middle-dot
        /// characters in two of them.
        /// </summary>
        public static bool SameTitle(string title)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(title))
            {
                switch (RemoveWhitespace(title))
                {
                    case "진료의뢰서":
                        break;
                    case "진료회송서":
                        break;
                    case "진료회신서":
                        break;
                    case "진료기록요약지":
                        break;
                    case "영상의학판독소견서":
                        break;
                    case "진료정보교류에관한개인정보제공동의철회서":
                        break;
                    case "진료정보교류에관한개인정보제공동의서":
                        break;
                    case "진료정보교류에관한개인정보수집‧이용‧제공동의서":
                        break;
                    case "진료정보교류에관한개인정보제공부분‧전체철회서":
                        break;
                    case "응급환자전원소견서":
                        break;
                    default:
                        bResult = false;
                        break;
                }
                return bResult;
            }

            return !bResult;
        }
        public static bool SameMentalStatus(string mentalStatus)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(mentalStatus))
            {
                // Whitespace is stripped and the text lowercased with the current culture, so
                // "Semi Coma" becomes "semicoma" and matches one of the five accepted words.
                string value = RemoveWhitespace(mentalStatus).ToLower();
                if (value != "alert" && value != "drowsines" && value != "stupor" && value != "semicoma" && value != "coma")
                {
                    bResult = false;
                }
                return bResult;
            }

            return !bResult;
        }



        /// <summary>
        /// Returns true when the two strings differ and false when they are equal, with two nulls
        /// counted as equal.
        /// </summary>
        public static bool SameValue(string value, string value2)
        {
            bool bResult = true;
            if (value == value2)
            {
                return !bResult;
            }
            return bResult;
        }
        // ATC CODE 체크
        public static bool CheckATCCode(string letter)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(letter))
            {
                int i = 0;
                foreach (var item in letter)
                {
                    if (i == 0 || i == 3 || i == 4)
                    {
                        if (!IsEnglish(item.ToString()))
                            return !bResult;
                    }
                    else
                    {
                        if (!IsNumber(item.ToString()))
                            return !bResult;
                    }


                    i++;
                }
                return bResult;
            }
            return !bResult;
        }
        /// <summary>
        /// Null or empty is false, lengths 1 to 7 are true and anything longer is false.
        /// </summary>
        public static bool ATCLength(string value)
        {
            bool bResult = true;
            if (!string.IsNullOrEmpty(value))
            {
                if (value.Length > 7)
                {
                    return !bResult;
                }

                return bResult;
            }
            return !bResult;
        }

        /// <summary>
        /// True only when the category is exactly "4" and both consent flags are "Y" in either
        /// case; a missing argument makes it false.
        /// </summary>
        public static bool IsHIRAP(string insurerCategory, string hIRAPatConsentConfirm, string hIRAMedStaffConsent)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(insurerCategory) && !string.IsNullOrEmpty(hIRAPatConsentConfirm) && !string.IsNullOrEmpty(hIRAMedStaffConsent))
            {
                if (insurerCategory.Equals("4") && hIRAPatConsentConfirm.ToUpper().Equals("Y") && hIRAMedStaffConsent.ToUpper().Equals("Y"))
                {
                    bResult = true;
                }
            }
            return bResult;

        }
        /// <summary>
        /// Only the exact codes "01" and "02" pass; "1" or " 01" is rejected.
        /// </summary>
        public static bool IsReferralCurrentStatus(string ReferralCurrentStatus)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(ReferralCurrentStatus))
            {
                if (ReferralCurrentStatus.Equals("01") || ReferralCurrentStatus.Equals("02"))
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Any non-empty value, including whitespace, is accepted; no code list is checked.
        /// </summary>
        public static bool IsReferralClinicalReason(string ReferralClinicalReason)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(ReferralClinicalReason))
            {
                bResult = true;

            }
            return bResult;
        }
        /// <summary>
        /// Accepts any non-empty value without checking a code list, just like
        /// IsReferralClinicalReason.
        /// </summary>
        public static bool IsNonClinicalReason(string NonClinicalReason)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(NonClinicalReason) && !string.IsNullOrEmpty(NonClinicalReason))
            {
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// Accepts only the exact codes "01", "02" and "03".
        /// </summary>
        public static bool IsTransferType(string TransferType)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(TransferType))
            {
                if (TransferType.Equals("01") || TransferType.Equals("02") || TransferType.Equals("03"))
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Accepts only the exact codes "01" and "02".
        /// </summary>
        public static bool IsTransferClinicalReason(string TransferClinicalReason)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(TransferClinicalReason))
            {
                if (TransferClinicalReason.Equals("01") || TransferClinicalReason.Equals("02"))
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Accepts any non-empty value, whitespace included, without a code list.
        /// </summary>
        public static bool IsTransferNonClinicalReason(string TransferNonClinicalReason)
        {
            bool bResult = false;
            if (!string.IsNullOrEmpty(TransferNonClinicalReason) && !string.IsNullOrEmpty(TransferNonClinicalReason))
            {
                bResult = true;
            }
            return bResult;
        }

    }

}
