/*
 * WCF service contract for a document registry whose operations take and return raw Message
 * objects, so callers build and read the SOAP envelope themselves. Each operation is matched by
 * its WS-Addressing Action: document set registration, stored query and update, three HL7 v3
 * patient registry messages, and a parameterless warm-up call.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;

[ServiceContract(ConfigurationName="IRegistryService"), GeneratedCode("System.ServiceModel", "4.0.0.0")]
public interface IRegistryService
{
    [OperationContract(Action="urn:ihe:iti:2007:RegisterDocumentSet-b", ReplyAction="urn:ihe:iti:2007:RegisterDocumentSet-bResponse")]
    Message RegisterDocumentSet(Message request);
    [OperationContract(Action="urn:ihe:iti:2007:RegistryStoredQuery", ReplyAction="urn:ihe:iti:2007:RegistryStoredQueryResponse")]
    Message RegistryStoredQuery(Message request);
    [OperationContract(Action="urn:ihe:iti:2010:UpdateDocumentSet", ReplyAction="urn:ihe:iti:2010:UpdateDocumentSetResponse")]
    Message UpdateDocumentSet(Message request);
    /// <summary>
    /// The three patient registry operations share one ReplyAction, so their replies are told apart
    /// only by the request that produced them.
    /// </summary>
    [OperationContract(Action="urn:hl7-org:v3:PRPA_IN201301UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    Message PatientRegistryRecordAdded(Message request);
    [OperationContract(Action="urn:hl7-org:v3:PRPA_IN201302UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    Message PatientRegistryRecordRevised(Message request);
    [OperationContract(Action="urn:hl7-org:v3:PRPA_IN201304UV02", ReplyAction="urn:hl7-org:v3:MCCI_IN000002UV01")]
    Message PatientRegistryDuplicatesResolved(Message request);
    /// <summary>
    /// This is the only operation with a tempuri.org Action and a typed string result instead of a
    /// Message.
    /// </summary>
    [OperationContract(Action="http://tempuri.org/IRegistryService/WarmUpDB", ReplyAction="http://tempuri.org/IRegistryService/WarmUpDBResponse")]
    string WarmUpDB();
}
