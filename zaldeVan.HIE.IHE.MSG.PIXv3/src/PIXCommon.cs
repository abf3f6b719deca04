/*
 * Holds two domain OIDs and static builders that map plain string arguments onto PIX models. The
 * first feed builder is the base: the second feed and update builders call it directly, and merge
 * calls it through update. Each of them overwrites fields afterwards, so a change to the base
 * defaults reaches all of them. Names and addresses arrive as pipe-separated strings that are
 * split by position. The two query builders differ only in whether a data source is passed.
 */
using System.Collections.Generic;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;

namespace zaldeVan.HIE.IHE.MSG.PIXv3
{
    /// <summary>
    /// OIDs of the exchange and the builders that turn the facade's plain arguments into the
    /// models the message generators read.
    /// </summary>
    internal static class PIXCommon
    {
        /// <summary>MPI (PIX manager) domain; the same value as MessagingBase.MPI_OID.</summary>
        public static readonly string MPI_OID = "1.2.410.100110.40.1.3.1";
        /// <summary>Resident registration number domain; the same value as MessagingBase.SSN_OID.</summary>
        public static readonly string SSN_OID = "1.2.410.100110.40.1.3.1.1";

        /// <summary>
        /// HL7 v2 CX form of an id, e.g. "123^^^&amp;1.2.3&amp;ISO".
        /// </summary>
        public static string GetDataTypeCX(string extension, string root)
        {
            // string.Format writes null arguments as empty strings.
            return string.Format("{0}^^^&{1}&ISO", extension, root);
        }

        public static PatientInfoModel SetPatientInfoModelFeed(string localId, string organizationId,
            string name, string gender, string birth, string ssn, string senderOID, string receiverOID)
        {
            // The organization starts with the same root as the local id and an empty telecom
            // list, and the address starts empty.
            return new PatientInfoModel
            {
                LocalId = new IdentifierModel { Root = organizationId, Extension = localId },
                Organization = new OrganizationModel { Root = organizationId, Telecom = new List<string>() },
                PersonName = SetPersonName(name),
                Gender = gender,
                BirthString = birth,
                Address = new AddressModel(),
                SSNNum = ssn,
                SenderOID = senderOID,
                ReceiverOID = receiverOID
            };
        }

        public static PatientInfoModel SetPatientInfoModelFeed2(string localId, string assigningAuthorityOID,
            string organizationId, string senderOID, string receiverOID,
            string name, string gender, string birth, string addr)
        {
            // The assigning authority OID roots the local id, then the organization root is
            // replaced by organizationId, so the two may differ. SSN is null in this form.
            PatientInfoModel pim = SetPatientInfoModelFeed(localId, assigningAuthorityOID, name, gender, birth, null, senderOID, receiverOID);
            pim.Organization.Root = organizationId;
            pim.Address = SetAddress(addr);
            return pim;
        }

        /// <summary>
        /// Revise: the patient is named by its MPI id; the sender is the custodian.
        /// </summary>
        public static PatientInfoModel SetPatientInfoModelUpdate(string mpiId, string mpiOID,
            string name, string gender, string birth, string ssn, string senderOID, string receiverOID)
        {
            // The MPI OID roots the patient id, while the organization root becomes the sender
            // OID.
            PatientInfoModel pim = SetPatientInfoModelFeed(mpiId, mpiOID, name, gender, birth, ssn, senderOID, receiverOID);
            pim.Organization.Root = senderOID;
            return pim;
        }

        /// <summary>
        /// Merge: the record id/root survives, targetId/targetRoot is retired into it.
        /// </summary>
        public static PatientInfoModel SetPatientInfoModelMerge(string id, string root, string name,
            string senderOID, string receiverOID, string targetId, string targetRoot)
        {
            // Gender, birth and SSN are passed as null.
            PatientInfoModel pim = SetPatientInfoModelUpdate(id, root, name, null, null, null, senderOID, receiverOID);
            pim.MergeTargetId = new IdentifierModel { Root = targetRoot, Extension = targetId };
            return pim;
        }

        public static PatientInfoModel SetPatientInfoModelMerge2(string extension, string root, string name,
            string senderOID, string receiverOID, string incorrectExtension, string incorrectRoot)
        {
            // The incorrect extension and root become MergeTargetId.
            return SetPatientInfoModelMerge(extension, root, name, senderOID, receiverOID, incorrectExtension, incorrectRoot);
        }

        public static PIXQueryRequestModel SetPIXQueryModelQuery(string patientId, string assigningAuthorityOID,
            string dataSourceOID, string senderOID, string receiverOID)
        {
            return new PIXQueryRequestModel
            {
                PatientIdentifier = new IdentifierModel { Root = assigningAuthorityOID, Extension = patientId },
                DataSource = dataSourceOID,
                SenderOID = senderOID,
                ReceiverOID = receiverOID
            };
        }

        public static PIXQueryRequestModel SetPIXQueryModelQuery2(string patientId, string assigningAuthorityOID,
            string senderOID, string receiverOID)
        {
            // A null DataSource makes PIXQueryControlActProcess leave out the data source
            // parameter.
            return SetPIXQueryModelQuery(patientId, assigningAuthorityOID, null, senderOID, receiverOID);
        }

        /// <summary>
        /// "family|given|prefix|suffix"; missing parts stay null.
        /// </summary>
        private static PersonNameModel SetPersonName(string name)
        {
            // A null name becomes an empty string that splits into one empty part, so Family is ""
            // and the rest stay null. "A|B" gives Family "A" and Given "B". Parts after the fourth
            // are ignored.
            string[] parts = (name ?? string.Empty).Split('|');
            return new PersonNameModel
            {
                Family = Part(parts, 0),
                Given = Part(parts, 1),
                Prefix = Part(parts, 2),
                Suffix = Part(parts, 3)
            };
        }

        /// <summary>
        /// "street|county|city|state|postalCode|country"; missing parts stay null.
        /// </summary>
        private static AddressModel SetAddress(string addr)
        {
            // "x|y" fills only street and county. A null addr gives an empty street and nulls
            // elsewhere, and parts after the sixth are ignored.
            string[] parts = (addr ?? string.Empty).Split('|');
            return new AddressModel
            {
                StreetAddressLine = Part(parts, 0),
                County = Part(parts, 1),
                City = Part(parts, 2),
                State = Part(parts, 3),
                PostalCode = Part(parts, 4),
                Country = Part(parts, 5)
            };
        }

        private static string Part(string[] parts, int index)
        {
            // A split shorter than the index gives null instead of throwing.
            return index < parts.Length ? parts[index] : null;
        }
    }
}
