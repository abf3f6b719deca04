/*
 * Adds no members of its own: the meta-info request reuses every member of
 * ITI18FindDocumentsGenerateRequestObject under its own contract type.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace zaldeVan.GLOBAL.Model.COM.CPX
{
    [Serializable]
    [DataContract(Namespace = "")]
    [XmlSerializerFormat]
    public class GetDocumentMetaInfoISRequestObject : 
        ITI18FindDocumentsGenerateRequestObject
    {
        public GetDocumentMetaInfoISRequestObject()
        {
        }
    }
}
