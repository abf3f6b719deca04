namespace Client
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PIXManagerServiceClient : System.ServiceModel.ClientBase<IPIXManagerService>, IPIXManagerService
    {

        public PIXManagerServiceClient()
        {
        }

        public PIXManagerServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public PIXManagerServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PIXManagerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PIXManagerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public System.ServiceModel.Channels.Message PatientRegistryRecordAdded(System.ServiceModel.Channels.Message request)
        {
            return base.Channel.PatientRegistryRecordAdded(request);
        }

        public System.ServiceModel.Channels.Message PatientRegistryRecordRevised(System.ServiceModel.Channels.Message request)
        {
            return base.Channel.PatientRegistryRecordRevised(request);
        }

        public System.ServiceModel.Channels.Message PatientRegistryDuplicatesResolved(System.ServiceModel.Channels.Message request)
        {
            return base.Channel.PatientRegistryDuplicatesResolved(request);
        }

        public System.ServiceModel.Channels.Message PatientRegistryGetIdentifiersQuery(System.ServiceModel.Channels.Message request)
        {
            return base.Channel.PatientRegistryGetIdentifiersQuery(request);
        }
    }
}
