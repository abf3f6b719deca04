/*
 * Gives the administrative gender values a short code and an English name. Each value is a nested
 * class with Code and Name constants, and one getter reads each constant. The codes are M, F and
 * UN. The getters return fixed literals, keep no state and reach COM callers only through IGender.
 */
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See http://www.hl7.org] comment
    #region [See v3 Code System AdministrativeGender] comment
    /// <summary>
    /// administrativeGender (Gender)
    /// </summary>
    #endregion
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Gender : IGender
    {
        #region [See http://www.hl7.org] comment

        #region [See v3 Code System AdministrativeGender] comment
        public class MALE
        {
            /// <summary>
            /// One-letter code. Code lengths in this class are not uniform, so a field sized for
            /// one character would cut UN to U.
            /// </summary>
            public const string Code = "M";
            public const string Name = "Male";
        }


        /// <summary>
        /// M;
        /// Male
        /// </summary>
        public string pMALE_Code
        {
            get
            {
                // Returns M. Comparison is exact and case-sensitive, so m does not match.
                return MALE.Code;
            }
        }


        /// <summary>
        /// M;
        /// Male
        /// </summary>
        public string pMALE_Name
        {
            get
            {
                return MALE.Name;
            }
        }


        public class FEMALE
        {
            /// <summary>
            /// One-letter code. The letters are case-sensitive.
            /// </summary>
            public const string Code = "F";
            public const string Name = "Female";
        }


        /// <summary>
        /// F;
        /// Female
        /// </summary>
        public string pFEMALE_Code
        {
            get
            {
                return FEMALE.Code;
            }
        }


        /// <summary>
        /// F;
        /// Female
        /// </summary>
        public string pFEMALE_Name
        {
            get
            {
                return FEMALE.Name;
            }
        }


        public class UNDIFFERENTIATED
        {
            /// <summary>
            /// Two-letter code, the only one in this class longer than one character.
            /// </summary>
            public const string Code = "UN";
            public const string Name = "Undifferentiated";
        }


        /// <summary>
        /// UN;
        /// Undifferentiated
        /// </summary>
        public string pUNDIFFERENTIATED_Code
        {
            get
            {
                return UNDIFFERENTIATED.Code;
            }
        }


        /// <summary>
        /// UN;
        /// Undifferentiated
        /// </summary>
        public string pUNDIFFERENTIATED_Name
        {
            get
            {
                return UNDIFFERENTIATED.Name;
            }
        }


        #endregion

        #endregion
    }
}
