/*
 * Gives the emergency medical worker roles as plain text constants declared directly on the class,
 * with one getter per constant. There is no separate code: the text itself is the value, so any
 * change to the wording changes what is sent. ETCString and UnknownString cover a role outside the
 * six named ones and a role that is not known. COM callers reach the getters only through
 * IEmergencyMedicalWorker.
 */
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
    #region [See CDA Implementation Guide] comment
    #region [See 기능 요구사항 3.11 응급의료종사자 역할(EmergencyMedicalWorker) 코드] comment
    /// <summary>
    /// 응급의료종사자 역할(EmergencyMedicalWorker) 코드
    /// </summary>
    #endregion
    #endregion
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EmergencyMedicalWorker : IEmergencyMedicalWorker
    {
        #region [See CDA Implementation Guide] comment

        #region [See 기능 요구사항 3.11 응급의료종사자 역할(EmergencyMedicalWorker) 코드] comment

        /// <summary>
        /// 전문의;
        /// </summary>
        public const string SpecialistString = "전문의";
        /// <summary>
        /// 전문의;
        /// </summary>
        public string pSpecialistString
        {
            get
            {
                // Returns the constant itself. A .NET caller reading SpecialistString directly has
                // the text compiled in and needs a rebuild after it changes.
                return SpecialistString;
            }
        }


        /// <summary>
        /// 전공의;
        /// </summary>
        public const string ResidentString = "전공의";
        /// <summary>
        /// 전공의;
        /// </summary>
        public string pResidentString
        {
            get
            {
                // Text is compared as given, so a comparison is exact and case-sensitive with no
                // normalisation.
                return ResidentString;
            }
        }


        /// <summary>
        /// 인턴;
        /// </summary>
        public const string InternString = "인턴";
        /// <summary>
        /// 인턴;
        /// </summary>
        public string pInternString
        {
            get
            {
                // Returns the same literal on every call.
                return InternString;
            }
        }


        /// <summary>
        /// 일반의;
        /// </summary>
        public const string GeneralPractitionerString = "일반의";
        /// <summary>
        /// 일반의;
        /// </summary>
        public string pGeneralPractitionerString
        {
            get
            {
                // Returns the same literal on every call.
                return GeneralPractitionerString;
            }
        }


        /// <summary>
        /// 간호사;
        /// </summary>
        public const string NurseString = "간호사";
        /// <summary>
        /// 간호사;
        /// </summary>
        public string pNurseString
        {
            get
            {
                // Returns the same literal on every call.
                return NurseString;
            }
        }


        /// <summary>
        /// 1급 응급구조사;
        /// </summary>
        public const string EmergencyMedicalTechnicianString = "1급 응급구조사";
        /// <summary>
        /// 1급 응급구조사;
        /// </summary>
        public string pEmergencyMedicalTechnicianString
        {
            get
            {
                // The value contains a digit and a space. Both are part of the text, and a match
                // must keep them.
                return EmergencyMedicalTechnicianString;
            }
        }


        /// <summary>
        /// 기타;
        /// </summary>
        public const string ETCString = "기타";
        /// <summary>
        /// 기타;
        /// </summary>
        public string pETCString
        {
            get
            {
                // Fallback value for a role that none of the six named roles covers.
                return ETCString;
            }
        }


        /// <summary>
        /// 미상;
        /// </summary>
        public const string UnknownString = "미상";
        /// <summary>
        /// 미상;
        /// </summary>
        public string pUnknownString
        {
            get
            {
                // Value for a role that was not recorded, kept distinct from ETCString.
                return UnknownString;
            }
        }


        #endregion

        #endregion
    }
}
