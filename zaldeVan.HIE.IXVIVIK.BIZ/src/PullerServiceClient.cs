[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class PullerServiceClient : System.ServiceModel.ClientBase<IPullerService>, IPullerService {
    
    public PullerServiceClient() {
    }
    
    public PullerServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public PullerServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public PullerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public PullerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public System.ServiceModel.Channels.Message Notify(System.ServiceModel.Channels.Message request) {
        return base.Channel.Notify(request);
    }
    
    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> NotifyAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.NotifyAsync(request);
    }
    
    public System.ServiceModel.Channels.Message NotifyReferralStatus(System.ServiceModel.Channels.Message request) {
        return base.Channel.NotifyReferralStatus(request);
    }
    
    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> NotifyReferralStatusAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.NotifyReferralStatusAsync(request);
    }
    
    public string GetNotificationInfoByUserID(string userID, string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode) {
        return base.Channel.GetNotificationInfoByUserID(userID, beginDateString, endDateString, patientName, reqInstituteOID, reqType, transferMode);
    }
    
    public System.Threading.Tasks.Task<string> GetNotificationInfoByUserIDAsync(string userID, string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode) {
        return base.Channel.GetNotificationInfoByUserIDAsync(userID, beginDateString, endDateString, patientName, reqInstituteOID, reqType, transferMode);
    }
    
    public string GetNotificationInfo(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode) {
        return base.Channel.GetNotificationInfo(beginDateString, endDateString, patientName, reqInstituteOID, reqType, transferMode);
    }
    
    public System.Threading.Tasks.Task<string> GetNotificationInfoAsync(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode) {
        return base.Channel.GetNotificationInfoAsync(beginDateString, endDateString, patientName, reqInstituteOID, reqType, transferMode);
    }
    
    public string GetNotificationInfoByFlag(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode, string flag) {
        return base.Channel.GetNotificationInfoByFlag(beginDateString, endDateString, patientName, reqInstituteOID, reqType, transferMode, flag);
    }
    
    public System.Threading.Tasks.Task<string> GetNotificationInfoByFlagAsync(string beginDateString, string endDateString, string patientName, string reqInstituteOID, string reqType, string transferMode, string flag) {
        return base.Channel.GetNotificationInfoByFlagAsync(beginDateString, endDateString, patientName, reqInstituteOID, reqType, transferMode, flag);
    }
    
    public string UpdateNotificationsFlag(string notificationID, string uniqueID, string repositoryOid, string flag) {
        return base.Channel.UpdateNotificationsFlag(notificationID, uniqueID, repositoryOid, flag);
    }
    
    public System.Threading.Tasks.Task<string> UpdateNotificationsFlagAsync(string notificationID, string uniqueID, string repositoryOid, string flag) {
        return base.Channel.UpdateNotificationsFlagAsync(notificationID, uniqueID, repositoryOid, flag);
    }
    
    public string GetAttachment(int[] notificationIDs) {
        return base.Channel.GetAttachment(notificationIDs);
    }
    
    public System.Threading.Tasks.Task<string> GetAttachmentAsync(int[] notificationIDs) {
        return base.Channel.GetAttachmentAsync(notificationIDs);
    }
}
