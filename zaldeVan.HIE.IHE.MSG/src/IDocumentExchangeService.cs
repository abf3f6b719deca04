/*
 * Declares the COM-visible contract for document operations: get, add, metadata query, cancel, CDA
 * generation and attachment retrieval. Each operation is offered in up to four forms. The first is
 * a request-model property with a parameterless call, with its response-model property grouped
 * further down. The second is a WithParam overload that returns void. The third and fourth are
 * AsJson and ReturnXml overloads that take requestJson and return a string. Certificate path and
 * password come before the service URLs in every overload that takes them. Each such form has a
 * longer overload ending in logSaveEnable, logPath and assemblyName.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG.XDSb;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG

{
    /// <summary>
    /// The Guid is the interface ID COM clients are registered against. Keep it stable and keep
    /// member order stable, because a dual interface exposes members in declaration order.
    /// </summary>
    [ComVisible(true)]
    [Guid("36C21F8C-A68A-4AF8-B8B0-ED18E65103E7")]
    public interface IDocumentExchangeService
    {
        #region 1.IHE State

        GetDocumentRequestObject ReqModelGetDocument { get; set; }
        void GetDocument();

        AddDocumentRequestObject ReqModelAddDocument { get; set; }
        void AddDocument();
        /// <summary>
        /// A COM type library has no overloading, so .NET exports the second AddDocument under a
        /// decorated name. Renaming or reordering overloads can therefore change the name a COM
        /// client has to call.
        /// </summary>
        void AddDocument(bool useType_Xave);

        GetDocumentMetaInfoRequestObject ReqModelGetDocumentMetaInfo { get; set; }
        void GetDocumentMetaInfo();

        CancelDocumentRequestObject ReqModelCancelDocument { get; set; }
        void CancelDocument();

        GenerateCDARequestObject ReqModelGenerateCDA { get; set; }
        void GenerateCDA();


        /// <summary>
        /// All five response-model properties are grouped here, away from their request properties.
        /// Each is exported as a get/put pair, so COM callers can also overwrite them.
        /// </summary>
        GetDocumentResponseObject RespModelGetDocument { get; set; }
        AddDocumentResponseObject RespModelAddDocument { get; set; }
        GetDocumentMetaInfoResponseObject RespModelGetDocumentMetaInfo { get; set; }
        CancelDocumentResponseObject RespModelCancelDocument { get; set; }
        GenerateCDAResponseObject RespModelGenerateCDA { get; set; }


        #endregion

        #region 2.XML Process

        /// <summary>
        /// The WithParam forms return void, so the call itself gives the caller no value back. The
        /// only declared holders of a result are the RespModel properties above. The AsJson forms
        /// instead return a string directly.
        /// </summary>
        void GetDocumentWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, string url_AddReferralStatusService);
        void GetDocumentWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, string url_AddReferralStatusService, bool logSaveEnable, string logPath, string assemblyName);
        string GetDocumentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, string url_AddReferralStatusService);
        string GetDocumentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, string url_AddReferralStatusService, bool logSaveEnable, string logPath, string assemblyName);

        void AddDocumentWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);
        void AddDocumentWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);
        string AddDocumentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);
        string AddDocumentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);

        void GetDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService);
        void GetDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName);
        string GetDocumentMetaInfoAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService);
        string GetDocumentMetaInfoAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// Cancel is the only operation here that pairs the update-document-set URL with the
        /// registry stored-query URL. Both are strings in that order, so swapping them still
        /// compiles.
        /// </summary>
        void CancelDocumentWithParam(string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService);
        void CancelDocumentWithParam(string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName);
        string CancelDocumentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService);
        string CancelDocumentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_UpdateDocumentSetService, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName);
        /// <summary>
        /// GenerateCDAAsJson is the only AsJson member here that takes no certificate or service
        /// URL, just requestJson and the optional logging arguments.
        /// </summary>
        string GenerateCDAAsJson(string requestJson);
        string GenerateCDAAsJson(string requestJson, bool logSaveEnable, string logPath, string assemblyName);
        #endregion
        #region 3.XML to JSON Process
        string GetDocumentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, string url_AddReferralStatusService);
        string GetDocumentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, string url_AddReferralStatusService, bool logSaveEnable, string logPath, string assemblyName);
        /// <summary>
        /// RetrieveDocumentSet에서 리턴되는 Attachment를 반환한다.
        /// </summary>
        void GetAttachment();

        /// <summary>
        /// Like AddDocument, this is the bool useType_Xave overload of a parameterless call. It is
        /// exported to COM under a decorated name.
        /// </summary>
        void GetAttachment(bool useType_Xave);
        /// <summary>
        /// The attachment forms take a single service URL: the retrieve-document-set URL, without
        /// the referral-status URL that the GetDocument forms also take.
        /// </summary>
        void GetAttachmentWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);
        void GetAttachmentWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);
        string GetAttachmentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);
        string GetAttachmentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);
        #endregion

        #region 4.XML Generate Process
        /// <summary>
        /// These members share the parameter shapes of AddDocumentAsJson and
        /// GetAttachmentReturnXml, even though they sit in a separate region.
        /// </summary>
        string AddDocumentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);
        string AddDocumentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);
        string GetAttachmentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);
        string GetAttachmentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);
        #endregion
    }
}
