/*
 * Summary history response that adds TRST_ID to the merged clinical sections. Unlike the inherited
 * section properties, the added auto-property raises no PropertyChanged event.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetSummaryMedicalHistoryResponseObject : GLOBAL.Model.COM.CPX.CdaMergerService.CdaMergeResponseModel
    {
        /// <summary>
        /// TRST_ID
        /// </summary>
        [DataMember(Order = 1)]
        public string TRST_ID { get; set; }
    }
}
