/*
 * One attached file as carried in requests: its file name, its content as text and a full path,
 * with Order numbers matching declaration order.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// 첨부 문서 객체
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class AttachmentObject
    {
        [DataMember(Order = 1)]
        public string FileName { get; set; }
        [DataMember(Order = 2)]
        public string Attachment { get; set; }   // base64
        [DataMember(Order = 3)]
        public string AttachFileFullPath { get; set; }
    }
}
