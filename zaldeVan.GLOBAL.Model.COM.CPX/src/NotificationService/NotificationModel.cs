/*
 * Contracts for a notification puller service: an attachment record, a referral status with its
 * task statuses, and the IPullerModel service contract whose DoWork takes them along with a
 * notification and a task status. Unlike the other models, these contracts sit in a named XML
 * namespace, so incoming elements must use it to bind. Both classes implement
 * IExtensibleDataObject, so elements they do not define survive a read and write cycle.
 */
namespace zaldeVan.GLOBAL.Model.COM.CPX.NotificationService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Attachment_INOUT", Namespace="http://schemas.datacontract.org/2004/07/zaldeVan.IHE.ITI.DSUB.Puller.SVC.Models")]
    [System.SerializableAttribute()]
    public class Attachment_INOUT : System.Runtime.Serialization.IExtensibleDataObject {
        
        /// <summary>
        /// DataContractSerializer fills this with unknown elements while reading and writes them
        /// back when serializing; it is not itself a data member.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string entryUuid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string regDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string repositoryUniqueId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string size { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string title { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string uniqueId { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ReferralStatus", Namespace="http://schemas.datacontract.org/2004/07/zaldeVan.IHE.ITI.DSUB.Puller.SVC.Models")]
    [System.SerializableAttribute()]
    public class ReferralStatus : System.Runtime.Serialization.IExtensibleDataObject {
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferralDocumentUniqueId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RepositoryId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.COM.CPX.NotificationService.TaskStatus[] TaskStatusInfo { get; set; }
    }
    
    /// <summary>
    /// ConfigurationName is the name client endpoint configuration must use to refer to this
    /// contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="NotificationService.IPullerModel")]
    public interface IPullerModel {
        
        /// <summary>
        /// Returns void but is not marked IsOneWay, so it is request-reply: the caller waits for
        /// the empty reply tagged with ReplyAction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPullerModel/DoWork", ReplyAction="http://tempuri.org/IPullerModel/DoWorkResponse")]
        void DoWork(Notification_INOUT notification, Attachment_INOUT attachment, TaskStatus taskStatus, ReferralStatus referralStatus);
    }
}
