using System.ServiceModel;
using System.ServiceModel.Channels;

/// <summary>
/// XDS.b Document Repository: ITI-41 Provide and Register Document Set-b and ITI-43 Retrieve
/// Document Set, untyped messages in and out (sync only, as RepositoryServiceClient needs).
/// </summary>
[ServiceContract(ConfigurationName = "IRepositoryService")]
public interface IRepositoryService
{
    [OperationContract(Action = "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-b", ReplyAction = "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-bResponse")]
    Message ProvideAndRegisterDocumentSet(Message request);

    [OperationContract(Action = "urn:ihe:iti:2007:RetrieveDocumentSet", ReplyAction = "urn:ihe:iti:2007:RetrieveDocumentSetResponse")]
    Message RetrieveDocumentSet(Message request);
}
