/*
 * One row of an exam results table for the image web viewer: lab type, date, test name and result
 * value, plus organization OID, web viewer base URL, accession number, KOS UID and PACS index, all
 * as strings.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    /// <summary>
    /// 영상조회 WebViewer 정보 조회 응답 객체 (검사결과 표의 한 행)
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetPACSInfoResponseObject
    {
        [DataMember(Order = 1)]
        public string labType { get; set; }
        [DataMember(Order = 2)]
        public string date { get; set; }
        [DataMember(Order = 3)]
        public string testName { get; set; }
        [DataMember(Order = 4)]
        public string resultValue { get; set; }
        /// <summary>
        /// No element name is set, so the property name, spelled exactly as it is, is the element
        /// name both serializers use; renaming it changes the XML.
        /// </summary>
        [DataMember(Order = 5)]
        public string oragnizationOid { get; set; }
        [DataMember(Order = 6)]
        public string webPacsBaseURL { get; set; }
        [DataMember(Order = 7)]
        public string accessionNumber { get; set; }
        [DataMember(Order = 8)]
        public string kosUid { get; set; }
        [DataMember(Order = 9)]
        public string pacsIndex { get; set; }
    }
}
