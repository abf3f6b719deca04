using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace zaldeVan.GLOBAL.Model.XDSb.CUS
{
    /// <summary>
    /// A person as the XDS metadata writes it (XCN / XPN parts, department and institution).
    /// </summary>
    public class PersonBase
    {
        public string ID { get; set; }
        /// <summary>
        /// A patient id already in CX form; when set it is used as it stands.
        /// </summary>
        public string InputID { get; set; }
        public string InstitutionOID { get; set; }
        public string FamilyName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Suffix { get; set; }
        public string Prefix { get; set; }
        public string Degree { get; set; }
        public string Telecommunication { get; set; }
        public string DepartmentName { get; set; }
        public string DepartmentOID { get; set; }
        public string DepartmentCode { get; set; }
    }

    /// <summary>
    /// The document author; the three lists start empty so callers can add to them.
    /// </summary>
    public class AuthorModel : PersonBase
    {
        public AuthorModel()
        {
            AuthorInstitution = new List<string>();
            AuthorRole = new List<string>();
            AuthorSprecialty = new List<string>();
        }
        public List<string> AuthorInstitution { get; set; }
        public List<string> AuthorRole { get; set; }
        public List<string> AuthorSprecialty { get; set; }
    }

    /// <summary>
    /// The patient as written in sourcePatientInfo (PID-5, PID-7, PID-8, PID-11).
    /// </summary>
    public class SourcePatientInfoModel : PersonBase
    {
        public string Birthdate { get; set; }
        public string Gender { get; set; }
        public string StreetAddressLine { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// The intendedRecipient slot's parts: XON, XCN and XTN.
    /// </summary>
    public class IntendedRecipientModel
    {
        public PersonBase PersonInfo { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationOID { get; set; }
        public string XON { get; set; }
        public string XCN { get; set; }
        public string XTN { get; set; }
    }

    /// <summary>
    /// The metadata of one document entry. Every code starts as an empty CodeBase, so its parts can
    /// be set at once.
    /// </summary>
    public class MetaInfoModel
    {
        public MetaInfoModel()
        {
            ClassCode = new CodeBase();
            TypeCode = new CodeBase();
            ContentTypeCode = new CodeBase();
            ConfidentialityCode = new CodeBase();
            FormatCode = new CodeBase();
            HealthcareFacilityTypeCode = new CodeBase();
            PracticeSettingCode = new CodeBase();
            EventCodeList = new CodeBase();
        }
        public string UniqueId { get; set; }
        public string SourceId { get; set; }
        public string PatientId { get; set; }
        public string SourcePatientId { get; set; }
        public string SourcePatientIdExtention { get; set; }
        public SourcePatientInfoModel SourcePatientInfoModel { get; set; }
        public string CreationTime { get; set; }
        public string ServiceStartTime { get; set; }
        public string ServiceStopTime { get; set; }
        public string LanguageCode { get; set; }
        public string Title { get; set; }
        public string MimeType { get; set; }
        public string RepositoryUniqueid { get; set; }
        public string Hash { get; set; }
        public string Size { get; set; }
        public string Uri { get; set; }
        public string IntendedRecipient { get; set; }
        public CodeBase ClassCode { get; set; }
        public CodeBase TypeCode { get; set; }
        public CodeBase ContentTypeCode { get; set; }
        public CodeBase ConfidentialityCode { get; set; }
        public CodeBase FormatCode { get; set; }
        public CodeBase HealthcareFacilityTypeCode { get; set; }
        public CodeBase PracticeSettingCode { get; set; }
        public CodeBase EventCodeList { get; set; }
        public string[] ReferenceIdList { get; set; }
        public Withdrawal Withdrawal { get; set; }
        /// <summary>
        /// The relationship type (e.g. APND) and the entryUUID of the document it points to.
        /// </summary>
        public string AssociationRelationShip { get; set; }
        public string AssociationRelationAPNDentryUUID { get; set; }
    }

    /// <summary>
    /// A registry stored query: its id, return type and parameters (the list starts empty).
    /// </summary>
    public class StoredQueryModel
    {
        public StoredQueryModel()
        {
            ParameterList = new ObservableCollection<ParameterModel>();
        }
        public string StoredQueryUniqueID { get; set; }
        public string ReturnType { get; set; }
        public bool ReturnComposedObjects { get; set; }
        public ObservableCollection<ParameterModel> ParameterList { get; set; }
    }

    public class ParameterModel
    {
        public string ParameterName { get; set; }
        public string Value { get; set; }
        public bool IsMultiple { get; set; }
        public bool IsRequired { get; set; }
    }
}
