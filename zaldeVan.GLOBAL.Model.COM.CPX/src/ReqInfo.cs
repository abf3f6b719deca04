/*
 * Sender details attached to a request: vendor, application name and version, institution OID and
 * user id, all plain strings with Order matching declaration order, so both serializers emit them
 * in that sequence.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// 요청 기관/사용자/어플리케이션 정보 (ObjectBase.ReqInfo)
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ReqInfo
    {
        [DataMember(Order = 1)]
        public string VendorName { get; set; }
        [DataMember(Order = 2)]
        public string APPName { get; set; }
        [DataMember(Order = 3)]
        public string APPVersion { get; set; }
        [DataMember(Order = 4)]
        public string InstitutionOid { get; set; }
        [DataMember(Order = 5)]
        public string UserId { get; set; }
    }
}
