/*
 * Summary history request that adds TRST_ID to the merge request model. Unlike the inherited
 * properties, the new auto-property raises no PropertyChanged event.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetSummaryMedicalHistoryRequestObject : GLOBAL.Model.COM.CPX.CdaMergerService.CdaMergeRequestModel
    {
        /// <summary>
        /// TRST_ID
        /// </summary>
        [DataMember(Order = 1)]
        public string TRST_ID { get; set; }
    }
}
