/*
 * Maps five levels to the codes "1" through "5" and the Korean names "1등급" through "5등급", as
 * nested constants and as matching get-only properties for COM clients. Unlike InfectiousDisease,
 * each property returns its nested constant instead of a repeated literal, so one edit changes
 * both forms.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class KTAS : IKTAS
    {
        public class Level_One
        {
            /// <summary>
            /// Code is the digit held as a string, so level one is "1" and not the number 1.
            /// Comparisons must be on text, since comparing with an int does not compile.
            /// </summary>
            public const string Code = "1";
            public const string Name = "1등급";
        }
        public class Level_Two
        {
            public const string Code = "2";
            public const string Name = "2등급";
        }
        public class Level_Three
        {
            public const string Code = "3";
            public const string Name = "3등급";
        }
        public class Level_Four
        {
            public const string Code = "4";
            public const string Name = "4등급";
        }
        public class Level_Five
        {
            public const string Code = "5";
            public const string Name = "5등급";
        }

        public string pLevel_One_Code
        {
            get
            {
                // Reads the constant, which the compiler inlines here, so this getter and
                // Level_One.Code cannot disagree.
                return Level_One.Code;
            }
        }

        public string pLevel_One_Name
        {
            get
            {
                return Level_One.Name;
            }
        }

        public string pLevel_Two_Code
        {
            get
            {
                return Level_Two.Code;
            }
        }

        public string pLevel_Two_Name
        {
            get
            {
                return Level_Two.Name;
            }
        }

        public string pLevel_Three_Code
        {
            get
            {
                return Level_Three.Code;
            }
        }

        public string pLevel_Three_Name
        {
            get
            {
                return Level_Three.Name;
            }
        }

        public string pLevel_Four_Code
        {
            get
            {
                return Level_Four.Code;
            }
        }

        public string pLevel_Four_Name
        {
            get
            {
                return Level_Four.Name;
            }
        }

        public string pLevel_Five_Code
        {
            get
            {
                return Level_Five.Code;
            }
        }

        public string pLevel_Five_Name
        {
            get
            {
                return Level_Five.Name;
            }
        }
    }
}
