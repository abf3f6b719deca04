/*
 * Forwards emergency-room document registration, emergency notification lookups and emergency list
 * inquiries to remote services. Registration goes through an EmergencyExchangeService kept in a
 * field, which is rebuilt with per-institution endpoints when Config.EndpointAutoSettingEnabled is
 * set. Both lookups build a GET URL from a configured or per-institution base, followed by the
 * current method's name and the caller's query string. Notification results have their
 * ExtensionData cleared before they are returned, and the list inquiry is sent directly through
 * RESTCall.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IHE.MSG;
using System;
using System.Linq;
using System.Reflection;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    public class EmergencyExchangeServiceBL
    {
        /// <summary>
        /// Carries the registration request and response and the notification result. AddDocument
        /// may replace it, and the replacement is kept for later calls, including
        /// GetNotificationInfo.
        /// </summary>
        private EmergencyExchangeService emergencyExchangeService;

        public EmergencyExchangeServiceBL()
        {
            // The default instance uses the configured provide-and-register endpoint and the
            // register endpoint with "AddNotificationInfo" appended.
            emergencyExchangeService = new EmergencyExchangeService(Config.SenderCertPath, Config.SenderCertPassword, Config.Endpoint_RepositoryPnRSVC, GatewayEndpointBL.AppendToURL(Config.Endpoint_RegisterSVC, "AddNotificationInfo"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
        }

        /// <summary>
        /// AddDocument
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public AddDocumentERResponseObject AddDocument(string TRST_ID, AddDocumentERRequestObject inObj, string institutionOid = null)
        {
            // With auto setting on, the institution OID must be non-empty and go through
            // ValidateInstitutionOid before a new service is built.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // The per-institution instance takes ProvideAndRegisterDocumentSetService and
                // AddNotificationInfoService. The notification URL is used as returned, without
                // the "AddNotificationInfo" suffix that the default constructor appends.
                emergencyExchangeService = new EmergencyExchangeService(Config.SenderCertPath, Config.SenderCertPassword,
                                                        GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ProvideAndRegisterDocumentSetService"),
                                                        GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "AddNotificationInfoService"),
                                                        Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
            }

            // Attached after the rebuild, so the request lands on the instance that runs
            // AddDocumentER.
            emergencyExchangeService.ReqModelAddDocumentER = inObj;
            if (inObj != null)
                emergencyExchangeService.ReqModelAddDocumentER.TRST_ID = TRST_ID;            
            emergencyExchangeService.AddDocumentER(true);

            return emergencyExchangeService.RespModelAddDocumentER;
        }

        /// <summary>
        /// GetNotificationInfo
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <param name="TRST_ID"></param>
        public NotificationER[] GetNotificationInfo(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            // The current method's name becomes the first path segment, so renaming this method
            // changes the request URL.
            System.Reflection.MethodBase method = System.Reflection.MethodBase.GetCurrentMethod();
            NotificationER[] responseModel = null;
            string tempURL = null;
            // The query is appended straight after the name: a reqQuery of "?id=5" gives
            // "GetNotificationInfo?id=5".
            string tempReqQuery = method.Name + reqQuery;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // The base is this institution's PullerService endpoint.
                tempURL = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PullerService"), tempReqQuery);
            }
            else
            {
                // The base is Config.Endpoint_PullerSVC.
                tempURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_PullerSVC, tempReqQuery);
            }

            // The call leaves its result on RespModelGetNotificationInfoER, which is read on the
            // next line.
            emergencyExchangeService.GetNotificationInfoER(tempURL, Config.SenderCertPath, Config.SenderCertPassword);
            responseModel = emergencyExchangeService.RespModelGetNotificationInfoER;
            // A null or empty array skips the cleanup and is returned unchanged.
            if (responseModel != null && responseModel.Any())
            {
                foreach (var nerObj in responseModel)
                {
                    // ExtensionData is cleared on every notification and on every non-null
                    // attachment before the array is returned; null attachment entries are
                    // skipped.
                    nerObj.ExtensionData = null;
                    if (nerObj.attachments != null && nerObj.attachments.Any())
                    {
                        foreach (var attchObj in nerObj.attachments)
                        {
                            if (attchObj != null)
                                attchObj.ExtensionData = null;
                        }
                    }
                }
            }
            return responseModel;
        }

        /// <summary>
        /// GetEgytListInfoInqire
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <param name="TRST_ID"></param>
        public EgytListInfoInqireResponseModel GetEgytListInfoInqire(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            System.Reflection.MethodBase method = System.Reflection.MethodBase.GetCurrentMethod();
            string reqUrl = null;
            // The path is "ErmctInfoInqire/" plus the method name and the query, so "?x=1" gives
            // "ErmctInfoInqire/GetEgytListInfoInqire?x=1".
            string fullReqQuery = "ErmctInfoInqire/" + method.Name + reqQuery;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // The base is this institution's SupportCommonService endpoint.
                reqUrl = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "SupportCommonService"), fullReqQuery);
            }
            else
            {
                // The base is Config.Endpoint_SupportCommonSVC. The GET request is then sent
                // through RESTCall with the sender certificate and TRST_ID, the certificate flags
                // are passed exactly as written, and the deserialized model is returned directly.
                reqUrl = GatewayEndpointBL.AppendToURL(Config.Endpoint_SupportCommonSVC, fullReqQuery);
            }

            // SEND REQUEST
            return RESTCall.RESTGetCall<EgytListInfoInqireResponseModel>(reqUrl, Config.SenderCertPath, Config.SenderCertPassword,
                                                                        TRST_ID: TRST_ID, remoteCertificateChainErrors: true, remoteCertificateNameMismatch: false, remoteCertificateNotAvailable: false);
        }
    }
}
