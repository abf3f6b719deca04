/*
 * Data contracts for a CDA validation exchange. A request carries CDA objects and raw CDA XML
 * strings together with an insurer category and two HIRA strings. The result holds a result string
 * and an array of error messages, each locating a problem by CDA path and object path.
 * ValidatedCDAResultDTO mirrors the result with a List and carries no serialization attributes.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using zaldeVan.GLOBAL.Model.CDA.CUS;

namespace zaldeVan.HIE.HL7.CDA.Validator.DTO
{
    /// <summary>
    /// The XmlRoot attribute gives the root element an empty namespace, and IsNullable false means
    /// no xsi:nil is emitted for a null root.
    /// </summary>
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlSerializerFormat]
    [DataContract]
    [Serializable]
    public class CdaValidatorRequestModel
    {
        [DataMember]
        public virtual List<CDAObject> CdaObjectList { get; set; }
        [DataMember]
        public virtual List<string> CdaXmlList { get; set; }
        [DataMember]
        public virtual string InsurerCategory { get; set; }

        [DataMember]
        public virtual string HIRAPatConsentConfirm { get; set; }
        [DataMember]
        public virtual string HIRAMedStaffConsent { get; set; }

    }
    [DebuggerStepThrough]

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    [XmlSerializerFormat]
    [DataContract]
    [Serializable]
    public class ValidatedCDAResult
    {
        [DataMember]
        public virtual string Result { get; set; }
        [DataMember]
        public virtual ErrorMessages[] ErrorMessages { get; set; }
    }
    [DebuggerStepThrough]
    [XmlSerializerFormat]
    [DataContract]
    [Serializable]
    public class ErrorMessages
    {
        public ErrorMessages() { }

        /// <summary>
        /// SampleCda is stored in SampleValue, while ArrayIndex and InputValue are not set here and
        /// stay null until assigned.
        /// </summary>
        public ErrorMessages(string CdaPath, string CdaObjectPath, string SampleCda, string errorMessage)
        {

            this.CdaPath = CdaPath;
            this.CdaObjectPath = CdaObjectPath;
            this.SampleValue = SampleCda;
            this.ErrorMessage = errorMessage;
        }
        [DataMember]
        public virtual string CdaPath { get; set; }
        [DataMember]
        public virtual string CdaObjectPath { get; set; }
        [DataMember]
        public virtual string SampleValue { get; set; }
        [DataMember]
        public virtual string ErrorMessage { get; set; }
        [DataMember]
        public virtual string ArrayIndex { get; set; }
        [DataMember]
        public virtual string InputValue { get; set; }
    }

    public class ValidatedCDAResultDTO
    {
        public virtual string Result { get; set; }
        /// <summary>
        /// Unlike the array in ValidatedCDAResult, this is a List, so entries can be added one at a
        /// time.
        /// </summary>
        public virtual List<ErrorMessages> ErrorMessages { get; set; }
    }
}
