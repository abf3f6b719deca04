/*
 * Declares the COM-visible contract for two emergency support queries: emergency document metadata
 * and summary medical history. Each has a request property, a parameterless call and a response
 * property, plus WithParam, AsJson and ReturnXml overloads. Every overload takes the certificate
 * path and password first, then the service URLs. The longer overloads add logSaveEnable, logPath
 * and assemblyName.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [Guid("580B7E21-2879-42D7-8069-34EFE06C566B")]
    [ComVisible(true)]
    public interface IEmergencyHIESupportService
    {
        #region 1.IHE State

        /// <summary>
        /// These properties are named Req and Resp without Model, unlike the other service
        /// interfaces. Code that reaches them by name has to use these exact names.
        /// </summary>
        GetEmergencyDocumentMetaInfoRequestObject ReqEmergencyDocumentMetaInfo { get; set; }
        GetSummaryMedicalHistoryRequestObject ReqSummaryMedicalHistory { get; set; }
        void GetEmergencyDocumentMetaInfo();
        void GetSummaryMedicalHistory();

        GetEmergencyDocumentMetaInfoResponseObject RespEmergencyDocumentMetaInfo { get; set; }
        GetSummaryMedicalHistoryResponseObject RespSummaryMedicalHistory { get; set; }

        #endregion



        #region 2.XML Process
        /// <summary>
        /// Metadata overloads take three URLs in a fixed order: PIX manager, registry stored query,
        /// then add-reason emergency query. All are strings, so a misordered call still compiles.
        /// </summary>
        void GetEmergencyDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService);
        void GetEmergencyDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, bool logSaveEnable, string logPath, string assemblyName);
        string GetEmergencyDocumentMetaInfoAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService);
        string GetEmergencyDocumentMetaInfoAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// The summary-history overloads take a single service URL.
        /// </summary>
        void GetSummaryMedicalHistoryWithParam(string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService);
        void GetSummaryMedicalHistoryWithParam(string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName);
        string GetSummaryMedicalHistoryAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService);
        string GetSummaryMedicalHistoryAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName);

        #endregion


        #region 3.XML to JSON Process

        /// <summary>
        /// The ReturnXml forms repeat the AsJson parameter lists exactly, so both forms for an
        /// operation take the same inputs.
        /// </summary>
        string GetEmergencyDocumentMetaInfoReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService);
        string GetEmergencyDocumentMetaInfoReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, bool logSaveEnable, string logPath, string assemblyName);

        
        string GetSummaryMedicalHistoryReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService);
        string GetSummaryMedicalHistoryReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName);

        #endregion

    }
}
