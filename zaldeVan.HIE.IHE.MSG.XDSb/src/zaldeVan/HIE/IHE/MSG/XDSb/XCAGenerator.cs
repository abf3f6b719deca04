/*
 * Rewrites existing query and retrieve messages for cross-community use: each is deserialized,
 * stamped with the given home community id and serialized back into a new XmlDocument, and the
 * input documents are only read.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using System.Xml;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    class XCAGenerator
    {

        public XmlDocument GenerateITI38Message(XmlDocument iti18MessageXml, string homeCommunityId)
        {
            var messageXml = new XmlDocument();
            string messageXmlString = string.Empty;

            var requestQuery = XmlSerializer<AdhocQueryRequest>.Deserialize(iti18MessageXml.InnerXml);
            // For the query, the id goes on the AdhocQuery's home attribute and replaces any value
            // already present.
            requestQuery.AdhocQuery.home = homeCommunityId;
            
            messageXmlString = XmlSerializer<AdhocQueryRequest>.Serialize(requestQuery);
            
            messageXml.LoadXml(messageXmlString);

            return messageXml;
        }

        public XmlDocument GenerateITI39Message(XmlDocument iti43MessageXml, string homeCommunityId)
        {
            var messageXml = new XmlDocument();
            string messageXmlString = string.Empty;

            var retrieveDocumnet = XmlSerializer<RetrieveDocumentSetRequestType>.Deserialize(iti43MessageXml.InnerXml);

            // For the retrieve request, every document request gets the same id, overwriting
            // whatever each one carried before.
            foreach (var doc in retrieveDocumnet.DocumentRequest)
            {
                doc.HomeCommunityId = homeCommunityId;
            }

            messageXmlString = XmlSerializer<RetrieveDocumentSetRequestType>.Serialize(retrieveDocumnet);

            messageXml.LoadXml(messageXmlString);
            return messageXml;
        }
    }
}
