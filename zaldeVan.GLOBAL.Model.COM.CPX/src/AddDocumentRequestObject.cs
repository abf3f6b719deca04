/*
 * Request contract for registering clinical documents. CDA content can be supplied as structured
 * objects, as raw XML strings, or both. It also carries patient and source identifiers, optional
 * attachments, a referral id, an insurer category and two consent values. The DataMember Order
 * values fix the element sequence that DataContractSerializer writes, so renumbering them changes
 * the wire format.
 */
using zaldeVan.GLOBAL.Model.CDA.CUS;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b ProvideAndRegisterDocument 요청 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class AddDocumentRequestObject : ObjectBase
    {
        [DataMember(Order = 1)]
        public CDAObject[] CDAObjects { get; set; }
        [DataMember(Order = 2)]
        public string[] CDAXml { get; set; }
        [DataMember(Order = 3)]
        public string MPIId { get; set; }
        [DataMember(Order = 4)]
        public string SourceId { get; set; }
        [DataMember(Order = 5)]
        public AttachmentObject[] Attachments { get; set; }   // 첨부 문서가 있는 경우, 해당 object을 모두 포함하여 요청 객체를 구성한다.
        [DataMember(Order = 6)]
        public string ReferralId { get; set; }
        [DataMember(Order = 7)]
        public string InsurerCategory { get; set; }
        [DataMember(Order = 8)]
        public string HIRAPatConsentConfirm { get; set; }
        [DataMember(Order = 9)]
        public string HIRAMedStaffConsent { get; set; }
    }
}
