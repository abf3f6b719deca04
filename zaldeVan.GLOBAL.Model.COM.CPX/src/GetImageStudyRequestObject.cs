/*
 * Carries the input of an image-study call: three strings, KosUid, MPIId and DirectoryPath, plus
 * the ObjectBase members, with no member Order given.
 */
using System;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    [System.ServiceModel.XmlSerializerFormat]
    public class GetImageStudyRequestObject :
        ObjectBase
    {
        [System.Runtime.Serialization.DataMember]
        public string KosUid { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string MPIId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string DirectoryPath { get; set; }
    }
}
