/*
 * WCF contract for notifications and referral status. Adding a notification reuses the
 * document-exchange request type and returns a string, the read operations take a raw query
 * string, and the referral-status add passes ReferralStatus both in and out.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/NotificationService")]
    public interface INotificationService
    {
        [OperationContract]
        string AddNotificationInfo(AddDocumentRequestObject obj);

        /// <summary>
        /// These types are written fully qualified from the NotificationService sub-namespace,
        /// which the using directives at the top do not import.
        /// </summary>
        [OperationContract]
        zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus AddReferralStatus(zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus obj);

        [OperationContract]
        zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Attachment_INOUT[] GetAttachment(string reqQuery);

        [OperationContract]
        zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus GetCurrentReferralStatus(string reqQuery);

        [OperationContract]
        zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.Notification_INOUT[] GetNotificationInfo(string reqQuery);

        [OperationContract]
        zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.ReferralStatus GetReferralStatusHistory(string reqQuery);
    }
}
