[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IPullerService")]
public interface IPullerService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/wsn/bw-2/Puller/GetMessagesRequest", ReplyAction="http://docs.oasis-open.org/wsn/bw-2/Puller/GetMessagesResponse")]
    System.ServiceModel.Channels.Message Notify(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/wsn/bw-2/Puller/GetMessagesRequest", ReplyAction="http://docs.oasis-open.org/wsn/bw-2/Puller/GetMessagesResponse")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> NotifyAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/wsn/bw-2/Puller/GetReferralStatusRequest", ReplyAction="http://docs.oasis-open.org/wsn/bw-2/Puller/GetReferralStatusResponse")]
    System.ServiceModel.Channels.Message NotifyReferralStatus(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/wsn/bw-2/Puller/GetReferralStatusRequest", ReplyAction="http://docs.oasis-open.org/wsn/bw-2/Puller/GetReferralStatusResponse")]
    System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> NotifyReferralStatusAsync(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetNotificationInfoByUserID", ReplyAction="http://tempuri.org/IPullerService/GetNotificationInfoByUserIDResponse")]
    string GetNotificationInfoByUserID(string userID, string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetNotificationInfoByUserID", ReplyAction="http://tempuri.org/IPullerService/GetNotificationInfoByUserIDResponse")]
    System.Threading.Tasks.Task<string> GetNotificationInfoByUserIDAsync(string userID, string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetNotificationInfo", ReplyAction="http://tempuri.org/IPullerService/GetNotificationInfoResponse")]
    string GetNotificationInfo(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetNotificationInfo", ReplyAction="http://tempuri.org/IPullerService/GetNotificationInfoResponse")]
    System.Threading.Tasks.Task<string> GetNotificationInfoAsync(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetNotificationInfoByFlag", ReplyAction="http://tempuri.org/IPullerService/GetNotificationInfoByFlagResponse")]
    string GetNotificationInfoByFlag(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode, string flag);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetNotificationInfoByFlag", ReplyAction="http://tempuri.org/IPullerService/GetNotificationInfoByFlagResponse")]
    System.Threading.Tasks.Task<string> GetNotificationInfoByFlagAsync(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode, string flag);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/UpdateNotificationsFlag", ReplyAction="http://tempuri.org/IPullerService/UpdateNotificationsFlagResponse")]
    string UpdateNotificationsFlag(string notificationID, string uniqueID, string repositoryOid, string flag);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/UpdateNotificationsFlag", ReplyAction="http://tempuri.org/IPullerService/UpdateNotificationsFlagResponse")]
    System.Threading.Tasks.Task<string> UpdateNotificationsFlagAsync(string notificationID, string uniqueID, string repositoryOid, string flag);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetAttachment", ReplyAction="http://tempuri.org/IPullerService/GetAttachmentResponse")]
    string GetAttachment(int[] notificationIDs);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerService/GetAttachment", ReplyAction="http://tempuri.org/IPullerService/GetAttachmentResponse")]
    System.Threading.Tasks.Task<string> GetAttachmentAsync(int[] notificationIDs);
}
