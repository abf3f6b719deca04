using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// 영상조회 WebViewer 토큰 조회 응답 객체 (client_credentials 토큰 응답)
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetPACSViewerTokenResponseObject
    {
        [DataMember(Order = 1)]
        public string access_token { get; set; }
        [DataMember(Order = 2)]
        public string token_type { get; set; }
        [DataMember(Order = 3)]
        public string expires_in { get; set; }
    }
}
