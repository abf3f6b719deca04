/*
 * Declares the COM-visible contract for referral-status, notification and attachment calls. Every
 * call takes the URL first, then the certificate path and password. Each has a longer overload
 * that adds logSaveEnable and logPath. The void calls are grouped with model properties that hold
 * request and response objects. AsJson overloads return a string, and only the two add operations
 * take requestJson. AddNotificationInfoAsXml takes requestXml instead.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [Guid("A24A2FF9-5AC9-49C9-B7C1-CAD9E09B9525")]
    [ComVisible(true)]
    public interface INotificationService
    {
        #region 1.IHE State

        void AddReferralStatus(string url, string senderCertPath, string senderCertPassword);
        void AddReferralStatus(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        void GetReferralStatusHistory(string url, string senderCertPath, string senderCertPassword);
        void GetReferralStatusHistory(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        void GetCurrentReferralStatus(string url, string senderCertPath, string senderCertPassword);
        void GetCurrentReferralStatus(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        void AddNotificationInfo(string url, string senderCertPath, string senderCertPassword);
        /// <summary>
        /// This is the only logging overload in this interface with an extra trailing parameter,
        /// useType_Xave. It has no short overload that carries that flag.
        /// </summary>
        void AddNotificationInfo(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath, bool useType_Xave);
        void GetNotificationInfo(string url, string senderCertPath, string senderCertPassword);
        void GetNotificationInfo(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        void GetAttachment(string url, string senderCertPath, string senderCertPassword);
        void GetAttachment(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);

        /// <summary>
        /// The single ReferralStatus type serves as the request model and as the response model for
        /// three different calls.
        /// </summary>
        ReferralStatus ReqModelAddReferralStatus { get; set; }
        ReferralStatus RespModelAddReferralStatus { get; set; }
        ReferralStatus RespModelGetReferralStatusHistory { get; set; }
        ReferralStatus RespModelGetCurrentReferralStatus { get; set; }
        /// <summary>
        /// The notification request reuses AddDocumentRequestObject, while its response property is
        /// a plain string rather than a model object.
        /// </summary>
        AddDocumentRequestObject ReqModelAddNotificationInfo { get; set; }
        string RespModelAddNotificationInfo { get; set; }
        /// <summary>
        /// Both collection responses are arrays, marshalled as SAFEARRAYs for COM callers.
        /// </summary>
        Notification_INOUT[] RespModelGetNotificationInfo { get; set; }
        Attachment_INOUT[] RespModelGetAttachment { get; set; }

        #endregion

        #region 2.XML Process
        string AddReferralStatusAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword);
        string AddReferralStatusAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        /// <summary>
        /// The history and current-status JSON calls take no requestJson. The only inputs they
        /// declare are the URL and certificate.
        /// </summary>
        string GetReferralStatusHistoryAsJson(string url, string senderCertPath, string senderCertPassword);
        string GetReferralStatusHistoryAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        string GetCurrentReferralStatusAsJson(string url, string senderCertPath, string senderCertPassword);
        string GetCurrentReferralStatusAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        string AddNotificationInfoAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword);
        string AddNotificationInfoAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        string GetNotificationInfoAsJson(string url, string senderCertPath, string senderCertPassword);
        string GetNotificationInfoAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        string GetAttachmentAsJson(string url, string senderCertPath, string senderCertPassword);
        string GetAttachmentAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        #endregion

        #region 3.XML to JSON Process
        /// <summary>
        /// This is the only member in the document that accepts its request as an XML string
        /// instead of JSON.
        /// </summary>
        string AddNotificationInfoAsXml(string requestXml, string url, string senderCertPath, string senderCertPassword);
        string AddNotificationInfoAsXml(string requestXml, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        #endregion
    }
}
