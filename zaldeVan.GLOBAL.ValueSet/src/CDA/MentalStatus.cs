/*
 * Supplies five fixed English mental-status strings, from "alert" to "coma", as constants for .NET
 * callers and as matching get-only properties for COM clients. There are no codes, only the text
 * itself, and each property returns its constant, so the two forms stay identical.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class MentalStatus : IMentalStatus
    {
        public const string AlertString = "alert";
        public const string DrowsinesString = "drowsines";
        public const string StuporString = "stupor";
        /// <summary>
        /// This value contains a space, "semi coma", so it is two words in any output or exact
        /// comparison.
        /// </summary>
        public const string SemiComaString = "semi coma";
        public const string ComaString = "coma";

        public string pAlertString
        {
            get
            {
                return AlertString;
            }
        }

        public string pDrowsinesString
        {
            get
            {
                return DrowsinesString;
            }
        }

        public string pStuporString
        {
            get
            {
                return StuporString;
            }
        }

        public string pSemiComaString
        {
            get
            {
                return SemiComaString;
            }
        }

        public string pComaString
        {
            get
            {
                return ComaString;
            }
        }
    }
}
