/*
 * Turns a PatientInfoModel into serialized XML. GenerateMessage fills the header fields through
 * the inherited Set* helpers, taking receiver and sender from the model's OIDs. It hands the same
 * model to PIXFeedControlActProcess for the payload and then serializes the whole message. Both
 * properties are overwritten on every call, so they hold only the latest input and message.
 */
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Feed;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
    /// <summary>
    /// Builds and serializes a complete PRPA_IN201301UV02 patient add message from a
    /// PatientInfoModel.
    /// </summary>
    class PIXFeedMessageGenerator : PIXSendMsgPayloadMethod
    {
        public PRPA_IN201301UV02 PatientFeedMessage { get; set; }
        public PatientInfoModel PatientModel { get; set; }

        public string GenerateMessage(PatientInfoModel pim)
        {
            PatientModel = pim;
            PatientFeedMessage = new PRPA_IN201301UV02();

            PatientFeedMessage.id = SetID();
            PatientFeedMessage.creationTime = SetCreationTime();
            PatientFeedMessage.interactionId = SetInteractionId("2.16.840.1.113883.1.6", "PRPA_IN201301UV02");
            PatientFeedMessage.processingCode = SetProcessingCode();
            PatientFeedMessage.processingModeCode = SetProcessingModeCode();
            PatientFeedMessage.acceptAckCode = SetAcceptAckCode();
            PatientFeedMessage.receiver = SetReceiver(PatientModel.ReceiverOID);
            PatientFeedMessage.sender = SetSender(PatientModel.SenderOID);

            PIXFeedControlActProcess controlActProcess = new PIXFeedControlActProcess();
            // A new control act builder is made for every message.
            PatientFeedMessage.controlActProcess = controlActProcess.SetControlActProcess(PatientModel);

            string strMessage = XmlSerializer<PRPA_IN201301UV02>.Serialize(PatientFeedMessage);
            return strMessage;
        }
    }
}
