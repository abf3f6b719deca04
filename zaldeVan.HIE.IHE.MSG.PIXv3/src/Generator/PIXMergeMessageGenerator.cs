/*
 * Produces one complete PRPA_IN201304UV02 merge message as an XML string. The transmission wrapper
 * comes from the inherited helpers: a new id, the creation time, the interaction id, fixed codes,
 * and a receiver and sender built from the model's OIDs. The body comes from a
 * PIXMergeControlActProcess. Each call overwrites both public properties, so they reflect the most
 * recent message only.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Merge;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
  /// <summary>
  ///   PIX Merge Generator
  ///   설명) Merge Message 생성기
  /// </summary>
  internal class PIXMergeMessageGenerator : PIXSendMsgPayloadMethod
  {
    public PRPA_IN201304UV02 PatientMergeMessage { get; set; }

    public PatientInfoModel PatientModel { get; set; }

    /// <summary>
    ///   최종 메시지 생성
    /// </summary>
    /// <param name="pim"></param>
    /// <returns></returns>
    public string GenerateMessage(PatientInfoModel pim)
    {
      PatientModel = pim;

      PatientMergeMessage = new PRPA_IN201304UV02();
      PatientMergeMessage.id = SetID();

      PatientMergeMessage.creationTime = SetCreationTime();

      PatientMergeMessage.interactionId = SetInteractionId("2.16.840.1.113883.1.6",
        "PRPA_IN201304UV02");
      PatientMergeMessage.processingCode = SetProcessingCode();

      PatientMergeMessage.processingModeCode = SetProcessingModeCode();

      PatientMergeMessage.acceptAckCode = SetAcceptAckCode();

      PatientMergeMessage.receiver = SetReceiver(PatientModel.ReceiverOID);

      PatientMergeMessage.sender = SetSender(PatientModel.SenderOID);
      // A fresh builder is created per call, so no patient state carries over from an earlier
      // message.
      var pixMergeControlActProcess = new PIXMergeControlActProcess();
      PatientMergeMessage.controlActProcess =
        pixMergeControlActProcess.SetControlActProcess(PatientModel);

      // The serializer's output is returned unchanged as the finished message.
      var data = XmlSerializer<PRPA_IN201304UV02>.Serialize(PatientMergeMessage);
      return data;
    }
  }
}
