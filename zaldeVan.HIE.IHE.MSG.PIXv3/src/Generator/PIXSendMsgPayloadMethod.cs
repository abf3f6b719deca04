/*
 * Supplies the parts of the HL7v3 transmission wrapper shared by outgoing PIX messages: sender and
 * receiver devices identified by OID, a message id, a creation timestamp, an interaction id and
 * fixed processing and acknowledgement codes. The methods keep no state, so callers may invoke
 * them in any order.
 */
using System.Collections.Generic;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.Model.PIXv3.STD;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
  internal class PIXSendMsgPayloadMethod
  {
    //수신자 Set
    public MCCI_MT000100UV01Receiver[] SetReceiver(string receiverOID)
    {
      // The device id is one II holding only the OID as its root, with no extension.
      var receiver = new MCCI_MT000100UV01Device
      {
        determinerCode = "INSTANCE",
        classCode = EntityClassDevice.DEV,
        id = new List<II>
        {
          new II
          {
            root = receiverOID
          }
        }.ToArray(),
      };

      // The result is an array with exactly one receiver.
      var receiverList = new List<MCCI_MT000100UV01Receiver>
      {
        new MCCI_MT000100UV01Receiver
        {
          typeCode = CommunicationFunctionType.RCV,
          device = receiver,
        }
      };
      return receiverList.ToArray();
    }

    //송신자 Set
    public MCCI_MT000100UV01Sender SetSender(string senderOID)
    {
      var sender = new MCCI_MT000100UV01Device
      {
        determinerCode = "INSTANCE",
        classCode = EntityClassDevice.DEV,
        id = new List<II>
        {
          new II
          {
            root = senderOID
          }
        }.ToArray(),
      };

      var senderInfo = new MCCI_MT000100UV01Sender
      {
        typeCode = CommunicationFunctionType.SND,
        device = sender,
      };
      return senderInfo;
    }

    //PIX 메시지 아이디 
    public II SetID()
    {
      // A new GUID string is generated on each call, so every message gets its own id.
      return new II
      {
        root = System.Guid.NewGuid().ToString(),   //GUID 생성기를 이용하여 GUID 생성
      };
    }

    //PIX 메시지 생성시간
    public TS SetCreationTime()
    {
      // Uses local time with no zone offset, formatted as 14 digits from year down to seconds.
      return new TS
      {
        value = System.DateTime.Now.ToString("yyyyMMddHHmmss"),
      };
    }

    //PIX 메시지 상호작용 ID
    public II SetInteractionId(string root, string extension)
    {
      var iid = new II
      {
        root = root,
        extension = extension,
      };
      return iid;
    }

    //PIX 메시지 처리 코드 "P"
    public CS SetProcessingCode()
    {
      // HL7 processing id "P" marks the message as production.
      var processingCode = new CS
      {
        code = "P"
      };
      return processingCode;
    }

    //PIX 메시지 처리 모드 코드 "T"
    public CS SetProcessingModeCode()
    {
      // HL7 processing mode "T" means current processing.
      var processingModeCode = new CS
      {
        code = "T"
      };
      return processingModeCode;
    }

    //응답 ack 
    public CS SetAcceptAckCode()
    {
      // HL7 acknowledgement condition "AL" asks the receiver to always send an accept
      // acknowledgement.
      var acceptAckCode = new CS
      {
        code = "AL"
      };
      return acceptAckCode;
    }
  }
}
