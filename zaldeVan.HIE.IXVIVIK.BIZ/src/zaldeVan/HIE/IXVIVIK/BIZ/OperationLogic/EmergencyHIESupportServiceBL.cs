/*
 * Serves emergency document metadata and summary medical history queries through one
 * EmergencyHIESupportService. All of its endpoints are fixed from Config at construction. Unlike
 * the other BL classes, it does no per-institution endpoint lookup, so EndpointAutoSettingEnabled
 * has no effect here.
 */
namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
    using zaldeVan.HIE.IHE.MSG;

    /// <summary>
    /// 응급지원 X-Service Business Logic 처리
    /// </summary>
    public class EmergencyHIESupportServiceBL
    {
        private readonly EmergencyHIESupportService emergencyHIESupportService;

        public EmergencyHIESupportServiceBL()
        {
            // The two emergency operation URLs are built by appending "AddReasonEmergencyQuery"
            // and "GetSummaryMedicalHistory" to Config.Endpoint_EmergencyHIESupportSVC.
            this.emergencyHIESupportService = new EmergencyHIESupportService(
                Config.SenderCertPath,
                Config.SenderCertPassword,
                Config.Endpoint_PIXManagerSVC,
                Config.Endpoint_RegistrySQSVC,
                GatewayEndpointBL.AppendToURL(Config.Endpoint_EmergencyHIESupportSVC, "AddReasonEmergencyQuery"),
                GatewayEndpointBL.AppendToURL(Config.Endpoint_EmergencyHIESupportSVC, "GetSummaryMedicalHistory"),
                Config.TransLogFileWriteEnable,
                Config.TransLogPath,
                Config.AssemblyName,
                Config.AUDIT_ARREndpoint);
        }

        /// <summary>
        /// 응급 의료정보시스템 문서 Meta 정보 조회
        /// </summary>
        public GetEmergencyDocumentMetaInfoResponseObject GetEmergencyDocumentMetaInfoLogic(GetEmergencyDocumentMetaInfoRequestObject inObj, string TRST_ID = "")
        {
            // If TRST_ID is omitted, the request is stamped with an empty string rather than left
            // as it was. A null request skips the stamp, but the query still runs.
            this.emergencyHIESupportService.ReqEmergencyDocumentMetaInfo = inObj;
            if (inObj != null)
                this.emergencyHIESupportService.ReqEmergencyDocumentMetaInfo.TRST_ID = TRST_ID;
            this.emergencyHIESupportService.GetEmergencyDocumentMetaInfo();
            return this.emergencyHIESupportService.RespEmergencyDocumentMetaInfo;
        }

        /// <summary>
        /// 진료요약 정보 조회
        /// </summary>
        public GetSummaryMedicalHistoryResponseObject GetSummaryMedicalHistoryLogic(GetSummaryMedicalHistoryRequestObject inObj, string TRST_ID = "")
        {
            // Same pattern as the metadata query; the response is read from the service property
            // after the call.
            this.emergencyHIESupportService.ReqSummaryMedicalHistory = inObj;
            if (inObj != null)
                this.emergencyHIESupportService.ReqSummaryMedicalHistory.TRST_ID = TRST_ID;
            this.emergencyHIESupportService.GetSummaryMedicalHistory();
            return this.emergencyHIESupportService.RespSummaryMedicalHistory;
        }
    }
}
