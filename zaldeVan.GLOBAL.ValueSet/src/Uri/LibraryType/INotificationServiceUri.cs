/*
 * Declares six read-only string getters, one per notification operation: two Add operations and
 * four Get operations, two of which read referral status.
 */
namespace zaldeVan.GLOBAL.ValueSet.Uri.LibraryType
{
    public interface INotificationServiceUri
    {
        string pAddNotificationInfo { get; }
        string pAddReferralStatus { get; }
        string pGetAttachment { get; }
        string pGetCurrentReferralStatus { get; }
        string pGetNotificationInfo { get; }
        string pGetReferralStatusHistory { get; }
    }
}
