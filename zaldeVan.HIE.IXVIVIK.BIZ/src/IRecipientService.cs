[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IRecipientService")]
public interface IRecipientService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/wsn/bw-2/NotificationConsumer/Notify", ReplyAction="http://tempuri.org/IRecipientService/NotifyResponse")]
    void Notify(System.ServiceModel.Channels.Message request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://docs.oasis-open.org/wsn/bw-2/NotificationConsumer/Notify", ReplyAction="http://tempuri.org/IRecipientService/NotifyResponse")]
    System.Threading.Tasks.Task NotifyAsync(System.ServiceModel.Channels.Message request);
}
