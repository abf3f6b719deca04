/*
 * Builds a patient update message for one PatientInfoModel and returns it as an XML string.
 * GenerateMessage first stores the model, then fills the message header through the inherited Set*
 * helpers, using the model's ReceiverOID and SenderOID. It hands the control-act body to
 * PIXUpdateControlActProcess and finally serializes the whole message object.
 */
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Update;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
    class PIXUpdateMessageGenerator : PIXSendMsgPayloadMethod
    {
        public PRPA_IN201302UV02 PatientUpdateMessage { get; set; }
        public PatientInfoModel PatientModel { get; set; }

        public string GenerateMessage(PatientInfoModel pim)
        {
            PatientModel = pim;
            // A new message object is made on every call, so afterwards PatientUpdateMessage holds
            // only the result of the latest call.
            PatientUpdateMessage = new PRPA_IN201302UV02();

            PatientUpdateMessage.id = SetID();
            PatientUpdateMessage.creationTime = SetCreationTime();
            PatientUpdateMessage.interactionId = SetInteractionId("2.16.840.1.113883.1.6", "PRPA_IN201302UV02");
            PatientUpdateMessage.processingCode = SetProcessingCode();
            PatientUpdateMessage.processingModeCode = SetProcessingModeCode();
            PatientUpdateMessage.acceptAckCode = SetAcceptAckCode();
            PatientUpdateMessage.receiver = SetReceiver(PatientModel.ReceiverOID);
            PatientUpdateMessage.sender = SetSender(PatientModel.SenderOID);

            PIXUpdateControlActProcess controlActProcess = new PIXUpdateControlActProcess();
            // The whole patient, organization and identifier part of the message comes from this
            // call; the header fields set above don't depend on it.
            PatientUpdateMessage.controlActProcess = controlActProcess.SetControlActProcess(PatientModel);

            string strMessage = XmlSerializer<PRPA_IN201302UV02>.Serialize(PatientUpdateMessage);
            return strMessage;
        }
    }
}
