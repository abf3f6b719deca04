/*
 * WCF service contract for document exchange. Each operation takes its own request object and
 * returns a typed response, covering adding, cancelling, fetching and describing documents, plus
 * generating and validating CDA.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/DocumentExchangeService")]
    public interface IDocumentExchangeService
    {
        [OperationContract]
        AddDocumentResponseObject AddDocument(AddDocumentRequestObject obj);

        [OperationContract]
        CancelDocumentResponseObject CancelDocument(CancelDocumentRequestObject obj);

        [OperationContract]
        GenerateCDAResponseObject GenerateCDA(GenerateCDARequestObject obj);

        /// <summary>
        /// GetAttachment and GetDocument share the same request and response types, so only the
        /// operation name tells the service which one is asked for.
        /// </summary>
        [OperationContract]
        GetDocumentResponseObject GetAttachment(GetDocumentRequestObject obj);

        [OperationContract]
        GetDocumentResponseObject GetDocument(GetDocumentRequestObject obj);

        [OperationContract]
        GetDocumentMetaInfoResponseObject GetDocumentMetaInfo(GetDocumentMetaInfoRequestObject obj);

        [OperationContract]
        ValidateCDAResponseObject ValidateCDA(ValidateCDARequestObject obj);
    }
}
