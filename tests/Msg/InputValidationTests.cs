/*
 * Exercises the static InputValidation checks: a bad request makes them throw ArgumentException
 * whose message is a prefix such as IsNullOrEmptyParameter, IsNullOrEmptyObject or
 * InvalidParameter followed by the offending field, and a good request returns true. Req builds
 * the ReqInfo most requests need, and Fails returns the message of the exception a check throws.
 * The valid-request test also shows that passing checks trim the request's strings in place. The
 * certificate test creates a temp file so that one path surely exists, and deletes it afterwards.
 */
using System;
using System.IO;
using Xunit;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService;
using zaldeVan.HIE.IHE.MSG;

namespace zaldeVan.Tests.Msg
{
    /// <summary>InputValidation: the checks every messaging job runs before it sends anything.</summary>
    public class InputValidationTests
    {
        /// <summary>
        /// Has the eight-digit form the InstitutionOid rule names in its message; the "1.2.3" row
        /// in MissingFields is refused by that rule.
        /// </summary>
        const string Oid = "1.2.410.100110.10.12345678";
        /// <summary>
        /// An MPI id as an HL7 CX value whose assigning authority is MessagingBase.MPI_OID; the
        /// first MpiId_MustBeAnMpiCx row changes only that authority and is refused.
        /// </summary>
        static readonly string Mpi = "0a1b2c3d-4e5f-6a7b-8c9d-0e1f2a3b4c5d^^^&" + MessagingBase.MPI_OID + "&ISO";

        /// <summary>
        /// Defaults to the valid Oid; callers pass another value to test how the institution OID is
        /// trimmed or refused.
        /// </summary>
        static ReqInfo Req(string oid = Oid) => new ReqInfo { InstitutionOid = oid };

        /// <summary>
        /// xUnit's Assert.Throws matches the exact type, so a subclass of ArgumentException or any
        /// other exception fails the test; the message is returned for comparison.
        /// </summary>
        static string Fails(Action check) => Assert.Throws<ArgumentException>(check).Message;

        /// <summary>
        /// The metadata query check and the image study check give the same messages for a foreign
        /// authority and for a null MPIId.
        /// </summary>
        [Theory]
        [InlineData("0a1b2c3d-4e5f-6a7b-8c9d-0e1f2a3b4c5d^^^&1.2.410.100110.40.1.3.9&ISO", "InvalidParameter: MPIId")]      // other authority
        [InlineData(null, "IsNullOrEmptyParameter: MPIId")]
        public void MpiId_MustBeAnMpiCx(string mpiId, string error)
        {
            Assert.Equal(error, Fails(() => InputValidation.InputValidation_GetDocumentMetaInfoIS(new GetDocumentMetaInfoISRequestObject { MPIId = mpiId, ReqInfo = Req() }, "https://localhost/")));
            Assert.Equal(error, Fails(() => InputValidation.InputValidation_GetImageStudy(new GetImageStudyRequestObject { MPIId = mpiId, KosUid = "1.2.3" }, "https://localhost/", true)));
        }

        [Fact]
        public void ValidRequests_PassAndAreTrimmed()
        {
            // Spaces around the MPI id and a leading space on the institution OID must not make
            // the request fail.
            var meta = new GetDocumentMetaInfoISRequestObject { MPIId = " " + Mpi + " ", CreationTimeFrom = "20240101", ReqInfo = Req(" " + Oid) };
            Assert.True(InputValidation.InputValidation_GetDocumentMetaInfoIS(meta, "https://localhost/"));
            // Passing checks write the trimmed values back into the request object itself.
            Assert.Equal(Mpi, meta.MPIId);
            Assert.Equal(Oid, meta.ReqInfo.InstitutionOid);
            // With the third argument false a DirectoryPath must be given; the same call without
            // one is the DirectoryPath row of MissingFields.
            Assert.True(InputValidation.InputValidation_GetImageStudy(new GetImageStudyRequestObject { MPIId = Mpi, KosUid = "1.2.3", DirectoryPath = "out" }, "https://localhost/", false));
        }

        /// <summary>
        /// Each row leaves out or breaks one field, and the message gives its path, such as
        /// RetrieveRequestObject.RepositoryUniqueId; for AddDocumentIS it says neither CDAObjects
        /// nor CDAXml was given, and the GetAttachmentIS row's null URL is reported as
        /// URL_RetrieveDocumentSetService.
        /// </summary>
        public static TheoryData<string, Action> MissingFields => new TheoryData<string, Action>
        {
            { "IsNullOrEmptyParameter: LocalPatientId", () => InputValidation.InputValidation_GetMPIId(new PIXGenerateRequestObject { OrganizationId = Oid, ReqInfo = Req() }, "https://localhost/") },
            { "IsNullOrEmptyObject: Both CDAObjects and CDAXml", () => InputValidation.InputValidation_AddDocumentIS(new AddDocumentISRequestObject { MPIId = Mpi, SourceId = Oid, ReqInfo = Req() }, "https://localhost/", "https://localhost/", true) },
            { "IsNullOrEmptyParameter: RetrieveRequestObject.RepositoryUniqueId", () => InputValidation.InputValidation_GetDocumentIS(new GetDocumentISRequestObject { RetrieveRequestObject = new RetrieveRequestObject { DocumentUniqueId = "1.2.3" }, ReqInfo = Req() }, "https://localhost/") },
            { "IsNullOrEmptyParameter: DirectoryPath", () => InputValidation.InputValidation_GetImageStudy(new GetImageStudyRequestObject { MPIId = Mpi, KosUid = "1.2.3" }, "https://localhost/", false) },
            { "IsNullOrEmptyParameter: URL_RetrieveDocumentSetService", () => InputValidation.InputValidation_GetAttachmentIS(new GetDocumentISRequestObject { RetrieveRequestObject = new RetrieveRequestObject { DocumentUniqueId = "1.2.3", RepositoryUniqueId = "1.2.4" }, ReqInfo = Req() }, null) },
            { "InvalidParameter: InstitutionOid format : 1.2.410.100110.10.xxxxxxxx or 1.2.410.100110.10.xxxxxxxx.xxxx", () => InputValidation.InputValidation_GetDocumentMetaInfoIS(new GetDocumentMetaInfoISRequestObject { MPIId = Mpi, ReqInfo = Req("1.2.3") }, "https://localhost/") },
            { "IsNullOrEmptyParameter: 'TypeCodes' array", () => InputValidation.InputValidation_GetMedicalHistory(new GetMedicalHistoryRequestObject { MedicalHistoryRequestModel = new MedicalHistoryRequestModel { MPIId = Mpi, InstitutionOid = Oid } }) },
        };

        [Theory]
        [MemberData(nameof(MissingFields))]
        public void MissingOrMalformedField_IsReportedByName(string error, Action check)
        {
            Assert.Equal(error, Fails(check));
        }

        /// <summary>
        /// A null path, a path with no file and an empty password are each refused with their own
        /// message.
        /// </summary>
        [Theory]
        [InlineData(null, "pwd", "IsNullOrEmptyParameter: senderCertPath")]
        [InlineData("no/such/client.pfx", "pwd", "InvalidParameter: senderCertPath File does not exist.")]
        [InlineData("EXISTS", "", "IsNullOrEmptyParameter: senderCertPassword")]
        public void ClientCertificate_MustExistWithItsPassword(string path, string password, string error)
        {
            // GetTempFileName creates an empty file, so the EXISTS row points at a real path.
            string file = Path.GetTempFileName();
            try
            {
                // "EXISTS" is replaced by the temp file's path; the other rows use their path as
                // given.
                Assert.Equal(error, Fails(() => InputValidation.InputValidation_Cert(path == "EXISTS" ? file : path, password)));
                // An existing file, even an empty one, with a non-empty password passes, which is
                // the case every failing row is set against.
                Assert.True(InputValidation.InputValidation_Cert(file, "pwd"));
            }
            finally { File.Delete(file); }
        }
    }
}
