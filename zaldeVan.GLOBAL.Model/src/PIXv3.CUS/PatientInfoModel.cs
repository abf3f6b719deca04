using System.Collections.Generic;

namespace zaldeVan.GLOBAL.Model.PIXv3.CUS
{
    /// <summary>
    /// Patient data of an ITI-44 feed, revise or merge message, filled by PIXCommon.
    /// </summary>
    public class PatientInfoModel
    {
        /// <summary>Patient id (root: assigning authority OID, extension: the id).</summary>
        public IdentifierModel LocalId { get; set; }
        public IdentifierModel AsOtherId { get; set; }
        /// <summary>The id retired into LocalId by a merge.</summary>
        public IdentifierModel MergeTargetId { get; set; }
        public OrganizationModel Organization { get; set; }
        public PersonNameModel PersonName { get; set; }
        public string Gender { get; set; }
        /// <summary>Birth date as the HL7 TS value, e.g. 19800101.</summary>
        public string BirthString { get; set; }
        public AddressModel Address { get; set; }
        /// <summary>Resident registration number, sent as an other id under the SSN OID.</summary>
        public string SSNNum { get; set; }
        public string SenderOID { get; set; }
        public string ReceiverOID { get; set; }
    }

    /// <summary>
    /// An HL7 v3 II: root OID and extension.
    /// </summary>
    public class IdentifierModel
    {
        public string Root { get; set; }
        public string Extension { get; set; }
    }

    public class OrganizationModel
    {
        public string Name { get; set; }
        public string Root { get; set; }
        public List<string> Telecom { get; set; }
    }

    public class PersonNameModel
    {
        public string Family { get; set; }
        public string Given { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
    }

    public class AddressModel
    {
        public string StreetAddressLine { get; set; }
        public string County { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Parameters of an ITI-45 query: the patient id to look up, the domain asked for (DataSource,
    /// none for every domain), sender and receiver.
    /// </summary>
    public class PIXQueryRequestModel
    {
        public IdentifierModel PatientIdentifier { get; set; }
        public string DataSource { get; set; }
        public string SenderOID { get; set; }
        public string ReceiverOID { get; set; }
    }
}
