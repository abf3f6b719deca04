[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class RegistryServiceClient : System.ServiceModel.ClientBase<IRegistryService>, IRegistryService {
    
    public RegistryServiceClient() {
    }
    
    public RegistryServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public RegistryServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public RegistryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public RegistryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public System.ServiceModel.Channels.Message RegisterDocumentSet(System.ServiceModel.Channels.Message request) {
        return base.Channel.RegisterDocumentSet(request);
    }

    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> RegisterDocumentSetAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.RegisterDocumentSetAsync(request);
    }

    public System.ServiceModel.Channels.Message RegistryStoredQuery(System.ServiceModel.Channels.Message request) {
        return base.Channel.RegistryStoredQuery(request);
    }

    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> RegistryStoredQueryAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.RegistryStoredQueryAsync(request);
    }

    public System.ServiceModel.Channels.Message UpdateDocumentSet(System.ServiceModel.Channels.Message request) {
        return base.Channel.UpdateDocumentSet(request);
    }

    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> UpdateDocumentSetAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.UpdateDocumentSetAsync(request);
    }

    public System.ServiceModel.Channels.Message PatientRegistryRecordAdded(System.ServiceModel.Channels.Message request) {
        return base.Channel.PatientRegistryRecordAdded(request);
    }

    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> PatientRegistryRecordAddedAsync(System.ServiceModel.Channels.Message request) {
        return base.Channel.PatientRegistryRecordAddedAsync(request);
    }

    public System.ServiceModel.Channels.Message PatientRegistryRecordRevised(System.ServiceModel.Channels.Message request)
    {
        return base.Channel.PatientRegistryRecordRevised(request);
    }

    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> PatientRegistryRecordRevisedAsync(System.ServiceModel.Channels.Message request)
    {
        return base.Channel.PatientRegistryRecordRevisedAsync(request);
    }

    public System.ServiceModel.Channels.Message PatientRegistryDuplicatesResolved(System.ServiceModel.Channels.Message request)
    {
        return base.Channel.PatientRegistryDuplicatesResolved(request);
    }

    public System.Threading.Tasks.Task<System.ServiceModel.Channels.Message> PatientRegistryDuplicatesResolvedAsync(System.ServiceModel.Channels.Message request)
    {
        return base.Channel.PatientRegistryDuplicatesResolvedAsync(request);
    }

    public string WarmUpDB() {
        return base.Channel.WarmUpDB();
    }

    public System.Threading.Tasks.Task<string> WarmUpDBAsync() {
        return base.Channel.WarmUpDBAsync();
    }
}
