/*
 * XML-serializable model of a gateway: request host and service URLs as attributes, plus lists of
 * institutions and per-gateway service endpoints, which XmlSerializer writes as child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using zaldeVan.HIE.IXVIVIK.BIZ;

namespace zaldeVan.HIE.IXVIVIK.BIZ
{
    public class GatewayEndpoint
    {
        [XmlAttribute]
        public String reqHostUrl = String.Empty;
        [XmlAttribute]
        public String reqServiceUrl = String.Empty;
        /// <summary>
        /// Null until assigned or deserialized, since nothing initializes the list.
        /// </summary>
        public List<Institution> Institutions
        {
            get;
            set;
        }
        public List<GatewayServiceEndpoint> GatewayServiceEndpoints
        {
            get;
            set;
        }

    }

    public class Institution
    { 
        [XmlAttribute]
        public String institutionOID = String.Empty;
        [XmlAttribute]
        public String gatewayEndpoint = String.Empty;
        [XmlAttribute]
        public String lastUpdate = String.Empty;
        [XmlAttribute]
        public String regDate = String.Empty;
        
     }
}
