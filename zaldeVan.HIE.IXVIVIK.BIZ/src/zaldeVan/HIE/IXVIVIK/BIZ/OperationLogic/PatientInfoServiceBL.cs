/*
 * Runs patient identity queries through one PatientInfoService built from Config settings. Each
 * public method puts the request on that service's ReqModel and stamps it with TRST_ID. When
 * Config.EndpointAutoSettingEnabled is set, it resolves the PIXManagerService endpoint for the
 * caller's institution through GatewayEndpointBL; otherwise it uses the endpoint given at
 * construction. The answer is read back from RespModel, so calls on one instance read and
 * overwrite the same shared state.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IHE.MSG;
using System;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    public class PatientInfoServiceBL
    {
        /// <summary>
        /// Holds the request and response between the ReqModel assignment, the service call and the
        /// RespModel read in each method.
        /// </summary>
        readonly PatientInfoService patientInfoService;

        public PatientInfoServiceBL()
        {
            // Config.Endpoint_PIXManagerSVC is the endpoint used when auto setting is off; the
            // WithParam calls pass their own resolved endpoint instead.
            this.patientInfoService = new PatientInfoService(
                Config.SenderCertPath,
                Config.SenderCertPassword,
                Config.Endpoint_PIXManagerSVC,
                Config.TransLogFileWriteEnable,
                Config.TransLogPath, Config.AssemblyName,
                Config.AUDIT_ARREndpoint);
        }

        public string GetMPIIdLogic(string TRST_ID, GetMPIIdRequestObject inObj, string institutionOid = null)
        {
            // A null inObj is still assigned and the call still runs; only the TRST_ID stamp is
            // skipped.
            this.patientInfoService.ReqModel = inObj;

            if (inObj != null)
            {
                this.patientInfoService.ReqModel.TRST_ID = TRST_ID;
            }

            if (Config.EndpointAutoSettingEnabled)
            {
                // The OID is required only in auto-setting mode and is checked for digits-and-dots
                // form before any endpoint lookup or network call. Surrounding whitespace passes
                // validation, but the lookup matches on the untrimmed string.
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                // GetMyGatewayServiceEndpoint may return a cached fallback URL after a failed
                // refresh instead of throwing, so this call can go to a gateway that was not
                // confirmed today.
                patientInfoService.GetMPIIdWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath, Config.AssemblyName);
            }
            else
            {
                this.patientInfoService.GetMPIId();
            }

            // RespModel holds whatever the last service call on this instance stored.
            return this.patientInfoService.RespModel;
        }

        /// <summary>
        /// Same flow as GetMPIIdLogic with an SSN-based request, still resolved against
        /// PIXManagerService.
        /// </summary>
        public string GetMPIIdBySSNLogic(string TRST_ID, GetMPIIdBySSNRequestObject inObj, string institutionOid = null)
        {
            this.patientInfoService.ReqModel = inObj;

            if (inObj != null)
            {
                this.patientInfoService.ReqModel.TRST_ID = TRST_ID;
            }

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                patientInfoService.GetMPIIdBySSNWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath, Config.AssemblyName);
            }
            else
            {
                this.patientInfoService.GetMPIIdBySSN();
            }

            return this.patientInfoService.RespModel;
        }

        /// <summary>
        /// Same flow with GetSSNRequestObject and the GetSSN calls.
        /// </summary>
        public string GetSSNLogic(string TRST_ID, GetSSNRequestObject inObj, string institutionOid = null)
        {
            this.patientInfoService.ReqModel = inObj;

            if (inObj != null)
            {
                this.patientInfoService.ReqModel.TRST_ID = TRST_ID;
            }

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                patientInfoService.GetSSNWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath,
                    Config.AssemblyName);
            }
            else
            {
                this.patientInfoService.GetSSN();
            }

            return this.patientInfoService.RespModel;
        }

        /// <summary>
        /// Same flow with GetPatientIdRequestObject and the GetPatientId calls.
        /// </summary>
        public string GetPatientIdLogic(string TRST_ID, GetPatientIdRequestObject inObj, string institutionOid = null)
        {
            this.patientInfoService.ReqModel = inObj;

            if (inObj != null)
            {
                this.patientInfoService.ReqModel.TRST_ID = TRST_ID;
            }

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                this.patientInfoService.GetPatientIdWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath,
                    Config.AssemblyName);
            }
            else
            {
                this.patientInfoService.GetPatientId();
            }

            return this.patientInfoService.RespModel;
        }
    }

}
