/*
 * Metadata lookup request that extends the find-documents request with arrays of document unique
 * ids and UUIDs. ITI18ExtractResponseObject, with its DocumentEntryList, is the reply shape that
 * GetDocumentMetaInfoResponseObject and GetEmergencyDocumentMetaInfoResponseObject inherit
 * unchanged.
 */
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// XDS.b 문서 메타정보 조회
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetDocumentMetaInfoRequestObject : ITI18FindDocumentsGenerateRequestObject
    {
        [DataMember]
        public string[] DocumentUniqueId { get; set; }
        [DataMember]
        public string[] DocumentUUID { get; set; }

        public GetDocumentMetaInfoRequestObject() { }
    }

    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI18ExtractResponseObject
    {
        [DataMember]
        public DocumentEntryModel[] DocumentEntryList { get; set; }

        public ITI18ExtractResponseObject() { }
    }
}
