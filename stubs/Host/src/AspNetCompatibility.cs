// Stand-in for what IIS gives WCF in ASP.NET compatibility mode (013's Web.config, aspNetCompatibilityEnabled):
// Mono's WCF runs each .svc operation on another thread without HttpContext.Current, which 013's ControllerBase
// reads (client address for the logs). This service behavior, named in 013's Web.config as the behavior extension
// "aspNetCompatibility", sets HttpContext.Current for the call to the ASP.NET request that carried the message.
// The site loads it from bin/Host.exe, where the host copies itself.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

public class AspNetCompatibility : BehaviorExtensionElement, IServiceBehavior, ICallContextInitializer
{
    public override Type BehaviorType { get { return typeof(AspNetCompatibility); } }
    protected override object CreateBehavior() { return new AspNetCompatibility(); }

    public void AddBindingParameters(ServiceDescription d, ServiceHostBase h, Collection<ServiceEndpoint> e, BindingParameterCollection p) { }
    public void Validate(ServiceDescription d, ServiceHostBase h) { }
    public void ApplyDispatchBehavior(ServiceDescription d, ServiceHostBase h)
    {
        foreach (ChannelDispatcher cd in h.ChannelDispatchers)
            foreach (EndpointDispatcher ed in cd.Endpoints)
                foreach (DispatchOperation op in ed.DispatchRuntime.Operations)
                    op.CallContextInitializers.Add(this);
    }

    // Mono's request context (Channels.Http.HttpRequestContext) holds the ASP.NET context as Context.Source.
    public object BeforeInvoke(InstanceContext i, IClientChannel c, Message m)
    {
        if (OperationContext.Current == null || OperationContext.Current.RequestContext == null) return null;
        object rc = OperationContext.Current.RequestContext;
        var contextProperty = rc.GetType().GetProperty("Context");
        object info = contextProperty == null ? null : contextProperty.GetValue(rc, null);
        var sourceProperty = info == null ? null : info.GetType().GetProperty("Source");
        HttpContext.Current = sourceProperty == null ? null : sourceProperty.GetValue(info, null) as HttpContext;
        return HttpContext.Current;
    }

    public void AfterInvoke(object state)
    {
        if (state != null) HttpContext.Current = null;
    }
}
