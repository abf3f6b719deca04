/*
 * Fetches a patient's medical history and self health-care information through a
 * DocumentSummaryService. Each method first builds the operation URL by appending its own method
 * name to a base endpoint. The base is Config.Endpoint_CdaMergerSVC, or, when endpoint
 * auto-setting is on, the institution's "DocumentSummaryService" gateway entry once the
 * institution OID passes validation. Certificate and logging settings are handed over on each call
 * rather than at construction.
 */
namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    using System;
    using System.Reflection;
    using zaldeVan.GLOBAL.Model.COM.CPX;
    using zaldeVan.HIE.IHE.MSG;

    public class DocumentSummaryServiceBL
    {
        private readonly DocumentSummaryService documentSummaryService;

        public DocumentSummaryServiceBL()
        {
            this.documentSummaryService = new DocumentSummaryService(Config.AssemblyName, Config.AUDIT_ARREndpoint);
        }

        public GetMedicalHistoryResponseObject GetMedicalHistory(GetMedicalHistoryRequestObject inObj, string TRST_ID, string institutionOid = null)
        {
            // The name read through reflection is appended to the endpoint, so renaming this
            // method changes which remote operation it reaches.
            MethodBase currentMethodInfo = MethodBase.GetCurrentMethod();

            this.documentSummaryService.ReqModelGetMedicalHistory = inObj;
            // A null request skips only the TRST_ID stamp; the remote call still runs.
            if (inObj != null)
                this.documentSummaryService.ReqModelGetMedicalHistory.TRST_ID = TRST_ID;

            string Endpoint_CdaMergerSVC_temp = null;
            // Here the name is "GetMedicalHistory", so the URL is AppendToURL(base,
            // "GetMedicalHistory").
            string currentMethodName = currentMethodInfo.Name;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    // Raised before any remote call when auto-setting is on and no OID was
                    // supplied.
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    Endpoint_CdaMergerSVC_temp = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "DocumentSummaryService"), currentMethodName);
                }
            }
            else
            {
                // institutionOid is not consulted on this path.
                Endpoint_CdaMergerSVC_temp = GatewayEndpointBL.AppendToURL(Config.Endpoint_CdaMergerSVC, currentMethodName);
            }

            // The response is read back from the service's property once this call returns.
            this.documentSummaryService.GetMedicalHistory(
                Endpoint_CdaMergerSVC_temp,
                Config.SenderCertPath,
                Config.SenderCertPassword,
                Config.TransLogFileWriteEnable,
                Config.TransLogPath);

            return this.documentSummaryService.RespModelGetMedicalHistory;
        }

        public GetSelfHealthCareInformationResponseObject GetSelfHealthCareInformation(GetSelfHealthCareInformationRequestObject inObj, string TRST_ID, string institutionOid = null)
        {
            // Same steps as GetMedicalHistory; here reflection yields
            // "GetSelfHealthCareInformation" as the appended name.
            MethodBase currentMethodInfo = MethodBase.GetCurrentMethod();

            this.documentSummaryService.ReqModelGetSelfHealthCareInformation = inObj;
            if (inObj != null)
                this.documentSummaryService.ReqModelGetSelfHealthCareInformation.TRST_ID = TRST_ID;

            string Endpoint_CdaMergerSVC_temp = null;
            string currentMethodName = currentMethodInfo.Name;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    Endpoint_CdaMergerSVC_temp = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "DocumentSummaryService"), currentMethodName);
                }
            }
            else
            {
                Endpoint_CdaMergerSVC_temp = GatewayEndpointBL.AppendToURL(Config.Endpoint_CdaMergerSVC, currentMethodName);
            }

            this.documentSummaryService.GetSelfHealthCareInformation(
                Endpoint_CdaMergerSVC_temp,
                Config.SenderCertPath,
                Config.SenderCertPassword,
                Config.TransLogFileWriteEnable,
                Config.TransLogPath);
            
            return this.documentSummaryService.RespModelGetSelfHealthCareInformation;
        }
    }
}
