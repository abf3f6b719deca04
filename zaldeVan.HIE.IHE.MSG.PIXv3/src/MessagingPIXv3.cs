/*
 * Public entry point for building, sending and reading PIX v3 messages. Each Generate* method
 * passes its strings to the shared PIXGenerator and returns the XML it produces. Each *SOAP
 * variant loads that XML into an XmlDocument and wraps it in a SOAP 1.2 WS-Addressing message with
 * the matching action constant. Each Transaction* method passes a request string, endpoint URL,
 * certificate path and password to LibraryManager and returns the string it gets back, and the
 * Extract* methods parse replies through the shared PIXExtractor. A full round trip calls
 * generate, then transaction, then extract.
 */
using System.Xml;
using System.ServiceModel.Channels;

using zaldeVan.GLOBAL.Model.COM.Vocabulary;

using zaldeVan.HIE.IHE.MSG.PIXv3.Generator;
using zaldeVan.HIE.IHE.MSG.PIXv3.Extractor;
using static zaldeVan.HIE.IHE.MSG.PIXv3.Service.PIXManagerServiceLibrary;


namespace zaldeVan.HIE.IHE.MSG.PIXv3
{
    public class MessagingPIXv3
    {
        #region FEED
        /// <summary>
        /// Both objects are created with the instance and reused by every Generate* and Extract*
        /// call on it.
        /// </summary>
        PIXGenerator PIXGen = new PIXGenerator();
        PIXExtractor PIXExt = new PIXExtractor();
        /// <summary>
        /// The feed XML comes straight from PIXGen.GeneratePIXFeedMessage; the local variable only
        /// holds it on the way out.
        /// </summary>
        public string GenerateITI44FeedMessage(string localPatientId, string organizationId,
            string fullName, string gender, string birth, string ssn)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXFeedMessage(localPatientId, organizationId, fullName, gender, birth, ssn);

            return messageDocument;
        }

        /// <summary>
        /// This variant takes assigning authority, sender and receiver OIDs and an address instead
        /// of ssn, and passes them on in the same order to GeneratePIXFeedMessage2.
        /// </summary>
        public string GeneraeITI44FeedMessage2(string localPatientId, string assigningAuthorityOID, string organizationId,
            string senderOID, string receiverOID,
            string fullName, string gender, string birth, string addr)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXFeedMessage2(localPatientId, assigningAuthorityOID, organizationId, senderOID, receiverOID,
                fullName, gender, birth, addr);

            return messageDocument;
        }

        public Message GenerateITI44FeedMessageSOAP(string localPatientId, string organizationId,
            string fullName, string gender, string birth, string ssn)
        {
            Message messageSOAP = null;
            XmlDocument paylodDoc = new XmlDocument();

            string payloadDocument = GenerateITI44FeedMessage(localPatientId, organizationId, fullName, gender, birth, ssn);
            // LoadXml throws an XmlException if the generated string is not well-formed XML, so in
            // that case no SOAP message is created.
            paylodDoc.LoadXml(payloadDocument);

            // The XmlNodeReader over the loaded document becomes the message body. The feed,
            // update and merge SOAP builders differ only in the payload and the action constant
            // passed here.
            messageSOAP = Message.CreateMessage(MessageVersion.Soap12WSAddressing10,
                VocWSAction.ITI44Feed_Action, new XmlNodeReader(paylodDoc));

            return messageSOAP; ;
        }
        #endregion
        #region UPDATE
        /// <summary>
        /// Builds the update keyed by mpiId and mpiOID, together with the person fields and
        /// senderOID, through GeneratePIXUpdateMessage.
        /// </summary>
        public string GenerateITI44UpdateMessage(string mpiId, string mpiOID, string name,
            string gender, string birth, string ssn, string senderOID)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXUpdateMessage(mpiId, mpiOID, name, gender, birth, ssn, senderOID);

            return messageDocument;
        }

        public string GenerateITI44UpdateMessage2(string localPatientId, string assigningAuthorityOID, string organizationId,
            string senderOID, string receiverOID,
            string fullName, string gender, string birth, string addr)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXUpdateMessage2(localPatientId, assigningAuthorityOID, organizationId, senderOID, receiverOID,
                fullName, gender, birth, addr);

            return messageDocument;
        }

        /// <summary>
        /// Follows the same steps as the feed SOAP builder, but with the update payload and
        /// ITI44Update_Action.
        /// </summary>
        public Message GenerateITI44UpdateMessageSOAP(string mpiId, string mpiOID, string name,
            string gender, string birth, string ssn, string senderOID)
        {
            Message messageSOAP = null;
            XmlDocument payloadDoc = new XmlDocument();

            string payloadDocument = GenerateITI44UpdateMessage(mpiId, mpiOID, name, gender, birth, ssn, senderOID);
            payloadDoc.LoadXml(payloadDocument);

            messageSOAP = Message.CreateMessage(MessageVersion.Soap12WSAddressing10,
                VocWSAction.ITI44Update_Action, new XmlNodeReader(payloadDoc));

            return messageSOAP;
        }
        #endregion
        #region MERGE
        /// <summary>
        /// Passes mpiId, mpiOID, name, senderOID and targetMPIId to GeneratePIXMergeMessage in that
        /// order.
        /// </summary>
        public string GenerateITI44MergeMessage(string mpiId, string mpiOID, string name,
            string senderOID, string targetMPIId)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXMergeMessage(mpiId, mpiOID, name, senderOID, targetMPIId);

            return messageDocument;
        }

        /// <summary>
        /// This variant gives both identifiers as extension/root pairs, the second as
        /// incorrectExtension and incorrectRoot, and adds receiverOID.
        /// </summary>
        public string GenerateITI44MergeMessage2(string extension, string root, string name,
            string senderOID, string receiverOID, string incorrectExtension, string incorrectRoot)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXMergeMessage2(extension, root, name, senderOID, receiverOID, incorrectExtension, incorrectRoot);

            return messageDocument;
        }

        public Message GenerateITI44MergeMessageSOAP(string mpiId, string mpiOID, string name,
            string senderOID, string targetMPIId)
        {
            Message messageSOAP = null;
            PIXGenerator pixGenerator = new PIXGenerator();
            XmlDocument payloadDoc = new XmlDocument();

            // The payload is built through GenerateITI44MergeMessage, which uses the shared
            // PIXGen.
            string payloadDocument = GenerateITI44MergeMessage(mpiId, mpiOID, name, senderOID, targetMPIId);
            payloadDoc.LoadXml(payloadDocument);

            messageSOAP = Message.CreateMessage(MessageVersion.Soap12WSAddressing10,
                VocWSAction.ITI44Merge_Action, new XmlNodeReader(payloadDoc));

            return messageSOAP;
        }
        #endregion

        /// <summary>
        /// The feed, update and merge transactions take the same five arguments and differ only in
        /// which LibraryManager method receives them. TRST_ID is optional.
        /// </summary>
        public string TransactionITI44Feed(string requestMessage, string endPointURL,
         string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            string responseMessage = string.Empty;
            responseMessage = LibraryManager.PatientRegistryRecordAdded(requestMessage, endPointURL, 
                senderCertificatePath, certPassword, TRST_ID);
            return responseMessage;
        }

        public string TransactionITI44Update(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID="")
        {
            string responseMessage = string.Empty;
            responseMessage = LibraryManager.PatientRegistryRecordRevised(requestMessage, endPointURL, 
                senderCertificatePath, certPassword, TRST_ID);
            return responseMessage;
        }

        public string TransactionITI44Merge(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID="")
        {
            string responseMessage = string.Empty;
            responseMessage = LibraryManager.PatientRegistryDuplicatesResolved(requestMessage, endPointURL, 
                senderCertificatePath, certPassword, TRST_ID);
            return responseMessage;
        }

        /// <summary>
        /// Parses the reply with PIXExt.ExtractPIXFeedResMessage. This is the only ITI44 response
        /// reader the class offers, whether the request was a feed, an update or a merge.
        /// </summary>
        public string ExtractITI44ResponseResult(string responseMessage)
        {
            string result = string.Empty;
            result = PIXExt.ExtractPIXFeedResMessage(responseMessage);

            return result;
        }

        #region QUERY
        /// <summary>
        /// Query by the patient's local id and the OID of the organization that issued it.
        /// </summary>
        public string GenerateITI45Message(string patientLocalId, string organizationID)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXQueryMessage(patientLocalId, organizationID);

            return messageDocument;
        }
        public string GenerateITI45Message2(string patientLocalId, string assigningAuthorityOID, 
            string senderOID, string receiverOID)
        {
            string messageDocument = string.Empty;

            messageDocument = PIXGen.GeneratePIXQueryMessage2(patientLocalId, assigningAuthorityOID,
                senderOID, receiverOID);

            return messageDocument;
        }
        public string GenerateITI45MessageBySSN(string ssn)
        {
            string messageDocument = string.Empty;
            string organizaionOID = "1.2.410.100110.40.1.3.1.1";    //건강보험관리공단의 주민번호 OID
            // Reuses the local-id query with the ssn in place of a local id and a fixed OID as the
            // organization, so the query asks for the ssn under that authority.
            messageDocument = PIXGen.GeneratePIXQueryMessage(ssn, organizaionOID);

            return messageDocument;
        }
        /// <summary>
        /// Always wraps the first query variant, GenerateITI45Message, with ITI45_Action; the 2
        /// variant has no SOAP wrapper here.
        /// </summary>
        public Message GenerateITI45MessageSOAP(string patientLocalId, string organizationID)
        {
            Message messageSOAP = null;
            XmlDocument payloadDoc = new XmlDocument();

            string payloadDocument = GenerateITI45Message(patientLocalId, organizationID);
            payloadDoc.LoadXml(payloadDocument);

            messageSOAP = Message.CreateMessage(MessageVersion.Soap12WSAddressing10,
                VocWSAction.ITI45_Action, new XmlNodeReader(payloadDoc));

            return messageSOAP;
        }
        public string TransactionITI45(string requestMessage, string endPointURL,
            string senderCertificatePath, string certPassword, string TRST_ID="")
        {
            string responseMessage = string.Empty;
            // Request, endpoint and certificate arguments are passed through unchanged, and the
            // returned string is the raw reply that ExtractITI45MPIID reads.
            responseMessage = LibraryManager.PatientRegistryGetIdentifiersQuery(requestMessage, endPointURL, 
                senderCertificatePath, certPassword, TRST_ID);
            return responseMessage;
        }
        public string ExtractITI45MPIID(string responseMessage)
        {
            string mpiId = string.Empty;
            // Returns whatever ExtractPIXQueryResMessage takes from the reply, unchanged.
            mpiId = PIXExt.ExtractPIXQueryResMessage(responseMessage);

            return mpiId;
        }
        #endregion
    }
}
