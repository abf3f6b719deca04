[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class RecipientServiceClient : System.ServiceModel.ClientBase<IRecipientService>, IRecipientService {
    
    public RecipientServiceClient() {
    }
    
    public RecipientServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public RecipientServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public RecipientServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public RecipientServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public void Notify(System.ServiceModel.Channels.Message request) {
        base.Channel.Notify(request);
    }
    
    public System.Threading.Tasks.Task NotifyAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.NotifyAsync(request);
    }
}
