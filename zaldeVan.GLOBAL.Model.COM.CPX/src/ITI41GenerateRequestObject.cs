/*
 * Input for building an ITI-41 ProvideAndRegisterDocumentSet message: document texts, the
 * patient's MPIId, a source id, attachments, referral and consent fields, reference ids and SMS
 * details. Order numbers follow declaration order, so DataContractSerializer and XmlSerializer
 * write the members in the same sequence.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// ITI-41 ProvideAndRegisterDocumentSet 메시지 생성 입력
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI41GenerateRequestObject
    {
        [DataMember(Order = 1)]
        public string[] Documents { get; set; }
        [DataMember(Order = 2)]
        public string MPIId { get; set; }
        [DataMember(Order = 3)]
        public string SourceId { get; set; }
        /// <summary>
        /// XmlSerializer writes this as one Attachments element holding an AttachmentObject element
        /// per entry; a null array is left out.
        /// </summary>
        [DataMember(Order = 4)]
        public AttachmentObject[] Attachments { get; set; }
        [DataMember(Order = 5)]
        public string ReferralId { get; set; }
        [DataMember(Order = 6)]
        public string InsurerCategory { get; set; }
        [DataMember(Order = 7)]
        public string HIRAPatConsentConfirm { get; set; }
        [DataMember(Order = 8)]
        public string HIRAMedStaffConsent { get; set; }
        [DataMember(Order = 9)]
        public string[] ReferenceIdList { get; set; }
        [DataMember(Order = 10)]
        public string SMSAcceptance { get; set; }
        [DataMember(Order = 11)]
        public string PatientPhone { get; set; }
    }
}
