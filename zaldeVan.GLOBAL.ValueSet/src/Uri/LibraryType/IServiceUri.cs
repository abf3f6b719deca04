/*
 * Declares read-only string getters for five services, each named like a member of IServiceName.
 */
namespace zaldeVan.GLOBAL.ValueSet.Uri.LibraryType
{
    public interface IServiceUri
    {
        string pAddNotificationInfoService { get; }
        string pDocumentSummaryService { get; }
        string pPullerService { get; }
        string pReferralStatusService { get; }
        string pSupportCommonService { get; }
    }
}
