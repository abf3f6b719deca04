/*
 * Four patient lookup requests that add nothing to PIXGenerateRequestObject; each exists so its
 * root element and contract carry its own class name while the fields stay the same.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// PatientInfoService 요청 객체: PIXGenerateRequestObject를 그대로 사용 (GetConsentStatusRequestObject와 같은 형태)
    /// </summary>
    [Serializable]
    [XmlSerializerFormat]
    [DataContract(Namespace = "")]
    public class GetMPIIdRequestObject : PIXGenerateRequestObject
    {
    }

    /// <summary>
    /// Same fields as GetMPIIdRequestObject; only the type and element name differ.
    /// </summary>
    [Serializable]
    [XmlSerializerFormat]
    [DataContract(Namespace = "")]
    public class GetMPIIdBySSNRequestObject : PIXGenerateRequestObject
    {
    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContract(Namespace = "")]
    public class GetSSNRequestObject : PIXGenerateRequestObject
    {
    }

    [Serializable]
    [XmlSerializerFormat]
    [DataContract(Namespace = "")]
    public class GetPatientIdRequestObject : PIXGenerateRequestObject
    {
    }
}
