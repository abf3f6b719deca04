/*
 * Builds an XML retrieve-document-set request from a list of document entries, one document
 * request per entry in list order, and returns it serialized through the shared XmlSerializer
 * helper.
 */
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using System.Collections.Generic;
using System.Linq;
using zaldeVan.GLOBAL.COM.UTIL;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    /// <summary>
    /// IHE_ITI_TF_Suppl_Vol2_3.47
    /// </summary>
    class RetrieveGenerator
    {
        public string CreateRetrieveMessage(List<DocumentEntryModel> models)
        {
            string retrieveMessage = string.Empty;
            List<RetrieveDocumentSetRequestTypeDocumentRequest> lstDocReq = new List<RetrieveDocumentSetRequestTypeDocumentRequest>();
            RetrieveDocumentSetRequestTypeDocumentRequest docReq;

            // Each entry contributes its document and repository identifiers; an empty list yields
            // a request whose DocumentRequest array is empty.
            foreach(DocumentEntryModel m in models)
            {
                docReq = new RetrieveDocumentSetRequestTypeDocumentRequest();
                docReq.DocumentUniqueId = m.DocumentUniqueId;
                docReq.RepositoryUniqueId = m.RepositoryID;
                // Home community is copied only when non-empty, so entries without one leave the
                // field unset rather than carrying an empty string.
                if (!string.IsNullOrEmpty(m.HomeCommunityID))
                {
                    docReq.HomeCommunityId = m.HomeCommunityID;
                }

                lstDocReq.Add(docReq);
            }

            var request = new RetrieveDocumentSetRequestType();
            request.DocumentRequest = lstDocReq.ToArray();

            retrieveMessage = XmlSerializer<RetrieveDocumentSetRequestType>.Serialize(request);

            return retrieveMessage;
        }
    }
}
