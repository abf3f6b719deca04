/*
 * Validation reply that carries one ValidatedCDAResult, where AddDocumentResponseObject returns an
 * array of them.
 */
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class ValidateCDAResponseObject
    {
        [DataMember(Order = 1)]
        public ValidatedCDAResult ValidatedCDAResult { get; set; }
    }
}
