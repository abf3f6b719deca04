/*
 * Declares one read-only getter for each of five URI and name groups. Each getter is typed through
 * LibraryTypeUri rather than as the matching I-prefixed interface of this namespace.
 */
using zaldeVan.GLOBAL.ValueSet.Uri;

namespace zaldeVan.GLOBAL.ValueSet.Uri.LibraryType
{
    public interface ILibraryTypeUri
    {
        LibraryTypeUri.NotificationServiceUri pNotificationServiceUri { get; }
        LibraryTypeUri.ServiceName pServiceName { get; }
        LibraryTypeUri.ServiceUri pServiceUri { get; }
        LibraryTypeUri.StartUri pStartUri { get; }
        LibraryTypeUri.SupportCommonServiceUri pSupportCommonServiceUri { get; }
    }
}
