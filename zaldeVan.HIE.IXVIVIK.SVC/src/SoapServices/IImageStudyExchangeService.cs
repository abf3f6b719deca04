/*
 * WCF contract for image-study exchange, mirroring the document-exchange operations with
 * IS-suffixed request and response types, plus a separate image-study lookup.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.ServiceModel;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    [ServiceContract(Namespace = "http://zaldeVan.HIE.XAVE.SVC/ImageStudyExchangeService")]
    public interface IImageStudyExchangeService
    {
        [OperationContract]
        AddDocumentISResponseObject AddDocumentIS(AddDocumentISRequestObject obj);

        [OperationContract]
        GetDocumentISResponseObject GetAttachmentIS(GetDocumentISRequestObject obj);

        [OperationContract]
        GetDocumentISResponseObject GetDocumentIS(GetDocumentISRequestObject obj);

        [OperationContract]
        GetDocumentMetaInfoISResponseObject GetDocumentMetaInfoIS(GetDocumentMetaInfoISRequestObject obj);

        /// <summary>
        /// Unlike the other operations here, this one returns a bare string instead of a typed
        /// response object.
        /// </summary>
        [OperationContract]
        string GetImageStudy(GetImageStudyRequestObject obj);
    }
}
