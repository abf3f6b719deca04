/*
 * Declares 21 read-only string getters, one per support operation, in no alphabetical order.
 * Nineteen are Get operations and two are Add operations.
 */
namespace zaldeVan.GLOBAL.ValueSet.Uri.LibraryType
{
    public interface ISupportCommonServiceUri
    {
        /// <summary>
        /// Medical-institution lookups come in five separate getters: this one, ByRepository,
        /// ForHiraIntf, 2 and Favorite. Endpoint lookups come in three: repository, service and
        /// gateway. pGetRepository is a different member from pGetRepositoryEndpoint.
        /// </summary>
        string pGetMedicalInstitution { get; }
        string pGetMedDept { get; }
        string pGetMedicalStaff { get; }
        string pGetCommonCode { get; }
        string pGetRepository { get; }
        string pGetMedicalInstitutionByRepository { get; }
        string pGetRepositoryEndpoint { get; }
        string pGetServiceEndpoint { get; }
        string pAddSMSMessage { get; }
        string pGetGatewayEndpoint { get; }
        string pGetFavoriteMedicalInstitution { get; }
        string pGetKostomTerminology { get; }
        string pGetMedicalInstitutionForHiraIntf { get; }
        string pGetPACSInfo { get; }
        string pGetEdiAtcMappingCode { get; }
        string pGetStrongPointList { get; }
        /// <summary>
        /// Hospital notices use three members: a list, a detail and an Add for history.
        /// </summary>
        string pGetNoticeListForHospital { get; }
        string pGetNoticeDetailForHospital { get; }
        string pAddNoticeForHospitalHistory { get; }
        string pGetMedicalInstitution2 { get; }
        string pGetEgytListInfoInqire { get; }
    }
}
