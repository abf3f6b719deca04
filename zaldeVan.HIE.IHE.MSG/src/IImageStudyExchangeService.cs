#region Using
using System;
using System.Runtime.InteropServices;

using zaldeVan.GLOBAL.Model.COM.CPX;

#endregion

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// The fixed Guid and the member order make up this interface's COM identity. Existing COM
    /// clients bind to it by vtable slot, so new members belong at the end, and a changed signature
    /// or Guid needs the callers re-registered and rebuilt.
    /// </summary>
    [Guid("4E15F0E4-8025-4D5F-B161-20D033AA8212")]
    [ComVisible(true)]
    public interface IImageStudyExchangeService
    {

        #region IHE
        /// <summary>
        /// 등록요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        string AddDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);

        /// <summary>
        /// 등록요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        string AddDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);

        /// <summary>
        /// 등록요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        string AddDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 등록요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_ProvideAndRegisterDocumentSetService"></param>
        string AddDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RegistryStoredQueryService"></param>
        string GetDocumentMetaInfoISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService);

        /// <summary>
        /// 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RegistryStoredQueryService"></param>
        string GetDocumentMetaInfoISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);

        /// <summary>
        /// 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);

        /// <summary>
        /// 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetDocumentISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetDocumentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 조회요청 / 파일첨부일경우 XDSDocumentEntry(metadata)에다가 Attachment={GUID}를 넣어줘야 함.
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetAttachmentISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);

        /// <summary>
        /// 조회요청 / 파일첨부일경우 XDSDocumentEntry(metadata)에다가 Attachment={GUID}를 넣어줘야 함.
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetAttachmentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);

        /// <summary>
        /// 조회요청 / 파일첨부일경우 XDSDocumentEntry(metadata)에다가 Attachment={GUID}를 넣어줘야 함.
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetAttachmentISAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 조회요청 / 파일첨부일경우 XDSDocumentEntry(metadata)에다가 Attachment={GUID}를 넣어줘야 함.
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_RetrieveDocumentSetService"></param>
        string GetAttachmentISReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// 이미지 스터디 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_HimeServer"></param>
        string GetImageStudyAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_HimeServer);

        /// <summary>
        /// 이미지 스터디 조회요청
        /// </summary>
        /// <param name="requestJson"></param>
        /// <param name="senderCertPath"></param>
        /// <param name="senderCertPassword"></param>
        /// <param name="url_HimeServer"></param>
        string GetImageStudyAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_HimeServer, bool logSaveEnable, string logPath, string assemblyName);
        #endregion

        #region Use SOAP
        /// <summary>
        /// The parameterless SOAP calls take no request or URL arguments. Any input has to be set
        /// on the model properties below before the call, and results are read back from them
        /// afterwards.
        /// </summary>
        void AddDocumentIS();

        /// <summary>
        /// COM has no overloading. The type library exporter gives each extra overload a suffixed
        /// name, such as AddDocumentIS_2, and COM callers must use those names. Reordering these
        /// overloads changes which name maps to which signature.
        /// </summary>
        void AddDocumentIS(bool useType_Xave);

        /// <summary>
        /// The WithParam variants take the certificate and endpoints as arguments. The request
        /// still comes from the matching ReqModel property rather than from a JSON string.
        /// </summary>
        void AddDocumentISWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);

        /// <summary>
        /// This overload adds logging. It takes a flag, a log path and an assembly name in the same
        /// trailing order as the JSON and XML methods above.
        /// </summary>
        void AddDocumentISWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// There is no separate attachment request or response property. Nothing in this contract
        /// shows which model properties the attachment calls read or fill.
        /// </summary>
        void GetAttachmentIS();

        void GetAttachmentIS(bool useType_Xave);

        /// <summary>
        /// The attachment retrieval uses the same RetrieveDocumentSetService endpoint as
        /// GetDocumentISWithParam. The only difference between them is the metadata note on the
        /// JSON attachment methods above.
        /// </summary>
        void GetAttachmentISWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);

        void GetAttachmentISWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// Unlike AddDocumentIS, GetAttachmentIS and GetImageStudy, this call has no useType_Xave
        /// overload.
        /// </summary>
        void GetDocumentMetaInfoIS();

        void GetDocumentMetaInfoISWithParam(string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService);

        void GetDocumentMetaInfoISWithParam(string senderCertPath, string senderCertPassword, string url_RegistryStoredQueryService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// This call also has no useType_Xave overload.
        /// </summary>
        void GetDocumentIS();

        void GetDocumentISWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService);

        void GetDocumentISWithParam(string senderCertPath, string senderCertPassword, string url_RetrieveDocumentSetService, bool logSaveEnable, string logPath, string assemblyName);

        void GetImageStudy();

        void GetImageStudy(bool useType_Xave);

        /// <summary>
        /// The image study calls take a single server URL instead of the named IHE service
        /// endpoints used by the document calls.
        /// </summary>
        void GetImageStudyWithParam(string senderCertPath, string senderCertPassword, string url_HimeServer);

        void GetImageStudyWithParam(string senderCertPath, string senderCertPassword, string url_HimeServer, bool logSaveEnable, string logPath, string assemblyName);

        #endregion

        /// <summary>
        /// These request and response pairs are read and written by the parameterless SOAP calls.
        /// The SOAP methods return void, so callers must read these properties after each call.
        /// </summary>
        AddDocumentISRequestObject ReqModelAddDocumentIS { get; set; }

        /// <summary>
        /// After AddDocumentIS or AddDocumentISWithParam, the result is read here.
        /// </summary>
        AddDocumentISResponseObject RespModelAddDocumentIS { get; set; }

        /// <summary>
        /// Set this before calling GetDocumentMetaInfoIS or GetDocumentMetaInfoISWithParam.
        /// </summary>
        GetDocumentMetaInfoISRequestObject ReqModelGetDocumentMetaInfoIS { get; set; }

        GetDocumentMetaInfoISResponseObject RespModelGetDocumentMetaInfoIS { get; set; }

        /// <summary>
        /// This request model serves GetDocumentIS and GetDocumentISWithParam.
        /// </summary>
        GetDocumentISRequestObject ReqModelGetDocumentIS { get; set; }

        GetDocumentISResponseObject RespModelGetDocumentIS { get; set; }

        /// <summary>
        /// The request model here is typed, but the matching response below is a plain string.
        /// </summary>
        GetImageStudyRequestObject ReqModelGetImageStudy { get; set; }

        /// <summary>
        /// Unlike the other Resp properties, this one is a string, not a typed response object.
        /// Callers must parse its content themselves.
        /// </summary>
        string RespModelGetImageStudy { get; set; }
    }
}
