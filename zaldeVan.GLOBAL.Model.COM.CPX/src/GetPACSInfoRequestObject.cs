using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// 영상조회 WebViewer 정보 조회 요청 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetPACSInfoRequestObject
    {
        [DataMember(Order = 1)]
        public string cdaXml { get; set; }
    }
}
