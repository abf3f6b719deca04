/*
 * Forwards image study metadata queries, image study registration, image study and attachment
 * retrieval, and IRM image study requests to an ImageStudyExchangeService held in a field. Each
 * method attaches its request with the caller's TRST_ID, runs the matching service call and
 * returns the response the service leaves on itself. With Config.EndpointAutoSettingEnabled, the
 * institution OID is required and checked. Query and retrieve calls then pass that institution's
 * endpoint to a WithParam call. Registration, attachment and IRM calls rebuild the service
 * instead, and the rebuilt instance stays in the field for later calls.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.HIE.IHE.MSG;
using zaldeVan.HIE.HL7.CDA.Validator.Helper;
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using System;
using System.Reflection;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    public class ImageStudyExchangeServiceBL
    {
        private ImageStudyExchangeService imageStudyExchangeService;

        public ImageStudyExchangeServiceBL()
        {
            // The IRM base comes from Config.Endpoint_IRM_DomainPortSVC with "/oauth/token"
            // removed. Replace removes every occurrence, so a value ending in "/oauth/token" loses
            // that suffix, and a value without it is passed unchanged.
            imageStudyExchangeService = new ImageStudyExchangeService(Config.SenderCertPath, Config.SenderCertPassword, Config.Endpoint_RegistrySQSVC, Config.Endpoint_RepositoryPnRSVC, Config.Endpoint_RepositoryRetSVC, GatewayEndpointBL.AppendToURL(Config.Endpoint_RegisterSVC, "AddNotificationInfo"), Config.Endpoint_IRM_DomainPortSVC.Replace("/oauth/token", string.Empty), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
        }

        #region IHE ITI-KOR-57(ISQ)

        /// <summary>
        /// GetDocumentMetaInfoISLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public GetDocumentMetaInfoISResponseObject GetDocumentMetaInfoISLogic(string TRST_ID, GetDocumentMetaInfoISRequestObject inObj, string institutionOid = null)
        {
            // The request is attached before the endpoint checks, as in the other query methods.
            imageStudyExchangeService.ReqModelGetDocumentMetaInfoIS = inObj;
            if (inObj != null)
                imageStudyExchangeService.ReqModelGetDocumentMetaInfoIS.TRST_ID = TRST_ID;            

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Sends the query to this institution's RegistryStoredQueryService without
                // rebuilding the service.
                imageStudyExchangeService.GetDocumentMetaInfoISWithParam(Config.SenderCertPath, Config.SenderCertPassword, GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RegistryStoredQueryService"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
            }
            else
            {
                // Uses the registry stored query endpoint given to the constructor.
                imageStudyExchangeService.GetDocumentMetaInfoIS();
            }
            return imageStudyExchangeService.RespModelGetDocumentMetaInfoIS;
        }

        #endregion

        #region IHE ITI-KOR-43(AIQ)

        /// <summary>
        /// AddDocumentISLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public AddDocumentISResponseObject AddDocumentISLogic(string TRST_ID, AddDocumentISRequestObject inObj, string institutionOid = null)
        {
            // Registration rebuilds the service, so the request is attached only after this block.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Only the provide-and-register and notification slots are filled; the query,
                // retrieve and IRM slots are null.
                imageStudyExchangeService = new ImageStudyExchangeService(Config.SenderCertPath, Config.SenderCertPassword,
                                                        null,
                                                        GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ProvideAndRegisterDocumentSetService"),
                                                        null,
                                                        GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "AddNotificationInfoService"),
                                                        null,
                                                        Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
            }

            // Set on the instance that will run, whether it is the rebuilt one or the one already
            // in the field.
            imageStudyExchangeService.ReqModelAddDocumentIS = inObj;
            if (inObj != null)
                imageStudyExchangeService.ReqModelAddDocumentIS.TRST_ID = TRST_ID;
            imageStudyExchangeService.AddDocumentIS(true);

            return imageStudyExchangeService.RespModelAddDocumentIS;
        }

        #endregion

        #region IHE ITI-KOR-45(RIQ)

        /// <summary>
        /// GetDocumentISLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public GetDocumentISResponseObject GetDocumentISLogic(string TRST_ID, GetDocumentISRequestObject inObj, string institutionOid = null)
        {
            imageStudyExchangeService.ReqModelGetDocumentIS = inObj;
            if (inObj != null)
                imageStudyExchangeService.ReqModelGetDocumentIS.TRST_ID = TRST_ID;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Sends the request to this institution's RetrieveDocumentSetService. Unlike
                // document retrieval, there is no consent repository branch.
                imageStudyExchangeService.GetDocumentISWithParam(Config.SenderCertPath, Config.SenderCertPassword, GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RetrieveDocumentSetService"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
            }
            else
            {
                // Uses the retrieve endpoint given to the constructor.
                imageStudyExchangeService.GetDocumentIS();
            }
            return imageStudyExchangeService.RespModelGetDocumentIS;
        }

        #endregion

        #region IHE ITI-KOR-67(ATQ)

        /// <summary>
        /// GetAttachmentISLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        public GetDocumentISResponseObject GetAttachmentISLogic(string TRST_ID, GetDocumentISRequestObject inObj, string institutionOid = null)
        {
            // Attachments reuse the GetDocumentIS request and response models but run
            // GetAttachmentIS.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Only the retrieve slot is set, to this institution's RetrieveDocumentSetService.
                imageStudyExchangeService = new ImageStudyExchangeService(Config.SenderCertPath, Config.SenderCertPassword,
                                                        null,
                                                        null,
                                                        GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RetrieveDocumentSetService"),
                                                        null,
                                                        null,
                                                        Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
            }

            // Set after the possible rebuild, so the new instance receives the request.
            imageStudyExchangeService.ReqModelGetDocumentIS = inObj;
            if (inObj != null)
                imageStudyExchangeService.ReqModelGetDocumentIS.TRST_ID = TRST_ID;
            imageStudyExchangeService.GetAttachmentIS(true);

            return imageStudyExchangeService.RespModelGetDocumentIS;
        }

        #endregion

        #region IRM

        /// <summary>
        /// IRM GetImageStudyLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public string GetImageStudyLogic(string TRST_ID, GetImageStudyRequestObject inObj, string institutionOid = null)
        {
            // Returns the service's RespModelGetImageStudy string rather than a response object.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // The institution OID is checked, but the rebuilt instance still takes its IRM
                // base from configuration, with "/oauth/token" removed. All four document endpoint
                // slots are null.
                imageStudyExchangeService = new ImageStudyExchangeService(Config.SenderCertPath, Config.SenderCertPassword,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        Config.Endpoint_IRM_DomainPortSVC.Replace("/oauth/token", string.Empty),
                                                        Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
            }

            // Attached after the rebuild, as in the other rebuilding methods.
            imageStudyExchangeService.ReqModelGetImageStudy = inObj;
            if (inObj != null)
                imageStudyExchangeService.ReqModelGetImageStudy.TRST_ID = TRST_ID;
            imageStudyExchangeService.GetImageStudy(true);

            return imageStudyExchangeService.RespModelGetImageStudy;
        }

        #endregion        
    }
}
