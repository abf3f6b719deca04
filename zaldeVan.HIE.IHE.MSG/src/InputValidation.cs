/*
 * Checks incoming request objects before the messaging code uses them. Each public method walks
 * one request type's fields in a fixed order and throws ArgumentException at the first failure,
 * with a message that starts with IsNullObject, IsNullOrEmptyParameter, IsNullOrEmptyObject or
 * InvalidParameter and names the field. Accepted strings are trimmed, and some flags are
 * normalised, in place, so the caller reads cleaned values from the same object it passed in. Many
 * methods repeat one institution-OID pattern and one MPIId pattern built from
 * MessagingBase.MPI_OID, and several share the isSSNFormat helper. The image-study methods copy
 * their fields into a sibling request and run the sibling's checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;

using System.Text.RegularExpressions;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using zaldeVan.GLOBAL.Model.XDSb.CUS;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// All members are static and the class has no fields, so each call works only on its
    /// arguments. Each bool InputValidation_ method either returns true or throws; none returns
    /// false, so callers learn of a failure only through the exception. Fields are trimmed as their
    /// checks pass, so a request that fails partway may already have some strings trimmed.
    /// </summary>
    public class InputValidation
    {
        #region GetMPIId

        /// <summary>
        /// Requires the request, LocalPatientId, OrganizationId, the PIX manager URL, ReqInfo and
        /// its InstitutionOid. Only InstitutionOid is matched against the OID pattern;
        /// LocalPatientId and OrganizationId need only be non-empty.
        /// </summary>
        public static bool InputValidation_GetMPIId(PIXGenerateRequestObject obj, string URL_PIXManagerService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                // This null check must come first because every later test dereferences obj.
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject");
            }

            // The emptiness test sees the raw value, so a LocalPatientId made only of spaces
            // passes here and becomes an empty string when it is trimmed at the end.
            if (String.IsNullOrEmpty(obj.LocalPatientId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: LocalPatientId");
            }

            if (String.IsNullOrEmpty(obj.OrganizationId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: OrganizationId");
            }

            // Each service URL is checked only for presence, never parsed, so any non-empty text
            // passes.
            if (String.IsNullOrEmpty(URL_PIXManagerService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_PIXManagerService");
            }

            // ReqInfo is tested for null before its InstitutionOid is read; in the opposite order
            // a missing ReqInfo would surface as a NullReferenceException instead of this
            // ArgumentException.
            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject/ReqInfo");
            }

            // Once the value passes, it is trimmed before matching, so surrounding whitespace is
            // tolerated and the caller's ReqInfo keeps the trimmed form.
            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            // The pattern is built on each call and accepts three shapes: 1.2.410.100110.10.
            // followed by exactly eight digits; that same form plus a dot and one to four digits;
            // or 1.2.410.100110.40.1. followed by one digit, a dot and one to three digits. For
            // example 1.2.410.100110.10.12345678 and 1.2.410.100110.10.12345678.9 match, but
            // 1.2.410.100110.10.1234567, with seven digits, fails. Each alternative is anchored at
            // both ends, so any trailing text also fails.
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // Trim
            obj.LocalPatientId = obj.LocalPatientId.Trim();
            // LocalPatientId and OrganizationId are trimmed only after every check has passed, so
            // when any check above throws they keep their raw values.
            obj.OrganizationId = obj.OrganizationId.Trim();

            // return
            result = true;
            return result;
        }

        #endregion

        #region GetMPIIdBySSN

        /// <summary>
        /// Identifies the patient by SSN instead of local identifiers, so LocalPatientId and
        /// OrganizationId are not looked at. The PIX manager URL and ReqInfo checks match GetMPIId.
        /// </summary>
        public static bool InputValidation_GetMPIIdBySSN(PIXGenerateRequestObject obj, string URL_PIXManagerService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject");
            }

            if (String.IsNullOrEmpty(obj.SSN))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SSN");
            }
            else
            {
                // isSSNFormat trims only its own copy, so an SSN with surrounding spaces passes
                // while obj.SSN stays untrimmed for the caller.
                if (!isSSNFormat(obj.SSN))
                {
                    throw new ArgumentException("InvalidParameter: SSN value is not SSN format");
                }
            }

            if (String.IsNullOrEmpty(URL_PIXManagerService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_PIXManagerService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject/ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            // Same three-shape OID pattern as in GetMPIId; ReqInfo.InstitutionOid is the only
            // string this method trims.
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // return
            result = true;
            return result;
        }

        #endregion

        #region InputValidation_GetSSN

        /// <summary>
        /// Requires an MPIId that fits the MPIId pattern, plus the PIX manager URL and ReqInfo with
        /// a valid InstitutionOid. MPIId is checked before the URL, so a request with both a
        /// malformed MPIId and no URL reports the MPIId.
        /// </summary>
        public static bool InputValidation_GetSSN(PIXGenerateRequestObject obj, string URL_PIXManagerService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject");
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            // The MPIId pattern is assembled from three pieces: five lowercase hex groups of 8, 4,
            // 4, 4 and 12 characters joined by hyphens, then the literal ^^^&, then the value of
            // MessagingBase.MPI_OID, then the literal &ISO, anchored at both ends. So
            // 12345678-9abc-def0-1234-56789abcdef0, followed by ^^^&, MPI_OID and &ISO, passes.
            // Uppercase hex digits, braces around the first part, or a missing suffix fail.
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }

            if (String.IsNullOrEmpty(URL_PIXManagerService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_PIXManagerService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject/ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // return
            result = true;
            return result;
        }

        #endregion

        #region InputValidation_GetPatientId

        /// <summary>
        /// Requires an MPIId in MPIId form and an OrganizationId in the OID form, then the PIX
        /// manager URL and ReqInfo. Here OrganizationId is format-checked, which GetMPIId does not
        /// do.
        /// </summary>
        public static bool InputValidation_GetPatientId(PIXGenerateRequestObject obj, string URL_PIXManagerService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject");
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Format Check
            obj.MPIId = obj.MPIId.Trim();
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }
            if (String.IsNullOrEmpty(obj.OrganizationId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: OrganizationId");
            }
            // Format Check
            obj.OrganizationId = obj.OrganizationId.Trim();
            // OrganizationId is trimmed and written back before this match, so surrounding spaces
            // do not make it fail. The second trim after the ReqInfo checks leaves the value
            // unchanged.
            Regex reOrganizationId = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcOrganizationId = reOrganizationId.Match(obj.OrganizationId);
            if (!mcOrganizationId.Success)
            {
                throw new ArgumentException("InvalidParameter: OrganizationId format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            if (String.IsNullOrEmpty(URL_PIXManagerService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_PIXManagerService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: PIXGenerateRequestObject/ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // Trim
            obj.OrganizationId = obj.OrganizationId.Trim();

            // return
            result = true;
            return result;
        }

        #endregion



        #region InputValidation_GetConsentStatus

        /// <summary>
        /// Checks the patient's full local identity: LocalPatientId without '^', OrganizationId in
        /// OID form, FullName, Gender and Birth present, a well-formed SSN, both service URLs, and
        /// ReqInfo with a valid InstitutionOid. Birth has no date format check here.
        /// </summary>
        public static bool InputValidation_GetConsentStatus(GetConsentStatusRequestObject obj, string URL_PIXManagerService, string URL_RegistryStoredQueryConsentService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetConsentStatusRequestObject");
            }

            // LocalPatientId must be non-empty and must contain no '^' at any position; the caret
            // test runs on the untrimmed value, so ' 123^ ' fails just as '123^' does.
            if (String.IsNullOrEmpty(obj.LocalPatientId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: LocalPatientId");
            }
            else if (obj.LocalPatientId.Contains('^'))
            {
                throw new ArgumentException("InvalidParameter: LocalPatientId contains '^'");
            }

            if (String.IsNullOrEmpty(obj.OrganizationId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: OrganizationId");
            }
            // Format Check
            obj.OrganizationId = obj.OrganizationId.Trim();
            Regex reOrganizationId = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcOrganizationId = reOrganizationId.Match(obj.OrganizationId);
            if (!mcOrganizationId.Success)
            {
                throw new ArgumentException("InvalidParameter: OrganizationId format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // FullName, Gender and Birth need only be non-empty; a value of spaces passes and is
            // trimmed to an empty string at the end of the method.
            if (String.IsNullOrEmpty(obj.FullName))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: FullName");
            }

            if (String.IsNullOrEmpty(obj.Gender))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: Gender");
            }

            if (String.IsNullOrEmpty(obj.Birth))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: Birth");
            }

            if (String.IsNullOrEmpty(obj.SSN))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SSN");
            }
            else
            {
                if (!isSSNFormat(obj.SSN))
                {
                    throw new ArgumentException("InvalidParameter: SSN value is not SSN format");
                }
            }

            if (String.IsNullOrEmpty(URL_PIXManagerService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_PIXManagerService");
            }

            // Both service URLs are required here, the PIX manager one and the consent query one,
            // and each is checked only for presence.
            if (String.IsNullOrEmpty(URL_RegistryStoredQueryConsentService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_RegistryStoredQueryConsentService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // Trim
            obj.LocalPatientId = obj.LocalPatientId.Trim();
            // LocalPatientId, FullName, Gender and Birth are trimmed only after all checks pass.
            // OrganizationId and ReqInfo.InstitutionOid were trimmed earlier, just before their
            // format checks.
            obj.FullName = obj.FullName.Trim();
            obj.Gender = obj.Gender.Trim();
            obj.Birth = obj.Birth.Trim();

            // return
            result = true;
            return result;
        }

        #endregion

        #region AddConsent

        /// <summary>
        /// Requires consent content as CDA objects or XML, a way to identify the patient, a source
        /// institution OID, a phone when SMS is accepted, both service URLs and ReqInfo. The
        /// patient may be given as an MPIId or, when MPIId is empty, as LocalPatientId, FullName,
        /// Gender, Birth and SSN together.
        /// </summary>
        public static bool InputValidation_AddConsent(AddConsentRequestObject obj, string URL_PIXManagerService, string URL_ProvideAndRegisterConsentService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: AddConsentRequestObject");
            }

            // The request passes when either list has at least one element. CDAObjects null with
            // CDAXml holding one string passes. Both null, both empty, or one null and one empty
            // throws.
            if ((obj.CDAObjects == null || obj.CDAObjects.Any() == false) && (obj.CDAXml == null || obj.CDAXml.Any() == false))
            {
                throw new ArgumentException("IsNullOrEmptyObject: Both CDAObjects and CDAXml");
            }

            // xml format check
            if (obj.CDAXml != null && obj.CDAXml.Any() == true)
            {
                // Every XML string must be non-empty and must parse, and one bad element rejects
                // the whole request. CDAObjects elements are not inspected by this method.
                foreach (string s in obj.CDAXml)
                {
                    if (String.IsNullOrEmpty(s) == true)
                    {
                        throw new ArgumentException("IsNullOrEmptyObject: CDAXml");
                    }

                    // TryParseXml from the shared XmlSerializer utility decides what counts as
                    // XML. Any false result throws the same message, without saying which element
                    // failed.
                    if (!zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<object>.TryParseXml(s))
                    {
                        throw new ArgumentException("InvalidParameter: CDAXml value is not XML format");
                    }
                }
            }

            // A non-empty MPIId short-circuits the else-if chain: only its format is checked, and
            // the local demographic fields are neither required nor trimmed. An MPIId of only
            // spaces still takes this branch, trims to empty and fails the pattern. Only a null or
            // empty MPIId makes the chain demand LocalPatientId, FullName, Gender, Birth and a
            // valid SSN, reporting the first one that is missing.
            if (!String.IsNullOrEmpty(obj.MPIId))
            {
                // Trim
                obj.MPIId = obj.MPIId.Trim();

                // Format Check
                string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
                Regex reMpiId = new Regex(mpiId_reformat);
                Match mcMpiId = reMpiId.Match(obj.MPIId);
                if (!mcMpiId.Success)
                {
                    throw new ArgumentException("InvalidParameter: MPIId");
                }
            }
            else if (String.IsNullOrEmpty(obj.LocalPatientId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: LocalPatientId");
            }
            else if (obj.LocalPatientId.Contains('^'))
            {
                throw new ArgumentException("InvalidParameter: LocalPatientId contains '^'");
            }
            else if (String.IsNullOrEmpty(obj.FullName))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: FullName");
            }
            else if (String.IsNullOrEmpty(obj.Gender))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: Gender");
            }
            else if (String.IsNullOrEmpty(obj.Birth))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: Birth");
            }
            else if (String.IsNullOrEmpty(obj.SSN))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SSN");
            }
            else if (!isSSNFormat(obj.SSN))
            {
                throw new ArgumentException("InvalidParameter: SSN value is not SSN format");
            }
            else
            {
                // Trim
                obj.LocalPatientId = obj.LocalPatientId.Trim();
                obj.FullName = obj.FullName.Trim();
                obj.Gender = obj.Gender.Trim();
                obj.Birth = obj.Birth.Trim();
            }

            // SourceId is required on both patient branches and must match the same OID pattern as
            // ReqInfo.InstitutionOid.
            if (String.IsNullOrEmpty(obj.SourceId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SourceId");
            }
            // Trim
            obj.SourceId = obj.SourceId.Trim();
            // Format Check
            Regex reSrcInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // SourceId: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcSrcInstitutionOid = reSrcInstitutionOid.Match(obj.SourceId);
            if (!mcSrcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: SourceId format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // Format Check
            if (!String.IsNullOrEmpty(obj.SMSAcceptance) && String.Compare(obj.SMSAcceptance, "Y", true) == 0)
            {
                // The phone checks apply only when SMSAcceptance equals Y in any letter case.
                // Null, empty, N or any other value skips them, so PatientPhone may then hold
                // anything.
                if (String.IsNullOrEmpty(obj.PatientPhone))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: PatientPhone");
                }
                // Trim
                obj.PatientPhone = Regex.Replace(obj.PatientPhone, @"\D", "");
                // The preceding Regex.Replace strips every non-digit and writes the result back to
                // PatientPhone before this match, so the stored value stays digits-only even when
                // the match fails. The remaining digits must be 01 followed by eight or nine more.
                // 010-1234-5678 becomes 01012345678, eleven digits, and passes; 02-123-4567
                // becomes 021234567 and fails, as does +82 10-1234-5678, which becomes
                // 821012345678.
                Regex rePatientPhone = new Regex(@"^01\d{8,9}$"); // PatientTel: 010(11), 011(20), 016(20), 017(20), 018(20), 019(20)
                Match mcPatientPhone = rePatientPhone.Match(obj.PatientPhone);
                if (!mcPatientPhone.Success)
                {
                    throw new ArgumentException("InvalidParameter: PatientPhone");
                }
            }


            // The URLs are tested after the content and patient fields, so a request missing both
            // a URL and SourceId reports SourceId.
            if (String.IsNullOrEmpty(URL_PIXManagerService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_PIXManagerService");
            }

            if (String.IsNullOrEmpty(URL_ProvideAndRegisterConsentService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_ProvideAndRegisterConsentService");
            }

            // ReqInfo is checked last; its InstitutionOid is trimmed in place and then matched,
            // like the other OID fields.
            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reReqInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // ReqInstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcReqInstitutionOid = reReqInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcReqInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // return
            result = true;
            return result;
        }

        #endregion

        #region GenerateCDA

        /// <summary>
        /// Only the request and its CDAObject must be non-null. The CDA content is not inspected,
        /// nothing is trimmed, and no ReqInfo or URL is required.
        /// </summary>
        public static bool InputValidation_GenerateCDA(GenerateCDARequestObject obj)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GenerateCDARequestObject");
            }

            if (obj.CDAObject == null)
            {
                throw new ArgumentException("IsNullObject: CDAObject");
            }

            // return
            result = true;
            return result;
        }

        #endregion


        #region InputValidation_GetDocumentMetaInfo

        /// <summary>
        /// Requires an MPIId in MPIId form, optional creation-time bounds in yyyyMMdd, the registry
        /// query URL, and ReqInfo with a valid InstitutionOid. The two bounds are checked
        /// independently and their order is not compared. The parsed DateTime values are discarded,
        /// so the request keeps its original strings.
        /// </summary>
        public static bool InputValidation_GetDocumentMetaInfo(GetDocumentMetaInfoRequestObject obj, string URL_RegistryStoredQueryService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetDocumentMetaInfoRequestObject");
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }

            DateTime dtCreationTimeFrom;
            // A null or empty bound skips the check. Otherwise TryParseExact with the invariant
            // culture must read the eight characters as year, month and day forming a real
            // calendar date. A value with separators, a six-digit value, or a month of 13 throws.
            if (!String.IsNullOrEmpty(obj.CreationTimeFrom) && DateTime.TryParseExact(obj.CreationTimeFrom, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtCreationTimeFrom) == false)
            {
                throw new ArgumentException("InvalidParameter: 'CreationTimeFrom' format is 'yyyyMMdd'");
            }

            DateTime dtCreationTimeTo;
            if (!String.IsNullOrEmpty(obj.CreationTimeTo) && DateTime.TryParseExact(obj.CreationTimeTo, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtCreationTimeTo) == false)
            {
                throw new ArgumentException("InvalidParameter: 'CreationTimeTo' format is 'yyyyMMdd'");
            }

            if (String.IsNullOrEmpty(URL_RegistryStoredQueryService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_RegistryStoredQueryService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();


            // return
            result = true;
            return result;
        }

        #endregion


        #region AddDocument

        /// <summary>
        /// Requires document content, an MPIId, a source institution OID, well-formed attachments
        /// when present, both service URLs and ReqInfo. It also trims ReferralId and, when
        /// InsurerCategory is set, normalises the two HIRA flags. Unlike AddConsent, MPIId is
        /// mandatory and no local patient fields can stand in for it.
        /// </summary>
        public static bool InputValidation_AddDocument(AddDocumentRequestObject obj, string URL_ProvideAndRegisterDocumentSetService, string URL_AddNotificationInfoService, bool useType_Xave = false) // useType_Xave = 첨부파일(XAVE) 타입 유무
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: AddDocumentRequestObject");
            }

            // Same either-or rule as in AddConsent: at least one CDA object or one XML string must
            // be present.
            if ((obj.CDAObjects == null || obj.CDAObjects.Any() == false) && (obj.CDAXml == null || obj.CDAXml.Any() == false))
            {
                throw new ArgumentException("IsNullOrEmptyObject: Both CDAObjects and CDAXml");
            }

            // xml format check
            if (obj.CDAXml != null && obj.CDAXml.Any() == true)
            {
                foreach (string s in obj.CDAXml)
                {
                    if (String.IsNullOrEmpty(s) == true)
                    {
                        throw new ArgumentException("IsNullOrEmptyObject: CDAXml");
                    }

                    if (!zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<object>.TryParseXml(s))
                    {
                        throw new ArgumentException("InvalidParameter: CDAXml value is not XML format");
                    }
                }
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }

            if (String.IsNullOrEmpty(obj.SourceId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SourceId");
            }

            // Trim
            obj.SourceId = obj.SourceId.Trim();

            // Format Check
            Regex reSrcInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // SourceId: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcSrcInstitutionOid = reSrcInstitutionOid.Match(obj.SourceId);
            if (!mcSrcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: SourceId format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // Attachments are optional; when the list has elements, which fields are checked
            // depends on useType_Xave. Each Any scans the whole list. The emptiness check on a
            // field runs before its extension check, so an attachment with no name is reported as
            // empty rather than as lacking an extension.
            if (obj.Attachments != null && obj.Attachments.Any() == true)
            {
                // With useType_Xave true, every attachment must carry a FileName with an extension
                // and non-empty Attachment content; AttachFileFullPath is not looked at. A
                // FileName of report.pdf with content passes; a FileName of report, with no dot,
                // fails the extension check.
                if (useType_Xave == true)
                {
                    // XAVE 사용
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.FileName) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.FileName");
                    }
                    if (obj.Attachments.Any(a => Path.HasExtension(a.FileName) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.FileName Not have extension.");
                    }
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.Attachment) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.Attachment");
                    }
                }
                else if (useType_Xave == false)
                {
                    // MQ 사용
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.AttachFileFullPath) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.AttachFileFullPath");
                    }
                    // With useType_Xave false, every attachment's AttachFileFullPath must name a
                    // file that exists on this machine at validation time and has an extension;
                    // FileName and Attachment are not looked at. Existence is tested before the
                    // extension, so a path to a missing file reports the missing file even if it
                    // also lacks an extension.
                    if (obj.Attachments.Any(a => File.Exists(a.AttachFileFullPath) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.AttachFileFullPath File does not exist.");
                    }
                    if (obj.Attachments.Any(a => Path.HasExtension(a.AttachFileFullPath) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.AttachFileFullPath Not have extension.");
                    }
                }
            }
 
            // The URLs are validated after the attachments, so attachment problems are reported
            // first.
            if (String.IsNullOrEmpty(URL_ProvideAndRegisterDocumentSetService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_ProvideAndRegisterDocumentSetService");
            }

            if (String.IsNullOrEmpty(URL_AddNotificationInfoService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_AddNotificationInfoService");
            }

            // ReferralId is optional and only trimmed; no format is required.
            if (!String.IsNullOrEmpty(obj.ReferralId))
            {
                // Trim
                obj.ReferralId = obj.ReferralId.Trim();
            }
            // When InsurerCategory is non-empty, it is trimmed and both HIRA flags are reduced to
            // Y or N. Any letter case of Y becomes Y. Every other value, including null, empty,
            // yes or N, becomes N, because String.Compare then returns non-zero. With
            // InsurerCategory empty, the flags stay exactly as sent.
            if (!String.IsNullOrEmpty(obj.InsurerCategory))
            {
                // Trim
                obj.InsurerCategory = obj.InsurerCategory.Trim();

                if (String.Compare(obj.HIRAPatConsentConfirm, "Y", true) == 0) obj.HIRAPatConsentConfirm = "Y";
                else obj.HIRAPatConsentConfirm = "N";

                if (String.Compare(obj.HIRAMedStaffConsent, "Y", true) == 0) obj.HIRAMedStaffConsent = "Y";
                else obj.HIRAMedStaffConsent = "N";
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }


            // return
            result = true;
            return result;
        }


        #endregion

        #region GetDocument

        /// <summary>
        /// Needs a RetrieveRequestObject with both unique IDs, a RequestInstitutionOid in OID form,
        /// the retrieve and referral-status URLs, and ReqInfo with a valid InstitutionOid. The two
        /// unique IDs are only tested for presence and are not trimmed.
        /// </summary>
        public static bool InputValidation_GetDocument(GetDocumentRequestObject obj, string URL_RetrieveDocumentSetService, string URL_AddReferralStatusService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetDocumentRequestObject");
            }

            if (obj.RetrieveRequestObject == null)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject");
            }

            if (String.IsNullOrEmpty(obj.RetrieveRequestObject.DocumentUniqueId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject.DocumentUniqueId");
            }

            if (String.IsNullOrEmpty(obj.RetrieveRequestObject.RepositoryUniqueId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject.RepositoryUniqueId");
            }

            // RequestInstitutionOid goes through the same steps as ReqInfo.InstitutionOid: an
            // emptiness test, an in-place trim, then the three-shape OID match.
            if (String.IsNullOrEmpty(obj.RequestInstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RequestinstitutionOid");
            }
            // Trim
            obj.RequestInstitutionOid = obj.RequestInstitutionOid.Trim();
            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.RequestInstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: RequestInstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }


            if (String.IsNullOrEmpty(URL_RetrieveDocumentSetService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_RetrieveDocumentSetService");
            }

            if (String.IsNullOrEmpty(URL_AddReferralStatusService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_AddReferralStatusService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reReqInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            // ReqInfo.InstitutionOid is validated separately from RequestInstitutionOid; the two
            // are not compared and may differ.
            Match mcReqInstitutionOid = reReqInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcReqInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // return
            result = true;
            return result;
        }

        #endregion


        #region InputValidation_GetAttachment

        /// <summary>
        /// Runs GetDocument's checks minus RequestInstitutionOid and the referral-status URL, so
        /// the same request type can pass here with fields that GetDocument would reject.
        /// </summary>
        public static bool InputValidation_GetAttachment(GetDocumentRequestObject obj, string URL_RetrieveDocumentSetService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetDocumentRequestObject");
            }

            if (obj.RetrieveRequestObject == null)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject");
            }

            if (String.IsNullOrEmpty(obj.RetrieveRequestObject.DocumentUniqueId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject.DocumentUniqueId");
            }

            if (String.IsNullOrEmpty(obj.RetrieveRequestObject.RepositoryUniqueId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject.RepositoryUniqueId");
            }

            if (String.IsNullOrEmpty(URL_RetrieveDocumentSetService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_RetrieveDocumentSetService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reReqInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcReqInstitutionOid = reReqInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcReqInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // return
            result = true;
            return result;
        }

        #endregion


        #region CancelDocument

        /// <summary>
        /// Needs either a DocumentUniqueId or, when that is empty, both SubmissionSetUUID and
        /// DocumentEntryUUID, plus both service URLs and ReqInfo. An empty DocumentUniqueId with
        /// SubmissionSetUUID set and DocumentEntryUUID empty throws at the second inner check. With
        /// DocumentUniqueId set, the two UUIDs are not examined. None of these identifiers is
        /// trimmed or format-checked.
        /// </summary>
        public static bool InputValidation_CancelDocument(CancelDocumentRequestObject obj, string URL_UpdateDocumentSetService, string URL_RegistryStoredQueryService)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: CancelDocumentRequestObject");
            }


            if (String.IsNullOrEmpty(obj.DocumentUniqueId))
            {
                if (String.IsNullOrEmpty(obj.SubmissionSetUUID))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: DocumentUniqueId or SubmissionSetUUID");
                }

                if (String.IsNullOrEmpty(obj.DocumentEntryUUID))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: DocumentUniqueId or DocumentEntryUUID");
                }
            }

            // Both URLs are required even when DocumentUniqueId alone identifies the document.
            if (String.IsNullOrEmpty(URL_UpdateDocumentSetService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_UpdateDocumentSetService");
            }

            if (String.IsNullOrEmpty(URL_RegistryStoredQueryService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_RegistryStoredQueryService");
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reReqInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcReqInstitutionOid = reReqInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcReqInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // return
            result = true;
            return result;
        }

        #endregion

        #region ValidateCDA

        /// <summary>
        /// Needs a CDAObject or a CDAXml string. The XML is parsed only when non-empty. When
        /// InsurerCategory is given, it must be digits only and the HIRA flags are normalised. No
        /// ReqInfo or URL is checked.
        /// </summary>
        public static bool InputValidation_ValidateCDA(ValidateCDARequestObject obj)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: ValidateCDARequestObject");
            }

            // This test is on null, not emptiness: a CDAXml of "" with a null CDAObject passes
            // here and also skips the XML parse below, so such a request is accepted.
            if (obj.CDAObject == null && obj.CDAXml == null)
            {
                throw new ArgumentException("IsNullOrEmptyObject: Both CDAObject and CDAXml");
            }

            // xml format check
            if (!String.IsNullOrEmpty(obj.CDAXml))
            {
                if (!zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<object>.TryParseXml(obj.CDAXml))
                {
                    throw new ArgumentException("InvalidParameter: CDAXml value is not XML format");
                }
            }

            // Trim
            if (!String.IsNullOrEmpty(obj.InsurerCategory))
            {
                // InsurerCategory is trimmed and must then be all digits; \d also matches Unicode
                // decimal digits outside 0-9, since no ECMAScript option is set. ' 12 ' becomes 12
                // and passes, while 1A or 1 2 throws.
                obj.InsurerCategory = obj.InsurerCategory.Trim();
                // Format Check
                Regex re = new Regex(@"^[\d]*$"); // 숫자 또는 null (공백대체불가)
                Match mc = re.Match(obj.InsurerCategory.Trim());
                if (!mc.Success)
                {
                    throw new ArgumentException("InvalidParameter: 'InsurerCategory' format is digit or null");
                }

                // Same Y-or-N reduction as in AddDocument, reached only after the digit check
                // passes.
                if (String.Compare(obj.HIRAPatConsentConfirm, "Y", true) == 0) obj.HIRAPatConsentConfirm = "Y";
                else obj.HIRAPatConsentConfirm = "N";

                if (String.Compare(obj.HIRAMedStaffConsent, "Y", true) == 0) obj.HIRAMedStaffConsent = "Y";
                else obj.HIRAMedStaffConsent = "N";
            }


            // return
            result = true;
            return result;
        }

        #endregion

        #region GetMedicalHistory

        /// <summary>
        /// Validates the nested MedicalHistoryRequestModel (MPIId, InstitutionOid, optional
        /// BeginDate and EndDate, and TypeCodes), then ReqInfo. The model's InstitutionOid and
        /// ReqInfo.InstitutionOid are checked separately against the same OID pattern and need not
        /// be equal.
        /// </summary>
        public static bool InputValidation_GetMedicalHistory(GetMedicalHistoryRequestObject obj)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: 'GetMedicalHistoryRequestObject'");
            }

            // The model is tested for null before any of its fields are read.
            if (obj.MedicalHistoryRequestModel == null)
            {
                throw new ArgumentException("IsNullObject: 'GetMedicalHistoryRequestObject\\MedicalHistoryRequestModel'");
            }

            if (String.IsNullOrEmpty(obj.MedicalHistoryRequestModel.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: 'MPIId'");
            }

            // Trim
            obj.MedicalHistoryRequestModel.MPIId = obj.MedicalHistoryRequestModel.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MedicalHistoryRequestModel.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: 'MPIId'");
            }

            if (String.IsNullOrEmpty(obj.MedicalHistoryRequestModel.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: 'InstitutionOid'");
            }

            // Trim
            obj.MedicalHistoryRequestModel.InstitutionOid = obj.MedicalHistoryRequestModel.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.MedicalHistoryRequestModel.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: 'InstitutionOid' format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // BeginDate and EndDate follow the same optional yyyyMMdd rule as the creation-time
            // bounds in GetDocumentMetaInfo, and their order is not compared.
            DateTime dtBeginDate;
            if (!String.IsNullOrEmpty(obj.MedicalHistoryRequestModel.BeginDate) && DateTime.TryParseExact(obj.MedicalHistoryRequestModel.BeginDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtBeginDate) == false)
            {
                throw new ArgumentException("InvalidParameter: 'BeginDate' format is 'yyyyMMdd'");
            }

            DateTime dtEndDate;
            if (!String.IsNullOrEmpty(obj.MedicalHistoryRequestModel.EndDate) && DateTime.TryParseExact(obj.MedicalHistoryRequestModel.EndDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtEndDate) == false)
            {
                throw new ArgumentException("InvalidParameter: 'EndDate' format is 'yyyyMMdd'");
            }

            // TypeCodes must be non-null and non-empty, and the loop below rejects any null or
            // empty entry.
            if (obj.MedicalHistoryRequestModel.TypeCodes == null || obj.MedicalHistoryRequestModel.TypeCodes.Any() == false)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: 'TypeCodes' array");
            }

            // Values Null Check
            foreach (var element in obj.MedicalHistoryRequestModel.TypeCodes.Select((value, index) => new { value, index }))
            {
                // The index comes from the Select overload, so the message names the first bad
                // position: for TypeCodes A, empty, B the message ends in TypeCodes[1]. Entries
                // are only tested for emptiness, not trimmed or format-checked.
                if (String.IsNullOrEmpty(element.value))
                {
                    throw new ArgumentException("IsNullOrEmptyObject: MedicalHistoryRequestModel.TypeCodes[" + element.index + "]");
                }
            }

            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }
            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();
            // Format Check
            Regex reReqInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcReqInstitutionOid = reReqInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcReqInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }


            // return
            result = true;
            return result;
        }

        #endregion

        #region GetSelfHealthCareInformation

        /// <summary>
        /// Validates the nested SelfHealthCareInformationRequestModel: MPIId, optional date bounds,
        /// and non-empty DocumentTypes and TypeCodes arrays with no empty entries. Unlike
        /// GetMedicalHistory, it asks for no InstitutionOid and does not look at ReqInfo.
        /// </summary>
        public static bool InputValidation_GetSelfHealthCareInformation(GetSelfHealthCareInformationRequestObject obj)
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: 'GetSelfHealthCareInformationRequestObject'");
            }

            if (obj.SelfHealthCareInformationRequestModel == null)
            {
                throw new ArgumentException("IsNullObject: 'GetSelfHealthCareInformationRequestObject\\SelfHealthCareInformationRequestModel'");
            }

            if (String.IsNullOrEmpty(obj.SelfHealthCareInformationRequestModel.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: 'MPIId'");
            }

            // Trim
            obj.SelfHealthCareInformationRequestModel.MPIId = obj.SelfHealthCareInformationRequestModel.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.SelfHealthCareInformationRequestModel.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: 'MPIId'");
            }

            DateTime dtBeginDate;
            if (!String.IsNullOrEmpty(obj.SelfHealthCareInformationRequestModel.BeginDate) && DateTime.TryParseExact(obj.SelfHealthCareInformationRequestModel.BeginDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtBeginDate) == false)
            {
                throw new ArgumentException("InvalidParameter: 'BeginDate' format is 'yyyyMMdd'");
            }

            DateTime dtEndDate;
            if (!String.IsNullOrEmpty(obj.SelfHealthCareInformationRequestModel.EndDate) && DateTime.TryParseExact(obj.SelfHealthCareInformationRequestModel.EndDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtEndDate) == false)
            {
                throw new ArgumentException("InvalidParameter: 'EndDate' format is 'yyyyMMdd'");
            }

            // DocumentTypes is checked and scanned before TypeCodes, so when both arrays are bad
            // the DocumentTypes problem is reported.
            if (obj.SelfHealthCareInformationRequestModel.DocumentTypes == null || obj.SelfHealthCareInformationRequestModel.DocumentTypes.Any() == false)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: 'DocumentTypes' array");
            }

            // Values Null Check
            foreach (var element in obj.SelfHealthCareInformationRequestModel.DocumentTypes.Select((value, index) => new { value, index }))
            {
                if (String.IsNullOrEmpty(element.value))
                {
                    throw new ArgumentException("IsNullOrEmptyObject: DocumentTypes[" + element.index + "]");
                }
            }

            if (obj.SelfHealthCareInformationRequestModel.TypeCodes == null || obj.SelfHealthCareInformationRequestModel.TypeCodes.Any() == false)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: 'TypeCodes' array");
            }

            // Values Null Check
            foreach (var element in obj.SelfHealthCareInformationRequestModel.TypeCodes.Select((value, index) => new { value, index }))
            {
                if (String.IsNullOrEmpty(element.value))
                {
                    throw new ArgumentException("IsNullOrEmptyObject: TypeCodes[" + element.index + "]");
                }
            }

            // return
            result = true;
            return result;
        }

        #endregion

        #region AddNotificationInfo

        /// <summary>
        /// Returns nothing and signals failure only by throwing. Requires XML content specifically
        /// and rejects a consent-template document. It then checks MPIId, SourceId and attachments
        /// as AddDocument does, trims ReferralId and normalises the HIRA flags. No service URL or
        /// ReqInfo is checked here.
        /// </summary>
        public static void InputValidation_AddNotificationInfo(AddDocumentRequestObject obj, bool useType_Xave = false) // useType_Xave = 첨부파일(XAVE) 타입 유무
        {
            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: AddDocumentRequestObject");
            }

            // CDAObjects alone do not satisfy this method; CDAXml itself must hold at least one
            // string.
            if (obj.CDAXml == null || obj.CDAXml.Any() == false)
            {
                throw new ArgumentException("IsNullOrEmptyObject: CDAXml");
            }

            // xml format check
            if (obj.CDAXml != null && obj.CDAXml.Any() == true)
            {
                foreach (string s in obj.CDAXml)
                {
                    if (String.IsNullOrEmpty(s) == true)
                    {
                        throw new ArgumentException("IsNullOrEmptyObject: CDAXml");
                    }

                    if (!zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<object>.TryParseXml(s))
                    {
                        throw new ArgumentException("InvalidParameter: CDAXml value is not XML format");
                    }
                }
            }

            // 동의서 템플릿 처리 내용 추가
            List<string> xmlStringList = obj.CDAXml.ToList();
            bool isTemplate = false;

            // Each XML string is loaded into its own XmlDocument, and the root attribute of every
            // element named templateId is collected. The flag is set when one document holds all
            // three given roots. Roots are gathered per document, so the three must appear in the
            // same document. Once set, the flag is never cleared, so one such document among
            // several rejects the whole request.
            foreach (string single in xmlStringList)
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.InnerXml = single;
                // local-name() matches templateId whatever namespace or prefix the document uses,
                // where a plain //templateId would miss a namespaced element.
                System.Xml.XmlNodeList xList = xDoc.SelectNodes("//*[local-name()='templateId']");

                if (xList != null && xList.Count > 0)
                {
                    List<string> roots = new List<string>();
                    foreach (System.Xml.XmlNode item in xList)
                    {
                        roots.Add(item.Attributes["root"].Value);
                    }
                    // All three roots are required; a document carrying only two of them is not
                    // flagged and is accepted.
                    if (roots.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.7") && roots.Contains("1.3.6.1.4.1.19376.1.5.3.1.1.1") && roots.Contains("2.16.840.1.113883.3.445.1.1"))
                    {
                        isTemplate = true;// 문서종류가 동의서인 경우
                    }
                }
            }

            // The template rejection happens before the MPIId and SourceId checks, so a consent
            // document is reported even when those fields are also wrong.
            if (isTemplate)
            {
                throw new ArgumentException("InvalidParameter: Not support consent CDA");
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }

            if (String.IsNullOrEmpty(obj.SourceId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SourceId");
            }

            // Trim
            obj.SourceId = obj.SourceId.Trim();

            // Format Check
            Regex reSrcInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // SourceId: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcSrcInstitutionOid = reSrcInstitutionOid.Match(obj.SourceId);
            if (!mcSrcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: SourceId format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            // The attachment rules match AddDocument's exactly, chosen by useType_Xave in the same
            // way.
            if (obj.Attachments != null && obj.Attachments.Any() == true)
            {
                if (useType_Xave == true)
                {
                    // XAVE 사용
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.FileName) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.FileName");
                    }
                    if (obj.Attachments.Any(a => Path.HasExtension(a.FileName) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.FileName Not have extension.");
                    }
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.Attachment) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.Attachment");
                    }
                }
                else if (useType_Xave == false)
                {
                    // MQ 사용
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.AttachFileFullPath) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.AttachFileFullPath");
                    }
                    if (obj.Attachments.Any(a => File.Exists(a.AttachFileFullPath) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.AttachFileFullPath File does not exist.");
                    }
                    if (obj.Attachments.Any(a => Path.HasExtension(a.AttachFileFullPath) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.AttachFileFullPath Not have extension.");
                    }
                }
            }

            if (!String.IsNullOrEmpty(obj.ReferralId))
            {
                // Trim
                obj.ReferralId = obj.ReferralId.Trim();
            }
            // Unlike AddDocument, InsurerCategory is not trimmed here; only the two flags are
            // reduced to Y or N.
            if (!String.IsNullOrEmpty(obj.InsurerCategory))
            {
                if (String.Compare(obj.HIRAPatConsentConfirm, "Y", true) == 0) obj.HIRAPatConsentConfirm = "Y";
                else obj.HIRAPatConsentConfirm = "N";

                if (String.Compare(obj.HIRAMedStaffConsent, "Y", true) == 0) obj.HIRAMedStaffConsent = "Y";
                else obj.HIRAMedStaffConsent = "N";
            }

        }
        #endregion

        #region AddReferralStatus

        /// <summary>
        /// Every entry in TaskStatusInfo must carry a RequestInstitutionOid and a
        /// RecipientInstitutionOid, each in the three-shape OID form. Entries are processed in
        /// order and trimmed in place as they pass, so when the third entry fails, the first two
        /// are already trimmed.
        /// </summary>
        public static void InputValidation_AddReferralStatus(zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus obj)
        {
            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: AddReferralStatus");
            }

            // A null list and an empty list are both rejected, with the same IsNullObject message.
            if (obj.TaskStatusInfo == null || obj.TaskStatusInfo.Any() == false)
            {
                throw new ArgumentException("IsNullObject: TaskStatusInfo");
            }

            foreach (var item in obj.TaskStatusInfo)
            {
                if (String.IsNullOrEmpty(item.RequestInstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: RequestInstitutionOid");
                }
                // Trim
                item.RequestInstitutionOid = item.RequestInstitutionOid.Trim();
                // Format Check
                Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
                Match mcInstitutionOid = reInstitutionOid.Match(item.RequestInstitutionOid);
                if (!mcInstitutionOid.Success)
                {
                    throw new ArgumentException("InvalidParameter: RequestInstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
                }

                // Within one entry, the request OID is fully checked before the recipient OID, so
                // an entry with both wrong reports RequestInstitutionOid.
                if (String.IsNullOrEmpty(item.RecipientInstitutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: RecipientInstitutionOid");
                }
                // Trim
                item.RecipientInstitutionOid = item.RecipientInstitutionOid.Trim();
                // Format Check
                Regex reRecipientInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
                Match mcRecipientInstitutionOid = reRecipientInstitutionOid.Match(item.RecipientInstitutionOid);
                if (!mcRecipientInstitutionOid.Success)
                {
                    throw new ArgumentException("InvalidParameter: RecipientInstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
                }
            }
        }

        #endregion

        #region SMS

        #region AddSMSMessage

        /// <summary>
        /// Accepts only requests whose SMSAcceptance equals Y in any letter case. In the else
        /// branch, an empty value throws as missing and any other value throws as invalid. With Y,
        /// CALL_TO must be present and contain 01 followed by eight or nine digits.
        /// </summary>
        public static bool InputValidation_AddSMSMessage(zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.SMSMessageModel inObj)
        {
            if (inObj == null)
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelAddSMSMessage");
            if (!string.IsNullOrEmpty(inObj.SMSAcceptance) && string.Compare(inObj.SMSAcceptance, "Y", true) == 0)
            {
                if (string.IsNullOrEmpty(inObj.CALL_TO)) throw new ArgumentException("IsNullOrEmptyParameter: CALL_TO");
                // The pattern is not anchored and non-digits are not stripped first, so the match
                // succeeds when 01 and eight or nine more digits appear consecutively anywhere.
                // 01012345678 and x01012345678y pass, while 010-1234-5678 fails because the
                // hyphens break the run. CALL_TO is left unchanged.
                Regex re = new Regex(@"01\d{8,9}");
                Match mc = re.Match(inObj.CALL_TO);
                if (!mc.Success)
                    throw new ArgumentException("InvalidParameter: CALL_TO is not TelePhone format ");
            }
            else
            {
                if (string.IsNullOrEmpty(inObj.SMSAcceptance)) throw new ArgumentException("IsNullOrEmptyParameter: SMSAcceptance");
                else if (string.Compare(inObj.SMSAcceptance, "Y", true) != 0) throw new ArgumentException("InvalidParameter: SMSAcceptance");
            }

            return true;
        }

        #endregion

        #endregion

        #region KostomTerminology

        /// <summary>
        /// HospitalOid needs only to be non-empty, with no OID pattern. ParamArray must be
        /// non-empty, and every element must have a KcdCode and an EngName. Nothing is trimmed.
        /// </summary>
        public static bool InputValidation_GetKostomTerminology(zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.KostomTerminologyQueryParam inObj)
        {
            if (inObj == null)
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetKostomTerminology");
            if (string.IsNullOrEmpty(inObj.HospitalOid))
                throw new ArgumentException("IsNullOrEmptyParameter: KostomTerminologyQueryParam.HospitalOid");
            if (inObj.ParamArray == null || !inObj.ParamArray.Any())
                throw new ArgumentException("IsNullOrEmptyObject: KostomTerminologyQueryParam.ParamArray");

            // Elements are checked in order, with their index in the message, KcdCode before
            // EngName, so an element missing both reports KcdCode.
            foreach (var element in inObj.ParamArray.Select((value, index) => new { value, index }))
            {
                var el = element.value;
                if (string.IsNullOrEmpty(el.KcdCode))
                    throw new ArgumentException("IsNullOrEmptyObject: KostomTerminologyQueryParam.ParamArray[" + element.index.ToString() + "].KcdCode");
                if (string.IsNullOrEmpty(el.EngName))
                    throw new ArgumentException("IsNullOrEmptyObject: KostomTerminologyQueryParam.ParamArray[" + element.index.ToString() + "].EngName");
            }

            return true;
        }


        #endregion

        #region GetPACSInfo

        /// <summary>
        /// Only cdaXml must be present and pass TryParseXml; no other field is examined.
        /// </summary>
        public static bool InputValidation_GetPACSInfo(GetPACSInfoRequestObject inObj)
        {
            if (inObj == null)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSInfoRequest");
            }

            if (String.IsNullOrEmpty(inObj.cdaXml) == true)
            {
                throw new ArgumentException("IsNullOrEmptyObject: cdaXml");
            }
            else
            {
                if (!zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<object>.TryParseXml(inObj.cdaXml))
                {
                    throw new ArgumentException("InvalidParameter: cdaXml value is not XML format");
                }
            }

            return true;
        }

        #endregion

        #region EdiAtcMappingCode

        /// <summary>
        /// Same shape as the terminology check, but each element needs only an EdiCode.
        /// </summary>
        public static bool InputValidation_GetEdiAtcMappingCode(zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EdiAtcMappingCodeQueryParam inObj)
        {
            if (inObj == null)
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetEdiAtcMappingCode");
            if (string.IsNullOrEmpty(inObj.HospitalOid))
                throw new ArgumentException("IsNullOrEmptyParameter: EdiAtcMappingCodeQueryParam.HospitalOid");
            if (inObj.ParamArray == null || !inObj.ParamArray.Any())
                throw new ArgumentException("IsNullOrEmptyObject: EdiAtcMappingCodeQueryParam.ParamArray");

            foreach (var element in inObj.ParamArray.Select((value, index) => new { value, index }))
            {
                var el = element.value;
                if (string.IsNullOrEmpty(el.EdiCode))
                    throw new ArgumentException("IsNullOrEmptyObject: EdiAtcMappingCodeQueryParam.ParamArray[" + element.index.ToString() + "].EdiCode");
            }

            return true;
        }

        #endregion

        #region PACSViewer

        #region GetPACSViewerToken

        /// <summary>
        /// Every token field must be non-empty; institution_uid alone is also trimmed and matched
        /// against the OID pattern. kos_uid and user_id are checked after institution_uid, so a bad
        /// institution_uid is reported before a missing kos_uid. No other value is trimmed.
        /// </summary>
        public static bool InputValidation_GetPACSViewerToken(GetPACSViewerTokenRequestObject inObj)
        {
            if (inObj == null)
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken");
            }

            if (String.IsNullOrEmpty(inObj.client_id))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken.client_id");
            }

            if (String.IsNullOrEmpty(inObj.client_secret))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken.client_secret");
            }

            if (String.IsNullOrEmpty(inObj.grant_type))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken.grant_type");
            }

            if (String.IsNullOrEmpty(inObj.institution_uid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken.institution_uid");
            }
            // Trim
            inObj.institution_uid = inObj.institution_uid.Trim();
            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(inObj.institution_uid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: [institution_uid] format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            if (String.IsNullOrEmpty(inObj.kos_uid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken.kos_uid");
            }

            if (String.IsNullOrEmpty(inObj.user_id))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqModelGetPACSViewerToken.user_id");
            }


            return true;
        }

        #endregion

        #endregion


        #region AddDocumentExternalRef

        /// <summary>
        /// Runs the AddDocument checks for content, MPIId, SourceId, attachments and both URLs. It
        /// then requires a TransferMode and, for mode 2, at least one Recipient. ReferralId and the
        /// HIRA flags are not handled here.
        /// </summary>
        public static bool InputValidation_AddDocumentER(AddDocumentERRequestObject obj, string URL_ProvideAndRegisterDocumentSetService, string URL_AddNotificationInfoService, bool useType_Xave = false) // useType_Xave = 첨부파일(XAVE) 타입 유무
        {
            // parameter init
            Boolean result = false;


            // Null Check
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: AddDocumentERRequestObject");
            }

            if ((obj.CDAObjects == null || obj.CDAObjects.Any() == false) && (obj.CDAXml == null || obj.CDAXml.Any() == false))
            {
                throw new ArgumentException("IsNullOrEmptyObject: Both CDAObjects and CDAXml");
            }

            // xml format check
            if (obj.CDAXml != null && obj.CDAXml.Any() == true)
            {
                foreach (string s in obj.CDAXml)
                {
                    if (String.IsNullOrEmpty(s) == true)
                    {
                        throw new ArgumentException("IsNullOrEmptyObject: CDAXml");
                    }

                    if (!zaldeVan.GLOBAL.COM.UTIL.XmlSerializer<object>.TryParseXml(s))
                    {
                        throw new ArgumentException("InvalidParameter: CDAXml value is not XML format");
                    }
                }
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            Regex reMpiId = new Regex(mpiId_reformat);
            Match mcMpiId = reMpiId.Match(obj.MPIId);
            if (!mcMpiId.Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }

            if (String.IsNullOrEmpty(obj.SourceId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SourceId");
            }

            // Trim
            obj.SourceId = obj.SourceId.Trim();

            // Format Check
            Regex reSrcInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // SourceId: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcSrcInstitutionOid = reSrcInstitutionOid.Match(obj.SourceId);
            if (!mcSrcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: SourceId format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }

            if (obj.Attachments != null && obj.Attachments.Any() == true)
            {
                if (useType_Xave == true)
                {
                    // XAVE 사용
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.FileName) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.FileName");
                    }
                    if (obj.Attachments.Any(a => Path.HasExtension(a.FileName) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.FileName Not have extension.");
                    }
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.Attachment) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.Attachment");
                    }
                }
                else if (useType_Xave == false)
                {
                    // MQ 사용
                    if (obj.Attachments.Any(a => string.IsNullOrEmpty(a.AttachFileFullPath) == true))
                    {
                        throw new ArgumentException("IsNullOrEmptyParameter: Attachments.AttachFileFullPath");
                    }
                    if (obj.Attachments.Any(a => File.Exists(a.AttachFileFullPath) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.AttachFileFullPath File does not exist.");
                    }
                    if (obj.Attachments.Any(a => Path.HasExtension(a.AttachFileFullPath) == false))
                    {
                        throw new ArgumentException("InvalidParameter: Attachments.AttachFileFullPath Not have extension.");
                    }
                }
            }

            if (String.IsNullOrEmpty(URL_ProvideAndRegisterDocumentSetService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_ProvideAndRegisterDocumentSetService");
            }

            if (String.IsNullOrEmpty(URL_AddNotificationInfoService))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_AddNotificationInfoService");
            }

            if (String.IsNullOrEmpty(obj.TransferMode))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: TransferMode");
            }
            obj.TransferMode = obj.TransferMode.Trim();
            // TransferMode is trimmed in place and compared exactly, so ' 2 ' counts as mode 2 and
            // requires Recipient. Any other non-empty value, such as 1 or 3, is accepted without
            // looking at Recipient.
            if (obj.TransferMode.Equals("2"))
            {
                if (obj.Recipient == null || obj.Recipient.Any() == false)
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: Recipient value is required if TransferMode is '2'");
                }
            }

            // ReqInfo is checked after TransferMode, so a missing TransferMode is reported before
            // a missing ReqInfo.
            if (obj.ReqInfo == null)
            {
                throw new ArgumentException("IsNullObject: ReqInfo");
            }

            if (String.IsNullOrEmpty(obj.ReqInfo.InstitutionOid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReqInfo/InstitutionOid");
            }

            // Trim
            obj.ReqInfo.InstitutionOid = obj.ReqInfo.InstitutionOid.Trim();

            // Format Check
            Regex reInstitutionOid = new Regex(@"^1\.2\.410\.100110\.10\.\d{8}$|^1\.2\.410\.100110\.10\.\d{8}\.\d{1,4}$|^1\.2\.410\.100110\.40\.1\.\d{1}\.\d{1,3}$"); // InstitutionOid: 1.2.410.100110.10.xxxxxxxx, 1.2.410.100110.10.xxxxxxxx.xxxx or 1.2.410.100110.40.1.x.xxx
            Match mcInstitutionOid = reInstitutionOid.Match(obj.ReqInfo.InstitutionOid);
            if (!mcInstitutionOid.Success)
            {
                throw new ArgumentException("InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx");
            }


            // return
            result = true;
            return result;
        }


        #endregion

        #region EmergencyHIE.SUPPORT

        /// <summary>
        /// Requires OrganizationId, at least one of SSN and PatientID, a ReasonCode and a UserId.
        /// SSN is not passed through isSSNFormat here, and OrganizationId is only tested for
        /// presence and left untrimmed.
        /// </summary>
        public static void InputValidation_GetEmergencyDocumentMetaInfo(GetEmergencyDocumentMetaInfoRequestObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetEmergencyDocumentMetaInfoRequestObject");
            }
            if (String.IsNullOrEmpty(obj.OrganizationId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: OrganizationId");
            }
            // Either identifier is enough: an empty SSN with PatientID set passes, and only both
            // empty throws.
            if (String.IsNullOrEmpty(obj.SSN) && String.IsNullOrEmpty(obj.PatientID))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SSN or PatientID");
            }
            if (String.IsNullOrEmpty(obj.ReasonCode))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: ReasonCode");
            }
            if (String.IsNullOrEmpty(obj.UserId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: UserId");
            }

            // Trim
            if (!String.IsNullOrEmpty(obj.SSN)) obj.SSN = obj.SSN.Trim();
            // Only the identifiers that were supplied are trimmed, since calling Trim on a null
            // SSN or PatientID would throw.
            if (!String.IsNullOrEmpty(obj.PatientID)) obj.PatientID = obj.PatientID.Trim();
            obj.ReasonCode = obj.ReasonCode.Trim();
            obj.UserId = obj.UserId.Trim();
        }

        #endregion


        #region CdaMergerSupport.SUPPORT

        /// <summary>
        /// Requires a non-empty DocumentRequestModelList in which every item has both unique IDs,
        /// and a SectionType, which is trimmed in place. The IDs are not trimmed.
        /// </summary>
        public static void InputValidation_GetSummaryMedicalHistory(GetSummaryMedicalHistoryRequestObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetSummaryMedicalHistoryRequestObject");
            }

            if (obj.DocumentRequestModelList == null || !obj.DocumentRequestModelList.Any())
            {
                throw new ArgumentException("IsNullOrEmptyParameter: DocumentRequestModelList");
            }
            foreach (var item in obj.DocumentRequestModelList)
            {
                if (String.IsNullOrEmpty(item.DocumentUniqueId))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject.DocumentUniqueId");
                }

                if (String.IsNullOrEmpty(item.RepositoryUniqueId))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: RetrieveRequestObject.RepositoryUniqueId");
                }
            }
            // SectionType is checked after the whole list, so a bad list item is reported before a
            // missing SectionType.
            if (String.IsNullOrEmpty(obj.SectionType))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: SectionType");
            }
            obj.SectionType = obj.SectionType.Trim();
        }

        #endregion

        #region ImageStudy (IS)

        /// <summary>
        /// The IS requests carry the fields of their non-IS siblings, less the referral, HIRA and
        /// RequestInstitutionOid fields, so the sibling's checks run on a sibling request built from
        /// them; the values those checks trim are copied back.
        /// </summary>
        public static bool InputValidation_AddDocumentIS(AddDocumentISRequestObject obj, string URL_ProvideAndRegisterDocumentSetService, string URL_AddNotificationInfoService, bool useType_Xave = false) // useType_Xave = 첨부파일(XAVE) 타입 유무
        {
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: AddDocumentISRequestObject");
            }

            // The sibling takes only these six fields from obj; ReferralId, InsurerCategory and
            // the HIRA flags are not taken from it. ReqInfo is the same object as obj.ReqInfo, so
            // the sibling's trim of ReqInfo.InstitutionOid lands on obj without any copying.
            AddDocumentRequestObject doc = new AddDocumentRequestObject { CDAObjects = obj.CDAObjects, CDAXml = obj.CDAXml, MPIId = obj.MPIId, SourceId = obj.SourceId, Attachments = obj.Attachments, ReqInfo = obj.ReqInfo };
            // Any ArgumentException from the sibling's checks propagates unchanged and uses the
            // sibling's field names. Because obj was null-checked above, the sibling's own null
            // check never fires.
            InputValidation_AddDocument(doc, URL_ProvideAndRegisterDocumentSetService, URL_AddNotificationInfoService, useType_Xave);
            obj.MPIId = doc.MPIId;
            obj.SourceId = doc.SourceId;
            return true;
        }

        public static bool InputValidation_GetDocumentMetaInfoIS(GetDocumentMetaInfoISRequestObject obj, string URL_RegistryStoredQueryService)
        {
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetDocumentMetaInfoISRequestObject");
            }

            // Only MPIId, the two creation-time bounds and ReqInfo are passed. The sibling does
            // not trim the bounds, and ReqInfo is shared, so its trimmed InstitutionOid reaches
            // obj directly.
            GetDocumentMetaInfoRequestObject req = new GetDocumentMetaInfoRequestObject { MPIId = obj.MPIId, CreationTimeFrom = obj.CreationTimeFrom, CreationTimeTo = obj.CreationTimeTo, ReqInfo = obj.ReqInfo };
            InputValidation_GetDocumentMetaInfo(req, URL_RegistryStoredQueryService);
            obj.MPIId = req.MPIId;
            return true;
        }

        /// <summary>
        /// GetDocumentIS sends no RequestInstitutionOid and no referral status, so it has GetAttachment's checks.
        /// </summary>
        public static bool InputValidation_GetDocumentIS(GetDocumentISRequestObject obj, string URL_RetrieveDocumentSetService)
        {
            // obj is passed straight through, so a null obj is reported with the
            // GetDocumentISRequestObject message from the method below.
            return InputValidation_GetAttachmentIS(obj, URL_RetrieveDocumentSetService);
        }

        public static bool InputValidation_GetAttachmentIS(GetDocumentISRequestObject obj, string URL_RetrieveDocumentSetService)
        {
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetDocumentISRequestObject");
            }

            // The wrapper request takes only RetrieveRequestObject and ReqInfo from obj, and
            // GetAttachment does not look at RequestInstitutionOid. Both objects are shared with
            // obj, so the InstitutionOid trim is visible through obj.
            return InputValidation_GetAttachment(new GetDocumentRequestObject { RetrieveRequestObject = obj.RetrieveRequestObject, ReqInfo = obj.ReqInfo }, URL_RetrieveDocumentSetService);
        }

        /// <summary>
        /// The KOS zip is fetched by KosUid and the MPIId's first component; without XAVE it is
        /// written under DirectoryPath.
        /// </summary>
        public static bool InputValidation_GetImageStudy(GetImageStudyRequestObject obj, string URL_HimeServer, bool useType_Xave = false)
        {
            if (obj == null)
            {
                throw new ArgumentException("IsNullObject: GetImageStudyRequestObject");
            }

            // KosUid needs only to be present; it is neither trimmed nor format-checked.
            if (String.IsNullOrEmpty(obj.KosUid))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: KosUid");
            }

            if (String.IsNullOrEmpty(obj.MPIId))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: MPIId");
            }

            // Trim
            obj.MPIId = obj.MPIId.Trim();

            // Format Check
            string mpiId_reformat = String.Format("{0}{1}{2}", @"^[a-f0-9]{8}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{4}-[a-f0-9]{12}\^\^\^\&", MessagingBase.MPI_OID, @"\&ISO$");
            // Same MPIId pattern as elsewhere; the trimmed value is written back before the match.
            if (!new Regex(mpiId_reformat).Match(obj.MPIId).Success)
            {
                throw new ArgumentException("InvalidParameter: MPIId");
            }

            // DirectoryPath is required only when useType_Xave is false; with XAVE it may be
            // empty. Whether the directory exists is not checked.
            if (useType_Xave == false && String.IsNullOrEmpty(obj.DirectoryPath))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: DirectoryPath");
            }

            // URL_HimeServer is checked last and only for presence.
            if (String.IsNullOrEmpty(URL_HimeServer))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: URL_HimeServer");
            }

            return true;
        }

        /// <summary>
        /// The client certificate (.pfx or .p12) must be named, exist on this machine and come with its password.
        /// </summary>
        public static bool InputValidation_Cert(string senderCertPath, string senderCertPassword)
        {
            // The checks run in order: path, then existence, then password. A missing file is
            // therefore reported before a missing password. The file's extension and content are
            // not examined.
            if (String.IsNullOrEmpty(senderCertPath))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: senderCertPath");
            }

            if (File.Exists(senderCertPath) == false)
            {
                throw new ArgumentException("InvalidParameter: senderCertPath File does not exist.");
            }

            if (String.IsNullOrEmpty(senderCertPassword))
            {
                throw new ArgumentException("IsNullOrEmptyParameter: senderCertPassword");
            }

            return true;
        }

        #endregion

        #region function

        /// <summary>
        /// Returns true for a string that, after trimming, is 13 or 14 characters long, has a
        /// non-alphanumeric seventh character when it is 14 long, and holds exactly 13 digits whose
        /// first six form a valid yyMMdd date. Null or empty returns false instead of throwing, so
        /// callers test emptiness first to report a missing SSN separately from a malformed one.
        /// </summary>
        public static bool isSSNFormat(string inString)
        {
            if (string.IsNullOrEmpty(inString))
            {
                return false;
            }
            inString = inString.Trim();
            // Length counts every character after trimming: 13 fits the digits-only form and 14
            // the form with one separator. 12 or 15 characters return false at once.
            if (inString.Length < 13 || inString.Length > 14)
            {
                return false;
            }

            // 14자리인 경우 가운데(7번째) 문자는 구분자여야 함
            if (inString.Length == 14)
            {
                Regex re = new Regex(@"^[a-zA-Z0-9]$");
                // This Match overload searches only the one-character substring at index 6, with ^
                // and $ bound to that substring, so the test asks whether the seventh character is
                // a letter or digit. If it is, the 14-character value has no separator and is
                // rejected. A hyphen at index 6 lets the value go on to the digit test.
                Match mc = re.Match(inString, 6, 1);
                if (mc.Success)
                {
                    return false;
                }
            }

            // 숫자만 사용한 포맷
            string filterdString = Regex.Replace(inString, @"\D", "");
            // After non-digits are removed, 13 remain only if the input held exactly 13 digits. A
            // 13-character value must be all digits. A 14-character value must have exactly one
            // non-digit, which the check above forces to sit at index 6. Six digits, a hyphen and
            // seven digits leave 13 digits and continue. A 13-character value containing a letter
            // drops to 12 and returns false.
            if (filterdString.Length == 13)
            {
                string yymmdd = filterdString.Substring(0, 6);
                DateTime dtBirth;
                // Only the first six digits are tested, as yyMMdd with the invariant culture; the
                // other seven are not examined. A month part of 13 or a day part of 32 makes the
                // parse fail, and the method returns false.
                if (DateTime.TryParseExact(yymmdd, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out dtBirth) == true)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
