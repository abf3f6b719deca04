using zaldeVan.GLOBAL.Model.PIXv3.CUS;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator
{
  /// <summary>
  ///   PIXGenerator
  ///   설명) 사용자 인터페이스 파일
  /// </summary>
  internal class PIXGenerator
  {
    /// <summary>
    ///   Patient Information Feed 메시지 생성
    /// </summary>
    /// <param name="patientLocalId">로컬 환자 ID</param>
    /// <param name="organizationID">소속 병원  혹은 기관 번호</param>
    /// <param name="name">환자 성명 문자열, |으로 구분되어 있음</param>
    /// <param name="gender">성별</param>
    /// <param name="birth">생년월일</param>
    /// <param name="ssn">주민등록번호</param>
    /// <returns>XML 메시지</returns>
    public string GeneratePIXFeedMessage(string patientLocalId,
      string organizationID,
      string name,
      string gender,
      string birth,
      string ssn)
    {
      // organizationID is passed twice, once as the organization and once in the sender position,
      // and the receiver is the fixed MPI_OID; this overload has no way to choose its own
      // endpoints.
      patientModel = PIXCommon.SetPatientInfoModelFeed(
        patientLocalId, organizationID,
        name, gender, birth, ssn,
        organizationID, PIXCommon.MPI_OID);
      // Each call uses a new generator, so a new message id and creation time are produced every
      // time.
      var pixFM = new PIXFeedMessageGenerator();
      generatedMsgString = pixFM.GenerateMessage(patientModel);

      return generatedMsgString;
    }
    
    #region Feed Message2

    /// <summary>
    /// Patient Information Feed 메시지 생성 overload 2
    /// </summary>
    /// <param name="patientLocalId">로컬 환자 ID</param>
    /// <param name="assigningAuthorityOID">환자ID를 할당한 기관의 OID</param>
    /// <param name="organizationID">소속 병원 혹은 기관 번호</param>
    /// <param name="senderOID">소속 병원 혹은 기관의 OID</param>
    /// <param name="receiverOID">수신자 OID</param>
    /// <param name="name">환자 성명 문자열, |으로 구분되어 있음</param>
    /// <param name="gender">성별</param>
    /// <param name="birth">생년월일</param>
    /// <param name="addr">주소</param>
    /// <returns></returns>
      public string GeneratePIXFeedMessage2(string patientLocalId,
          string assigningAuthorityOID,
          string organizationID,
          string senderOID,
          string receiverOID,
          string name,
          string gender,
          string birth,
          string addr)
      {
          // Unlike the first feed overload, sender and receiver OIDs and the assigning authority
          // come from the caller, and no resident number is sent.
          patientModel = PIXCommon.SetPatientInfoModelFeed2(patientLocalId,
              assigningAuthorityOID,
              organizationID,
              senderOID,
              receiverOID,
              name, gender, birth, addr);

          var pixFM = new PIXFeedMessageGenerator();
          generatedMsgString = pixFM.GenerateMessage(patientModel);

          return generatedMsgString;
      }
      #endregion
    #region Update Message 생성

    /// <summary>
    ///   Patient Information Update 메시지 생성
    /// </summary>
    /// <param name="mpiId"></param>
    /// <param name="mpiOID"></param>
    /// <param name="name"></param>
    /// <param name="gender"></param>
    /// <param name="birth"></param>
    /// <param name="ssn"></param>
    /// <param name="senderOID"></param>
    /// <returns></returns>
    public string GeneratePIXUpdateMessage(string mpiId, string mpiOID, string name,
      string gender, string birth, string ssn, string senderOID)
    {
      // The patient is identified by its MPI id and OID, not a local id; the receiver is always
      // MPI_OID.
      patientModel = PIXCommon.SetPatientInfoModelUpdate(mpiId, mpiOID, name, gender,
        birth, ssn, senderOID, PIXCommon.MPI_OID);

      var pixUM = new PIXUpdateMessageGenerator();
      generatedMsgString = pixUM.GenerateMessage(patientModel);
      return generatedMsgString;
    }

    /// <summary>
    /// Patient Information Update 메시지 생성 overload 1
    /// </summary>
    /// <param name="patientLocalId">로컬 환자 ID</param>
    /// <param name="assigningAuthorityOID">환자ID를 할당한 기관의 OID</param>
    /// <param name="organizationID">소속 병원 혹은 기관 번호</param>
    /// <param name="senderOID">소속 병원 혹은 기관의 OID</param>
    /// <param name="receiverOID">수신자 OID</param>
    /// <param name="name">환자 성명 문자열, |으로 구분되어 있음</param>
    /// <param name="gender">성별</param>
    /// <param name="birth">생년월일</param>
    /// <param name="addr">주소</param>
    /// <returns></returns>
    internal string GeneratePIXUpdateMessage2(string patientLocalId,
      string assigningAuthorityOID,
      string organizationID,
      string senderOID,
      string receiverOID,
      string name,
      string gender,
      string birth,
      string addr)
    {
      // This builds the model with the feed helper, so an update and a feed made from the same
      // arguments carry the same patient data; only the message type differs.
      patientModel = PIXCommon.SetPatientInfoModelFeed2(patientLocalId,
        assigningAuthorityOID,
        organizationID,
        senderOID,
        receiverOID,
        name, gender, birth, addr);

      var pixUM = new PIXUpdateMessageGenerator();
      generatedMsgString = pixUM.GenerateMessage(patientModel);

      return generatedMsgString;
    }

    #endregion

    #region Merge 메시지

    /// <summary>
    ///   Patient Information Merge 메시지 생성
    /// </summary>
    /// <param name="mpiId"></param>
    /// <param name="mpiOID"></param>
    /// <param name="name"></param>
    /// <param name="senderOID"></param>
    /// <param name="targetMPIId"></param>
    /// <returns></returns>
    public string GeneratePIXMergeMessage(string mpiId, string mpiOID, string name,
       string senderOID,  string targetMPIId)
    {
      // mpiOID is used both as the root of the surviving id and as the root of the target id, so
      // the two records must come from the same assigning authority.
      patientModel =
        PIXCommon.SetPatientInfoModelMerge(mpiId, mpiOID, name, senderOID, PIXCommon.MPI_OID, targetMPIId, mpiOID);
      var pixMM = new PIXMergeMessageGenerator();
      generatedMsgString = pixMM.GenerateMessage(patientModel);
      return generatedMsgString;
    }


        /// <summary>
        /// Patient Information Merge 메시지 생성 overload 
        /// </summary>
        /// <param name="extension">로컬 환자 ID</param>
        /// <param name="root">환자ID를 할당한 기관의 OID</param>
        /// <param name="name">환자 성명 문자열, |으로 구분되어 있음</param>
        /// <param name="senderOID">소속 병원 혹은 기관의 OID</param>
        /// <param name="receiverOID">수신자 OID</param>
        /// <param name="incorrectExtension">로컬 환자 ID</param>
        /// <param name="incorrectRoot">환자ID를 할당한 기관의 OID</param>
        /// <returns></returns>
      public string GeneratePIXMergeMessage2(string extension, string root, string name, string senderOID, string receiverOID, string incorrectExtension, string incorrectRoot)
    {
        // extension and root identify the surviving record; incorrectExtension and incorrectRoot
        // identify the record that is retired into it.
        patientModel =
          PIXCommon.SetPatientInfoModelMerge2( extension,root,  name, senderOID, receiverOID, incorrectExtension, incorrectRoot);
        var pixMM = new PIXMergeMessageGenerator();
        generatedMsgString = pixMM.GenerateMessage(patientModel);
        return generatedMsgString;
    }
    #endregion

    #region Query 메시지 생성

    /// <summary>
    ///   Patient Information Query 메시지 생성
    /// </summary>
    /// <param name="patientLocalId">로컬 환자 ID</param>
    /// <param name="organizationID">소속 병원  혹은 기관 번호</param>
    /// <returns>XML 메시지</returns>
    public string GeneratePIXQueryMessage(string patientLocalId, string organizationID)
    {
      // The null argument leaves one model field unset; organizationID again serves both as the
      // assigning organization and as the sender, and the receiver is MPI_OID.
      pixQueryModel = PIXCommon.SetPIXQueryModelQuery(patientLocalId, organizationID, null, organizationID, PIXCommon.MPI_OID);
      var pqm = new PIXQueryMessageGenerator();
      generatedMsgString = pqm.GenerateMessage(pixQueryModel);

      return generatedMsgString;
    }

    /// <summary>
    ///   Patient Information Query 메시지 생성 overload 1
    /// </summary>
    /// <param name="patientLocalId">로컬 환자 ID</param>
    /// <param name="assigningAuthorityOID">환자ID를 할당한 기관의 OID</param>
    /// <param name="senderOID">소속 병원 혹은 기관의 OID</param>
    /// <param name="receiverOID">수신자 OID</param>
    /// <returns>XML 메시지</returns>
    public string GeneratePIXQueryMessage2(string patientLocalId,
      string assigningAuthorityOID, string senderOID, string receiverOID)
    {
      // The caller chooses the assigning authority, sender and receiver, with no fixed MPI_OID.
      pixQueryModel = PIXCommon.SetPIXQueryModelQuery2(patientLocalId,
        assigningAuthorityOID, senderOID, receiverOID);
      var pqm = new PIXQueryMessageGenerator();
      generatedMsgString = pqm.GenerateMessage(pixQueryModel);
      return generatedMsgString;
    }

    #endregion

    #region variables

    /// <summary>
    /// These fields are overwritten by every call, so one PIXGenerator shared between threads can
    /// hand one caller another caller's message.
    /// </summary>
    private string generatedMsgString = string.Empty;

    private PatientInfoModel patientModel = new PatientInfoModel();

    private PIXQueryRequestModel pixQueryModel = new PIXQueryRequestModel();

    #endregion
  }
}
