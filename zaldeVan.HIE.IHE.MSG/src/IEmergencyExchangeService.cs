/*
 * Declares the COM-visible contract for emergency-document operations, covering three operation
 * groups. AddDocumentER follows the request/response model pattern, with WithParam, AsJson and
 * ReturnXml overloads that take certificates first and two service URLs. GetEgytListInfoInqire and
 * GetNotificationInfoER have no request property and no requestJson. Their calls take the URL
 * first, then the certificate path and password. Their logging overloads add logSaveEnable and
 * logPath but not assemblyName.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG.XDSb;
using System;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [Guid("EA564938-F02B-4033-B794-7F2E9E70955E")]
    [ComVisible(true)]
    public interface IEmergencyExchangeService
    {
        #region 1.IHE State


        /// <summary>
        /// The request and response model properties for AddDocumentER are the only model pair here
        /// that has a matching requestJson form.
        /// </summary>
        AddDocumentERRequestObject ReqModelAddDocumentER { get; set; }

        AddDocumentERResponseObject RespModelAddDocumentER { get; set; }

        #endregion

        #region 2.XML Process
        void AddDocumentERWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);
        void AddDocumentERWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);
        string AddDocumentERAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);
        string AddDocumentERAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// The response property type comes from a different model namespace than the other models.
        /// Its AsJson overloads take no requestJson, so nothing in their signature carries request
        /// data besides the URL and certificate.
        /// </summary>
        EgytListInfoInqireResponseModel RespModelGetEgytListInfoInqire { get; set; }
        void GetEgytListInfoInqire(string url, string senderCertPath, string senderCertPassword);
        void GetEgytListInfoInqire(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        /// <summary>
        /// 응급의료기관에 대한 기본정보를 리턴한다
        /// </summary>
        string GetEgytListInfoInqireAsJson(string url, string senderCertPath, string senderCertPassword);
        /// <summary>
        /// 응급의료기관에 대한 기본정보를 리턴한다
        /// </summary>
        string GetEgytListInfoInqireAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);

        /// <summary>
        /// This response property is an array, which COM interop marshals as a SAFEARRAY for COM
        /// clients.
        /// </summary>
        NotificationER[] RespModelGetNotificationInfoER { get; set; }
        void GetNotificationInfoER(string url, string senderCertPath, string senderCertPassword);
        void GetNotificationInfoER(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);  
        string GetNotificationInfoERAsJson(string url, string senderCertPath, string senderCertPassword);
        string GetNotificationInfoERAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        #endregion

        #region 3.XML to JSON Process

        string AddDocumentERReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService);
        string AddDocumentERReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterDocumentSetService, string url_AddNotificationInfoService, bool logSaveEnable, string logPath, string assemblyName);
        #endregion

        #region 4.XML Generate Process

        /// <summary>
        /// The parameterless AddDocumentER and its useType_Xave overload are placed in the generate
        /// region, apart from the AddDocumentER properties. Their exported COM names follow the
        /// overload decoration rule.
        /// </summary>
        void AddDocumentER();
        void AddDocumentER(bool useType_Xave);

        #endregion

    }
}
