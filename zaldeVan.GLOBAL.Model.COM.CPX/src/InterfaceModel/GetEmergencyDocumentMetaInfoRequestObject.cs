/*
 * Emergency document metadata query that adds TRST_ID, SSN and a creation-time range to the
 * reason-for-access fields of ReasonEmergencyQueryModel. Under DataContractSerializer the
 * inherited members are written before these, so Order 1 to 4 only ranks the four added ones.
 * Unlike the inherited properties, these are auto-properties and raise no PropertyChanged event.
 */
using zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetEmergencyDocumentMetaInfoRequestObject : ReasonEmergencyQueryModel
    {
        /// <summary>
        /// TRST_ID
        /// </summary>
        [DataMember(Order = 1)]
        public string TRST_ID { get; set; }

        /// <summary>
        /// SSN
        /// </summary>
        [DataMember(Order = 2)]
        public string SSN { get; set; }

        /// <summary>
        /// CreationTimeFrom
        /// </summary>
        [DataMember(Order = 3)]
        public string CreationTimeFrom { get; set; }

        /// <summary>
        /// CreationTimeTo
        /// </summary>
        [DataMember(Order = 4)]
        public string CreationTimeTo { get; set; }
    }
}
