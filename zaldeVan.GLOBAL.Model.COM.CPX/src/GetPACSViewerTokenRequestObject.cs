/*
 * Token request for the image web viewer: client id, secret and grant type plus institution, KOS
 * and user ids. Property names are the element names, so the snake_case spelling must stay.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// 영상조회 WebViewer 토큰 조회 요청 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetPACSViewerTokenRequestObject
    {
        [DataMember(Order = 1)]
        public string client_id { get; set; }
        [DataMember(Order = 2)]
        public string client_secret { get; set; }
        [DataMember(Order = 3)]
        public string grant_type { get; set; }
        [DataMember(Order = 4)]
        public string institution_uid { get; set; }
        [DataMember(Order = 5)]
        public string kos_uid { get; set; }
        [DataMember(Order = 6)]
        public string user_id { get; set; }
    }
}
