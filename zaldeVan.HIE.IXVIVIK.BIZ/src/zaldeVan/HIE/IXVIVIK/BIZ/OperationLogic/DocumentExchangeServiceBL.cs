/*
 * Routes CDA generation, document metadata queries, document registration, document and attachment
 * retrieval, cancellation and CDA validation to one DocumentExchangeService instance held in a
 * field. Most public methods place their request model on that service, stamp it with the caller's
 * TRST_ID, run the matching service call and return the response model the service leaves on
 * itself. When Config.EndpointAutoSettingEnabled is set, an institution OID is required and
 * endpoints are looked up per institution through GatewayEndpointBL. Those endpoints are either
 * passed to a WithParam call or built into a new service that replaces the field. CDA validation
 * runs locally through CdaValidatorLibrary rather than through a service call.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IHE.MSG;
using zaldeVan.HIE.HL7.CDA.Validator.Helper;
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using System;
using System.Reflection;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    public class DocumentExchangeServiceBL
    {
        /// <summary>
        /// Shared service object that carries both the request model going in and the response
        /// model coming out. AddDocumentLogic and GetAttachmentLogic may replace it with an
        /// instance built for one institution, and that replacement stays in place for later calls
        /// on this object.
        /// </summary>
        private DocumentExchangeService documentExchangeService;
        /// <summary>
        /// Local CDA validator, used only by ValidateCDA and created once along with this object.
        /// </summary>
        private CdaValidatorLibrary cdaValidatorLib = new CdaValidatorLibrary();

        /// <summary>
        /// Builds the default service from the configured endpoints, the sender certificate, the
        /// transaction log settings and the audit endpoint. These endpoints apply whenever auto
        /// endpoint setting is off.
        /// </summary>
        public DocumentExchangeServiceBL()
        {
            // The notification and referral status endpoints get "AddNotificationInfo" and
            // "AddReferralStatus" appended through GatewayEndpointBL.AppendToURL, while the other
            // endpoints are passed unchanged.
            documentExchangeService = new DocumentExchangeService(Config.SenderCertPath, Config.SenderCertPassword, Config.Endpoint_RegistrySQSVC, Config.Endpoint_RepositoryPnRSVC, Config.Endpoint_RepositoryRetSVC, Config.Endpoint_RegistryUpdateSVC, GatewayEndpointBL.AppendToURL(Config.Endpoint_RegisterSVC, "AddNotificationInfo"), GatewayEndpointBL.AppendToURL(Config.Endpoint_ReferralStatusSVC, "AddReferralStatus"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
        }

        #region IHE ITI-KOR-47(CDA 양식 생성 요청 처리)

        /// <summary>
        /// Runs CDA generation on the current service only; no institution OID is taken and no
        /// per-institution endpoint is chosen.
        /// </summary>
        public GenerateCDAResponseObject GenerateCDALogic(string TRST_ID, GenerateCDARequestObject inObj)
        {
            documentExchangeService.ReqModelGenerateCDA = inObj;
            // TRST_ID is stamped only when a request was given; a null request is still handed to
            // the service as it is.
            if (inObj != null)
                documentExchangeService.ReqModelGenerateCDA.TRST_ID = TRST_ID;            
            documentExchangeService.GenerateCDA();

            // The response is read from the service, so it is valid only after GenerateCDA has
            // run.
            return documentExchangeService.RespModelGenerateCDA;
        }

        #endregion

        #region IHE ITI-KOR-1(DMQ)

        /// <summary>
        /// GetDocumentMetaInfoLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public GetDocumentMetaInfoResponseObject GetDocumentMetaInfoLogic(string TRST_ID, GetDocumentMetaInfoRequestObject inObj, string institutionOid = null)
        {
            // The request is placed on the service before the endpoint checks, so it is already
            // set even if the institution OID check throws.
            documentExchangeService.ReqModelGetDocumentMetaInfo = inObj;
            if (inObj != null)
                documentExchangeService.ReqModelGetDocumentMetaInfo.TRST_ID = TRST_ID;

            if (Config.EndpointAutoSettingEnabled)
            {
                // With auto setting on, a null or empty institution OID stops the call with
                // ArgumentException before any endpoint lookup.
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Sends the query to this institution's RegistryStoredQueryService endpoint,
                // passing the certificate and log settings along with it instead of rebuilding the
                // service.
                documentExchangeService.GetDocumentMetaInfoWithParam(Config.SenderCertPath, Config.SenderCertPassword, GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RegistryStoredQueryService"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
            }else
            {
                // Uses the registry stored query endpoint given to the constructor.
                documentExchangeService.GetDocumentMetaInfo();
            }
            return documentExchangeService.RespModelGetDocumentMetaInfo;
        }

        #endregion

        #region IHE ITI-KOR-2(DAQ)

        /// <summary>
        /// AddDocumentLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public AddDocumentResponseObject AddDocumentLogic(string TRST_ID, AddDocumentRequestObject inObj, string institutionOid = null)
        {
            // Unlike the query methods, registration rebuilds the service when auto setting is on,
            // so the institution check and the rebuild come before the request is attached.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Only the provide-and-register and notification slots are filled. The registry
                // query, retrieve, update and referral status slots are null, so this instance
                // serves registration.
                documentExchangeService = new DocumentExchangeService(Config.SenderCertPath, Config.SenderCertPassword,
                                                    null,
                                                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ProvideAndRegisterDocumentSetService"),
                                                    null,
                                                    null,
                                                    GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "AddNotificationInfoService"),
                                                    null,
                                                    Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
            }

            // The request is attached after the possible rebuild; a request set on the old
            // instance would not reach the new one.
            documentExchangeService.ReqModelAddDocument = inObj;
            if (inObj != null)
                documentExchangeService.ReqModelAddDocument.TRST_ID = TRST_ID;
            documentExchangeService.AddDocument(true);

            return documentExchangeService.RespModelAddDocument;
        }

        #endregion

        #region IHE ITI-KOR-3(RDQ)

        /// <summary>
        /// GetDocumentLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public GetDocumentResponseObject GetDocumentLogic(string TRST_ID, GetDocumentRequestObject inObj, string institutionOid = null)
        {
            documentExchangeService.ReqModelGetDocument = inObj;
            if (inObj != null)
                documentExchangeService.ReqModelGetDocument.TRST_ID = TRST_ID;

            // Both branches choose the repository by RepositoryUniqueId. A request whose
            // RetrieveRequestObject.RepositoryUniqueId equals Config.ConsentRepositoryUniqueId
            // goes to a consent retrieve endpoint. Any other request, including a null one or one
            // without that id, goes to the document retrieve endpoint.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                // Per institution, the consent case uses RetrieveConsentService and every other
                // case uses RetrieveDocumentSetService. Both are paired with this institution's
                // ReferralStatusService URL plus "AddReferralStatus".
                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                //RDQ(Retrieve Document Service) 요청 처리
                if (inObj != null && inObj.RetrieveRequestObject != null && !string.IsNullOrEmpty(inObj.RetrieveRequestObject.RepositoryUniqueId) && inObj.RetrieveRequestObject.RepositoryUniqueId.Equals(Config.ConsentRepositoryUniqueId))
                {
                    //의료법 개정
                    //Config.ConsentRepositoryUniqueId 를 RepositoryUniqueId로 받은 경우 View Context Repository를 조회하고 그렇지 않다면 DocumentRepository를 조회 한다
                    documentExchangeService.GetDocumentWithParam(Config.SenderCertPath, Config.SenderCertPassword, GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RetrieveConsentService"), GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ReferralStatusService"), "AddReferralStatus"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
                }
                else
                {
                    //의료법 개정
                    //Config.ConsentRepositoryUniqueId 를 RepositoryUniqueId로 받은 경우가 아니라면 그냥 조회 Oid가 없음
                    documentExchangeService.GetDocumentWithParam(Config.SenderCertPath, Config.SenderCertPassword, GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RetrieveDocumentSetService"), GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ReferralStatusService"), "AddReferralStatus"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
                }
            }
            else
            {
                //RDQ(Retrieve Document Service) 요청 처리
                if (inObj != null && inObj.RetrieveRequestObject != null && !string.IsNullOrEmpty(inObj.RetrieveRequestObject.RepositoryUniqueId) && inObj.RetrieveRequestObject.RepositoryUniqueId.Equals(Config.ConsentRepositoryUniqueId))
                {
                    //의료법 개정
                    //Config.ConsentRepositoryUniqueId 를 RepositoryUniqueId로 받은 경우 View Context Repository를 조회하고 그렇지 않다면 DocumentRepository를 조회 한다
                    documentExchangeService.GetDocumentWithParam(Config.SenderCertPath, Config.SenderCertPassword, Config.Endpoint_ConsentRepositoryRetSVC, GatewayEndpointBL.AppendToURL(Config.Endpoint_ReferralStatusSVC, "AddReferralStatus"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
                }
                else
                {
                    //의료법 개정
                    //Config.ConsentRepositoryUniqueId 를 RepositoryUniqueId로 받은 경우가 아니라면 그냥 조회 Oid가 없음
                    documentExchangeService.GetDocument();
                }
            }

            // Without auto setting, the consent case uses Config.Endpoint_ConsentRepositoryRetSVC
            // with the configured referral status URL, and other requests fall back to GetDocument
            // with the constructor endpoints. In every case the result is read from
            // RespModelGetDocument.
            return documentExchangeService.RespModelGetDocument;
        }

        /// <summary>
        /// GetAttachmentLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        public GetDocumentResponseObject GetAttachmentLogic(string TRST_ID, GetDocumentRequestObject inObj, string institutionOid = null)
        {
            // Attachments share the GetDocument request and response models with GetDocumentLogic
            // but run through GetAttachment.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Only the retrieve slot is set, to this institution's RetrieveDocumentSetService;
                // there is no consent repository choice here as in GetDocumentLogic.
                documentExchangeService = new DocumentExchangeService(Config.SenderCertPath, Config.SenderCertPassword,
                        null,
                        null,
                        GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RetrieveDocumentSetService"),
                        null,
                        null,
                        null,
                        Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName, Config.AUDIT_ARREndpoint);
            }

            // Set after the possible rebuild, so the request reaches the instance that will run.
            documentExchangeService.ReqModelGetDocument = inObj;
            if (inObj != null)
                documentExchangeService.ReqModelGetDocument.TRST_ID = TRST_ID;
            documentExchangeService.GetAttachment(true);

            return documentExchangeService.RespModelGetDocument;
        }

        #endregion

        #region IHE ITI-KOR-49(CQQ)

        /// <summary>
        /// CancelDocumentLogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <param name="institutionOid"></param>
        /// <returns></returns>
        public CancelDocumentResponseObject CancelDocumentLogic(string TRST_ID, CancelDocumentRequestObject inObj, string institutionOid = null)
        {
            // The request is attached first and the endpoint branch follows, in the same order as
            // GetDocumentMetaInfoLogic.
            documentExchangeService.ReqModelCancelDocument = inObj;
            if (inObj != null)
                documentExchangeService.ReqModelCancelDocument.TRST_ID = TRST_ID;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");

                GatewayEndpointBL.ValidateInstitutionOid(institutionOid);

                // Cancellation takes two institution endpoints, UpdateDocumentSetService and then
                // RegistryStoredQueryService, passed in that order.
                documentExchangeService.CancelDocumentWithParam(Config.SenderCertPath, Config.SenderCertPassword, GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "UpdateDocumentSetService"), GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "RegistryStoredQueryService"), Config.TransLogFileWriteEnable, Config.TransLogPath, Config.AssemblyName);
            }
            else
            {
                // Uses the update and registry query endpoints given to the constructor.
                documentExchangeService.CancelDocument();
            }

            return documentExchangeService.RespModelCancelDocument;
        }

        #endregion

        #region SOAP Validator Libary Class

        #region CDA 정합성 검증 요청 처리

        /// <summary>
        /// ValidateCDALogic
        /// </summary>
        /// <param name="TRST_ID"></param>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public ValidateCDAResponseObject ValidateCDALogic(string TRST_ID, ValidateCDARequestObject inObj)
        {
            // The service object here only holds the request and response; ValidateCDA reads the
            // request back from it and validates locally.
            documentExchangeService.ReqModelValidateCDA = inObj;
            if (inObj != null)
                documentExchangeService.ReqModelValidateCDA.TRST_ID = TRST_ID;            

            ValidateCDA();
            // This response is set by ValidateCDA on success; if validation throws, nothing is
            // returned.
            return documentExchangeService.RespModelValidateCDA;
        }

        /// <summary>
        /// ValidateCDA
        /// </summary>
        private void ValidateCDA()
        {
            // Rejects unusable input and normalizes the insurer category and consent flags on the
            // request in place, before the validator sees them.
            InputValidation_ValidateCDA(documentExchangeService.ReqModelValidateCDA);
           
            ValidatedCDAResult validCdaObj = null;

            // A non-empty CDAXml string takes priority. CDAObject is validated only when CDAXml is
            // null or empty, so a request carrying both is checked as XML.
            if (!string.IsNullOrEmpty(documentExchangeService.ReqModelValidateCDA.CDAXml))
            {
                validCdaObj = cdaValidatorLib.ValidateCdaObject(documentExchangeService.ReqModelValidateCDA.CDAXml, documentExchangeService.ReqModelValidateCDA.InsurerCategory, documentExchangeService.ReqModelValidateCDA.HIRAPatConsentConfirm, documentExchangeService.ReqModelValidateCDA.HIRAMedStaffConsent);
            }
            else
            {
                validCdaObj = cdaValidatorLib.ValidateCdaObject(documentExchangeService.ReqModelValidateCDA.CDAObject, documentExchangeService.ReqModelValidateCDA.InsurerCategory, documentExchangeService.ReqModelValidateCDA.HIRAPatConsentConfirm, documentExchangeService.ReqModelValidateCDA.HIRAMedStaffConsent);
            }

            // A null result or an empty Result string is turned into a generic exception instead
            // of an empty response.
            if (validCdaObj == null || string.IsNullOrEmpty(validCdaObj.Result)
                || validCdaObj.Result.Equals("0") && validCdaObj.Result.Equals("1"))
            {
                throw new Exception("CDA Validator Libary Error");
            }

            // The response wraps the validator's result as it is.
            documentExchangeService.RespModelValidateCDA = new ValidateCDAResponseObject() { ValidatedCDAResult = validCdaObj };
            // After success the request slot is replaced with an empty model, so the validated
            // input is not kept on the shared service.
            documentExchangeService.ReqModelValidateCDA = new ValidateCDARequestObject();
        }

        /// <summary>
        /// Throws ArgumentException for unusable input and otherwise returns true. Along the way it
        /// rewrites InsurerCategory and the two HIRA flags on the object it is given.
        /// </summary>
        private static bool InputValidation_ValidateCDA(ValidateCDARequestObject obj)
        {
            if (obj == null)
                throw new ArgumentException("IsNullObject: ValidateCDARequestObject");

            // Only the case where both are null is rejected. An empty CDAXml passes this check,
            // and ValidateCDA then validates CDAObject instead.
            if (obj.CDAObject == null && obj.CDAXml == null)
                throw new ArgumentException("IsNullOrEmptyObject: Both CDAObject and CDAXml");

            if (!string.IsNullOrEmpty(obj.CDAXml))
            {
                // When TryParseXml returns false, malformed text fails here as an argument error
                // before it reaches the validator library.
                if (!XmlSerializer<object>.TryParseXml(obj.CDAXml))
                    throw new ArgumentException("InvalidParameter: CDAXml value is not XML format");
            }
            // Trimming and flag normalization happen only when an insurer category is present;
            // without one, both flags are passed on as received.
            if (!string.IsNullOrEmpty(obj.InsurerCategory))
            {
                obj.InsurerCategory = obj.InsurerCategory.Trim();

                // The comparison ignores case: "y" or "Y" becomes "Y", and anything else,
                // including null, empty or "yes", becomes "N".
                if (string.Compare(obj.HIRAPatConsentConfirm, "Y", true) == 0)
                {
                    obj.HIRAPatConsentConfirm = "Y";
                }
                else
                {
                    obj.HIRAPatConsentConfirm = "N";
                }
                // Same rule as the patient consent flag above.
                if (string.Compare(obj.HIRAMedStaffConsent, "Y", true) == 0)
                {
                    obj.HIRAMedStaffConsent = "Y";
                }
                else
                {
                    obj.HIRAMedStaffConsent = "N";
                }
            }

            return true;
        }

        #endregion

        #endregion
    }
}
