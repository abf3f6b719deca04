/*
 * Maps a gateway address to its named service endpoints, in a shape XmlSerializer reads and writes
 * with the string fields as attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace zaldeVan.HIE.IXVIVIK.BIZ
{
    public class GatewayServiceEndpoint
    {
        [XmlAttribute]
        public String gatewayEndpoint = String.Empty;
        /// <summary>
        /// Null unless set or deserialized.
        /// </summary>
        public List<ServiceEndpoint> ServiceEndpoints
        {
            get;
            set;
        }
    }

    public class ServiceEndpoint
    {
        [XmlAttribute]
        public String serviceName = String.Empty;
        [XmlAttribute]
        public String endpoint = String.Empty;
        [XmlAttribute]
        public String lastUpdate = String.Empty;
        [XmlAttribute]
        public String regDate = String.Empty;

    }
}
