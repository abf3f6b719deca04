/*
 * Association query request that lists the UUIDs whose associations are wanted, alongside the
 * members inherited from ObjectBase.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ITI18GetAssociationsGenerateRequestObject : ObjectBase
    {
        [DataMember]
        public string[] UUID { get; set; }
    }
}
