// Stand-in fix for serving the WSDL of 013's .svc files under Mono (what IIS/.NET WCF does on its own): the
// models are data contracts in the empty namespace, and Mono's ?wsdl page (HttpGetWsdl.GetMetadata) keys its
// schema table by target namespace, so a schema without one throws ArgumentNullException. This service behavior,
// named in 013's Web.config as the behavior extension "emptyNamespaceWsdl", gives such schemas and the imports
// of them "" for the first metadata request (when Mono builds the table) and puts null back after it.
// The site loads it from bin/Host.exe, where the host copies itself.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml.Schema;

public class EmptyNamespaceWsdl : BehaviorExtensionElement, IServiceBehavior, ICallContextInitializer
{
    bool done;

    public override Type BehaviorType { get { return typeof(EmptyNamespaceWsdl); } }
    protected override object CreateBehavior() { return new EmptyNamespaceWsdl(); }

    public void AddBindingParameters(ServiceDescription d, ServiceHostBase h, Collection<ServiceEndpoint> e, BindingParameterCollection p) { }
    public void Validate(ServiceDescription d, ServiceHostBase h) { }
    public void ApplyDispatchBehavior(ServiceDescription d, ServiceHostBase h)
    {
        foreach (ChannelDispatcher cd in h.ChannelDispatchers)
            foreach (EndpointDispatcher ed in cd.Endpoints)
                if (ed.ContractName == "IHttpGetHelpPageAndMetadataContract")
                    foreach (DispatchOperation op in ed.DispatchRuntime.Operations)
                        op.CallContextInitializers.Add(this);
    }

    public object BeforeInvoke(InstanceContext i, IClientChannel c, Message m)
    {
        var metadata = OperationContext.Current.Host.Extensions.Find<ServiceMetadataExtension>();
        lock (this)
        {
            if (done || metadata == null || metadata.Metadata == null) return null;
            done = true;
        }
        var documents = metadata.Metadata.MetadataSections.Select(s => s.Metadata).ToList();
        // The schemas of the section list, and those inside each WSDL document (ServiceDescription.Types.Schemas).
        var schemas = documents.OfType<XmlSchema>().Concat(documents.Where(x => !(x is XmlSchema)).SelectMany(x =>
        {
            var types = x.GetType().GetProperty("Types") == null ? null : x.GetType().GetProperty("Types").GetValue(x, null);
            var inner = types == null ? null : types.GetType().GetProperty("Schemas").GetValue(types, null) as IEnumerable;
            return inner == null ? Enumerable.Empty<XmlSchema>() : inner.OfType<XmlSchema>();
        })).ToList();
        var withoutNamespace = schemas.Where(s => s.TargetNamespace == null).ToList();
        var importsOfThem = schemas.SelectMany(s => s.Includes.OfType<XmlSchemaImport>()).Where(x => x.Namespace == null).ToList();
        withoutNamespace.ForEach(s => s.TargetNamespace = "");
        importsOfThem.ForEach(x => x.Namespace = "");
        return () =>
        {
            withoutNamespace.ForEach(s => s.TargetNamespace = null);
            importsOfThem.ForEach(x => x.Namespace = null);
        };
    }

    public void AfterInvoke(object state)
    {
        if (state != null) ((Action)state)();
    }
}
