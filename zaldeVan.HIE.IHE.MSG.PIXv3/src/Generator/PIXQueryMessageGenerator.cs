/*
 * Turns a PIXQueryRequestModel into serialized XML. GenerateMessage fills the header fields
 * through the inherited Set* helpers, with receiver and sender from the model, builds the query
 * payload with PIXQueryControlActProcess, and serializes the message. Both properties are replaced
 * on every call.
 */
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Query;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
    /// <summary>
    /// Builds and serializes a complete PRPA_IN201309UV02 PIX query message from a
    /// PIXQueryRequestModel.
    /// </summary>
    class PIXQueryMessageGenerator : PIXSendMsgPayloadMethod
    {
        public PRPA_IN201309UV02 PIXQueryMessage { get; set; }
        public PIXQueryRequestModel QueryModel { get; set; }

        public string GenerateMessage(PIXQueryRequestModel pqm)
        {
            QueryModel = pqm;
            PIXQueryMessage = new PRPA_IN201309UV02();

            PIXQueryMessage.id = SetID();
            PIXQueryMessage.creationTime = SetCreationTime();
            PIXQueryMessage.interactionId = SetInteractionId("2.16.840.1.113883.1.6", "PRPA_IN201309UV02");
            PIXQueryMessage.processingCode = SetProcessingCode();
            PIXQueryMessage.processingModeCode = SetProcessingModeCode();
            PIXQueryMessage.acceptAckCode = SetAcceptAckCode();
            PIXQueryMessage.receiver = SetReceiver(QueryModel.ReceiverOID);
            PIXQueryMessage.sender = SetSender(QueryModel.SenderOID);

            PIXQueryControlActProcess controlActProcess = new PIXQueryControlActProcess();
            // The query parameters, including the optional data source, are built there from the
            // same model.
            PIXQueryMessage.controlActProcess = controlActProcess.SetControlActProcess(QueryModel);

            string strMessage = XmlSerializer<PRPA_IN201309UV02>.Serialize(PIXQueryMessage);
            return strMessage;
        }
    }
}
