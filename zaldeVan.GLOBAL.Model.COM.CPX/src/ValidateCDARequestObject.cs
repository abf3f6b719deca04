/*
 * Single-document validation request that takes one CDA as CDAObject and CDAXml. It carries the
 * same insurer category and consent fields that AddDocumentRequestObject carries for arrays of
 * documents.
 */
using zaldeVan.GLOBAL.Model.CDA.CUS;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ValidateCDARequestObject : ObjectBase
    {
        [DataMember(Order = 1)]
        public CDAObject CDAObject { get; set; }
        [DataMember(Order = 2)]
        public string CDAXml { get; set; }
        [DataMember(Order = 3)]
        public string InsurerCategory { get; set; }
        [DataMember(Order = 4)]
        public string HIRAPatConsentConfirm { get; set; }
        [DataMember(Order = 5)]
        public string HIRAMedStaffConsent { get; set; }
    }
}
