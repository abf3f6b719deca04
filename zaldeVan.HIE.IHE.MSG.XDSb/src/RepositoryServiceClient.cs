using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using zaldeVan.GLOBAL.COM;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class RepositoryServiceClient : System.ServiceModel.ClientBase<IRepositoryService>, IRepositoryService
{
    
    public RepositoryServiceClient()
    {
    }

    public RepositoryServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName)
    {
    }

    public RepositoryServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }

    public RepositoryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress)
    {
    }
    
    public RepositoryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress)
    {
    }

    public System.ServiceModel.Channels.Message ProvideAndRegisterDocumentSet(System.ServiceModel.Channels.Message request)
    {
        return base.Channel.ProvideAndRegisterDocumentSet(request);
    }

    public System.ServiceModel.Channels.Message RetrieveDocumentSet(System.ServiceModel.Channels.Message request)
    {
        return base.Channel.RetrieveDocumentSet(request);
    }
}
