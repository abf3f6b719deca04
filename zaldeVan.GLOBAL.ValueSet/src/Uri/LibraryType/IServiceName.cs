/*
 * Declares thirteen read-only string getters, one per service name.
 */
namespace zaldeVan.GLOBAL.ValueSet.Uri.LibraryType
{
    /// <summary>
    /// Five members share names with IServiceUri: AddNotificationInfoService,
    /// DocumentSummaryService, PullerService, ReferralStatusService and SupportCommonService. The
    /// other eight have no matching getter there.
    /// </summary>
    public interface IServiceName
    {
        string pAddNotificationInfoService { get; }
        string pDocumentSummaryService { get; }
        string pPIXManagerService { get; }
        string pProvideAndRegisterConsentService { get; }
        string pProvideAndRegisterDocumentSetService { get; }
        string pPullerService { get; }
        string pReferralStatusService { get; }
        string pRegistryStoredQueryConsentService { get; }
        string pRegistryStoredQueryService { get; }
        string pRetrieveConsentService { get; }
        string pRetrieveDocumentSetService { get; }
        string pSupportCommonService { get; }
        string pUpdateDocumentSetService { get; }
    }
}
