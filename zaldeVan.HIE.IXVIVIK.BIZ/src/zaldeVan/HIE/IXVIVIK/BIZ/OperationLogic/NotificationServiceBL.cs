/*
 * Forwards notification, attachment and referral status requests to a remote service over REST and
 * returns the deserialized replies. Every method builds its URL the same way. The method's own
 * name, plus the query string for GETs, is appended to either a per-institution gateway endpoint
 * or a fixed endpoint from Config. Config.EndpointAutoSettingEnabled decides which one is used.
 * GET methods call RESTCall.RESTGetCall with the sender certificate from Config, while the two Add
 * methods fill a NotificationService request object and read its response property. Before a reply
 * is returned, ExtensionData is cleared on the result and on its nested items.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.IHE.MSG;
using System;
using System.Linq;
using System.Reflection;
using NSNotification = zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    /// <summary>
    /// 알림 서비스 비지니스 로직
    /// </summary>
    public class NotificationServiceBL
    {
        /// <summary>
        /// 알림 리스트 조회
        /// </summary>
        /// <param name="reqQuery">알림 리스트 조회 요청 정보</param>
        /// <param name="institutionOid">기관 OID</param>
        /// <returns>알림 리스트 조회 결과</returns>
        // GET: NotificationService/GetNotificationInfo
        public NSNotification.Notification_INOUT[] GetNotificationInfo(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            // GetCurrentMethod supplies this method's name as the URL path segment, so renaming
            // the method changes the remote path that is called.
            MethodBase method = MethodBase.GetCurrentMethod();
            NSNotification.Notification_INOUT[] getResult = null;

            string serviceURL = string.Empty;

            // No separator is added between the name and reqQuery, so 'GetNotificationInfo' +
            // '?id=7' gives 'GetNotificationInfo?id=7', and a null or empty reqQuery leaves just
            // the method name.
            var subPath = method.Name + reqQuery;

            // In auto-setting mode the endpoint depends on the caller's institution, so a missing
            // institutionOid is rejected before any network call. Otherwise the fixed
            // Config.Endpoint_PullerSVC is used and institutionOid is ignored.
            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    // The OID is validated first and only then used to look up this institution's
                    // PullerService gateway endpoint, to which subPath is appended.
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    serviceURL = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PullerService"), subPath);
                }
            }
            else
            {
                serviceURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_PullerSVC, subPath);
            }

            // The sender certificate path and password from Config are passed together with the
            // caller's TRST_ID.
            getResult = RESTCall.RESTGetCall<NSNotification.Notification_INOUT[]>(serviceURL
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);

            // A null or empty reply is returned as is. Otherwise ExtensionData is cleared on each
            // notification and on each non-null attachment, so data the deserializer kept for
            // members it did not map is not handed back to the caller.
            if (getResult != null && getResult.Any())
            {
                foreach (var notification in getResult)
                {
                    notification.ExtensionData = null;
                    if (notification.attachments != null && notification.attachments.Any())
                    {
                        foreach (var attachment in notification.attachments)
                        {
                            if (attachment != null)
                            {
                                attachment.ExtensionData = null;
                            }
                        }
                    }
                }
            }

            return getResult;
        }

        /// <summary>
        /// 첨부파일 조회
        /// </summary>
        /// <param name="reqQuery">첨부파일 조회 요청 정보</param>
        /// <param name="institutionOid">기관 OID</param>
        /// <returns>첨부파일 조회 결과</returns>
        //GET: NotificationService/GetAttachment
        public NSNotification.Attachment_INOUT[] GetAttachment(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            // Uses the same routing as GetNotificationInfo: the PullerService gateway or
            // Config.Endpoint_PullerSVC as the base, with this method's name and reqQuery as the
            // path.
            MethodBase method = MethodBase.GetCurrentMethod();
            NSNotification.Attachment_INOUT[] getResult = null;

            string serviceURL = string.Empty;

            var subPath = method.Name + reqQuery;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    serviceURL = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "PullerService"), subPath);
                }
            }
            else
            {
                serviceURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_PullerSVC, subPath);
            }

            getResult = RESTCall.RESTGetCall<NSNotification.Attachment_INOUT[]>(serviceURL
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);


            // Each non-null attachment has its ExtensionData cleared, while null entries in the
            // array are skipped and stay in the result.
            if (getResult != null && getResult.Any())
            {
                foreach (var attachment in getResult)
                {
                    if (attachment != null)
                    {
                        attachment.ExtensionData = null;
                    }
                }
            }

            return getResult;
        }

        /// <summary>
        /// 알림 정보 추가
        /// </summary>
        /// <param name="inObj">알림 추가 요청 정보</param>
        /// <param name="institutionOid">기관 OID</param>
        /// <returns>알림 추가 결과</returns>
        //POST: NotificationService/AddNotificationInfo
        public string AddNotificationInfo(AddDocumentRequestObject inObj, string TRST_ID = "", string institutionOid = null)
        {
            MethodBase method = MethodBase.GetCurrentMethod();            
            string responseResult = string.Empty;            
            string serviceURL = string.Empty;

            // The path is only the method name, because the data is sent through the request
            // object below rather than a query string.
            var subPath = method.Name;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    // Unlike the other methods, the auto-setting branch uses the
                    // AddNotificationInfoService gateway endpoint as the whole URL without
                    // appending subPath. The fixed branch, by contrast, appends the method name to
                    // Config.Endpoint_RegisterSVC.
                    serviceURL = GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "AddNotificationInfoService");
                }                
            }
            else
            {
                //이종 시스템 (EHR -> zaldeVan)
                serviceURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_RegisterSVC, subPath);
            }

            // The request model must be assigned before AddNotificationInfo is called, and the
            // reply can only be read from RespModelAddNotificationInfo after that call returns.
            var req = new NotificationService();
            req.ReqModelAddNotificationInfo = inObj;
            // TRST_ID is copied onto the request model behind a null check, so a null inObj does
            // not throw here and is still assigned as the request model.
            if (inObj != null) { req.ReqModelAddNotificationInfo.TRST_ID = TRST_ID; }
            // The transaction log switch and path from Config are passed along with the
            // certificate settings.
            req.AddNotificationInfo(serviceURL, Config.SenderCertPath, Config.SenderCertPassword
                                        , Config.TransLogFileWriteEnable, Config.TransLogPath, true);            

            return req.RespModelAddNotificationInfo;
        }

        /// <summary>
        /// 알림 처리상태 추가
        /// </summary>
        /// <param name="inObj">알림 처리상태 추가 요청 정보</param>
        /// <param name="institutionOid">기관 OID</param>
        /// <returns>알림 처리상태 저장 결과</returns>
        //POST: NotificationService/AddReferralStatus
        public NSNotification.ReferralStatus AddReferralStatus(NSNotification.ReferralStatus inObj, string TRST_ID = "", string institutionOid = null)
        {
            // Routing follows the other methods: the ReferralStatusService gateway in auto mode
            // and Config.Endpoint_ReferralStatusSVC otherwise, with the method name appended in
            // both cases.
            MethodBase method = MethodBase.GetCurrentMethod();     
            NSNotification.ReferralStatus responseResult = null;
            string serviceURL = string.Empty;

            var subPath = method.Name;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    serviceURL = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ReferralStatusService"), subPath);
                }
            }
            else
            {
                //이종 시스템 (EHR -> zaldeVan)
                serviceURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_ReferralStatusSVC, subPath);
            }
            
            // The request object carries inObj in and the reply out, and
            // RespModelAddReferralStatus is read only after AddReferralStatus has returned.
            var req = new NotificationService();
            req.ReqModelAddReferralStatus = inObj;
            req.AddReferralStatus(serviceURL, Config.SenderCertPath, Config.SenderCertPassword
                                        , Config.TransLogFileWriteEnable, Config.TransLogPath);
            responseResult = req.RespModelAddReferralStatus;

            // When a reply exists, ExtensionData is cleared on it and on each non-null
            // TaskStatusInfo entry. A null TaskStatusInfo is left as null and a null reply is
            // returned unchanged.
            if (responseResult != null)
            {
                responseResult.ExtensionData = null;
                if (responseResult.TaskStatusInfo != null)
                {
                    foreach (var taskStatus in responseResult.TaskStatusInfo)
                    {
                        if (taskStatus != null)
                        {
                            taskStatus.ExtensionData = null;
                        }
                    }
                }
            }

            return responseResult;
        }

        /// <summary>
        /// 알림 처리상태 이력 조회
        /// </summary>
        /// <param name="reqQuery">알림 처리상태 이력 조회 요청 정보</param>
        /// <param name="institutionOid">기관 OID</param>
        /// <returns>알림 처리상태 이력 조회 결과</returns>
        //GET: NotificationService/GetReferralStatusHistory
        public NSNotification.ReferralStatus GetReferralStatusHistory(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            // Shares the ReferralStatusService routing with AddReferralStatus, but appends
            // reqQuery to the path and fetches with a GET.
            MethodBase method = MethodBase.GetCurrentMethod();
            NSNotification.ReferralStatus getResult = null;

            string serviceURL = string.Empty;
            
            var subPath = method.Name + reqQuery;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    serviceURL = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ReferralStatusService"), subPath);
                }
            }
            else
            {
                serviceURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_ReferralStatusSVC, subPath);
            }

            getResult = RESTCall.RESTGetCall<NSNotification.ReferralStatus>(serviceURL
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);


            // Clearing follows the same pattern as AddReferralStatus: first the top-level
            // ExtensionData, then each non-null task status entry.
            if (getResult != null)
            {
                getResult.ExtensionData = null;
                if (getResult.TaskStatusInfo != null)
                {
                    foreach (var taskStatus in getResult.TaskStatusInfo)
                    {
                        if (taskStatus != null)
                        {
                            taskStatus.ExtensionData = null;
                        }
                    }
                }
            }

            return getResult;
        }

        /// <summary>
        /// 알림 현재 처리상태 조회
        /// </summary>
        /// <param name="reqQuery">알림 현재 처리상태 조회 요청 정보</param>
        /// <param name="institutionOid">기관 OID</param>
        /// <returns>알림 현재 처리상태 조회 결과</returns>
        //GET: NotificationService/GetCurrentReferralStatus
        public NSNotification.ReferralStatus GetCurrentReferralStatus(string reqQuery, string TRST_ID = "", string institutionOid = null)
        {
            // Differs from GetReferralStatusHistory only in the path segment, which here is
            // GetCurrentReferralStatus followed by reqQuery.
            MethodBase method = MethodBase.GetCurrentMethod();
            NSNotification.ReferralStatus getResult = null;

            string serviceURL = string.Empty;
            
            var subPath = method.Name + reqQuery;

            if (Config.EndpointAutoSettingEnabled)
            {
                if (string.IsNullOrEmpty(institutionOid))
                {
                    throw new ArgumentException("IsNullOrEmptyParameter: HttpHeaders/InstitutionOid");
                }
                else
                {
                    GatewayEndpointBL.ValidateInstitutionOid(institutionOid);
                    serviceURL = GatewayEndpointBL.AppendToURL(GatewayEndpointBL.GetMyGatewayServiceEndpoint(institutionOid, "ReferralStatusService"), subPath);
                }
            }
            else
            {
                serviceURL = GatewayEndpointBL.AppendToURL(Config.Endpoint_ReferralStatusSVC, subPath);
            }

            getResult = RESTCall.RESTGetCall<NSNotification.ReferralStatus>(serviceURL
                                                                                     , Config.SenderCertPath, Config.SenderCertPassword
                                                                                     , TRST_ID, true);


            // The returned ReferralStatus is cleaned the same way as in the history query before
            // it goes back to the caller.
            if (getResult != null)
            {
                getResult.ExtensionData = null;
                if (getResult.TaskStatusInfo != null)
                {
                    foreach (var taskStatus in getResult.TaskStatusInfo)
                    {
                        if (taskStatus != null)
                        {
                            taskStatus.ExtensionData = null;
                        }
                    }
                }
            }

            return getResult;
        }
    }
}
