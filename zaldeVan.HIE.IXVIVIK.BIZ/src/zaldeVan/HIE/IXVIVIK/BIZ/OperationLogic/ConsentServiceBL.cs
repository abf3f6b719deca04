/*
 * Handles consent status queries and consent registration by filling a request model on one shared
 * ConsentService and invoking it. The service is built once per BL instance with fixed endpoints
 * from Config. When Config.EndpointAutoSettingEnabled is true, each call instead resolves
 * endpoints for the caller's institution through GatewayEndpointBL and uses the WithParam variant.
 * The result is read back from the service's response model property after the call.
 */
namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    using System;
    using zaldeVan.HIE.IHE.MSG;
    using zaldeVan.GLOBAL.Model.COM.CPX;

    public class ConsentServiceBL
    {
        /// <summary>
        /// Holds the request and response models across calls. Each Logic method overwrites its own
        /// request property before invoking the service.
        /// </summary>
        private readonly ConsentService consentService;

        public ConsentServiceBL()
        {
            // These fixed endpoints are used only when auto-setting is off. The audit endpoint is
            // supplied only here and is not passed again to the WithParam calls.
            this.consentService = new ConsentService(
                Config.SenderCertPath,
                Config.SenderCertPassword,
                Config.Endpoint_PIXManagerSVC,
                Config.Endpoint_ConsentRegistrySQSVC,
                Config.Endpoint_ConsentRepositoryPnRSVC,
                Config.TransLogFileWriteEnable,
                Config.TransLogPath,
                Config.AssemblyName,
                Config.AUDIT_ARREndpoint);
        }

        /// <summary>
        /// Stamps TRST_ID onto the request before the call. In auto-setting mode, institutionOid
        /// must be non-empty and pass ValidateInstitutionOid, or an exception is raised before any
        /// remote call. When auto-setting is off, institutionOid is ignored.
        /// </summary>
        public GetConsentStatusResponseObject GetConsentStatusLogic(string TRST_ID, GetConsentStatusRequestObject inObj, string institutionOid = null)
        {
            this.consentService.ReqModelGetConsentStatus = inObj;
            // A null request is still assigned and the call still proceeds; only the TRST_ID stamp
            // is skipped.
            if (inObj != null)
                this.consentService.ReqModelGetConsentStatus.TRST_ID = TRST_ID;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    // Thrown for null and "" alike; the message names the HTTP header the value is
                    // expected to come from.
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                    // Endpoints are looked up by service name for this institution. Here the PIX
                    // manager endpoint comes before the consent registry query endpoint, the
                    // reverse of the order the add-consent calls use, so copy arguments between
                    // calls with care.
                    this.consentService.GetConsentStatusWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RegistryStoredQueryConsentService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath,
                    Config.AssemblyName);
                }
            }
            else
            {
                // Uses the PIX manager and consent registry query endpoints given in the
                // constructor.
                this.consentService.GetConsentStatus();
            }

            return this.consentService.RespModelGetConsentStatus;
        }

        /// <summary>
        /// Same flow as GetConsentStatusLogic, but it registers a consent through the
        /// provide-and-register consent service.
        /// </summary>
        public AddConsentResponseObject AddConsentLogic(string TRST_ID, AddConsentRequestObject inObj, string institutionOid = null)
        {
            this.consentService.ReqModelAddConsent = inObj;
            if (inObj != null)
                this.consentService.ReqModelAddConsent.TRST_ID = TRST_ID;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                    // The provide-and-register consent endpoint comes before the PIX manager
                    // endpoint here.
                    this.consentService.AddConsentWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ProvideAndRegisterConsentService"),
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath,
                    Config.AssemblyName);
                }
            }
            else
            {
                this.consentService.AddConsent();
            }

            return this.consentService.RespModelAddConsent;
        }

        /// <summary>
        /// Same steps as AddConsentLogic, but it uses the temp request and response properties. The
        /// result is still typed AddConsentResponseObject.
        /// </summary>
        public AddConsentResponseObject AddConsentTempLogic(string TRST_ID, AddConsentRequestObject inObj, string institutionOid = null)
        {
            this.consentService.ReqModelAddConsentTemp = inObj;
            if (inObj != null)
                this.consentService.ReqModelAddConsentTemp.TRST_ID = TRST_ID;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                    this.consentService.AddConsentTempWithParam(
                    Config.SenderCertPath,
                    Config.SenderCertPassword,
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ProvideAndRegisterConsentService"),
                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PIXManagerService"),
                    Config.TransLogFileWriteEnable,
                    Config.TransLogPath,
                    Config.AssemblyName);
                }
            }
            else
            {
                this.consentService.AddConsentTemp();
            }

            return this.consentService.RespModelAddConsentTemp;
        }
    }
}
