/*
 * Reads the application's appSettings into static read-only fields that the business-logic classes
 * pass to their service wrappers. These cover certificate settings, transaction-log switches, the
 * audit target and the fixed service endpoints. Most endpoint fields join the shared gateway
 * domain and port with a per-service path. The values are set once, when the type is first used,
 * and are not re-read afterwards.
 */
namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    using System;
    using System.Configuration;

    internal class Config
    {
        /// <summary>
        /// AppSettings returns null for an absent key, so this field and every other plain lookup
        /// below become null when their key is missing.
        /// </summary>
        public static readonly string AssemblyName = ConfigurationManager.AppSettings["AssemblyName"];

        /// <summary>
        /// Convert.ToBoolean turns a missing key (null) into false. Any text other than true or
        /// false throws FormatException, which surfaces as TypeInitializationException on the first
        /// use of Config. When this is true, the BL classes resolve endpoints per institution
        /// instead of using the fixed fields below.
        /// </summary>
        public static readonly bool EndpointAutoSettingEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["EndpointAutoSettingEnabled"]);

        /// <summary>
        /// Keep this field above the fields that use it. Static initializers run in text order, so
        /// if it moved below them they would read null and get only their path part. The + inserts
        /// no separator, so any slash between the prefix and a path must come from the settings
        /// themselves.
        /// </summary>
        public static readonly string Endpoint_GW_DomainPort = ConfigurationManager.AppSettings["Endpoint_GW_DomainPort"];
        public static readonly string Endpoint_RadiologyLinkageSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RadiologyLinkageSVC"];
        public static readonly string Endpoint_EmergencyHIESupportSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_EmergencyHIESupportSVC"];
        public static readonly string Endpoint_PullerSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_PullerSVC"];
        public static readonly string Endpoint_RegisterSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RegisterSVC"];
        public static readonly string Endpoint_ReferralStatusSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_ReferralStatusSVC"];
        public static readonly string Endpoint_SupportCommonSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_SupportCommonSVC"];
        public static readonly string Endpoint_CdaMergerSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_CdaMergerSVC"];
        /// <summary>
        /// Unlike its neighbours, this value is used as stored, without the gateway prefix.
        /// </summary>
        public static readonly string Endpoint_IRM_DomainPortSVC = ConfigurationManager.AppSettings["Endpoint_IRM_DomainPortSVC"];

        public static readonly string Endpoint_RegistrySQSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RegistrySQSVC"];
        public static readonly string Endpoint_RegistryRegisterSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RegistryRegisterSVC"];
        public static readonly string Endpoint_RegistryUpdateSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RegistryUpdateSVC"];
        public static readonly string Endpoint_RepositoryPnRSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RepositoryPnRSVC"];
        public static readonly string Endpoint_RepositoryRetSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_RepositoryRetSVC"];

        public static readonly string Endpoint_ConsentRegistrySQSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_ConsentRegistrySQSVC"];
        public static readonly string Endpoint_ConsentRepositoryPnRSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_ConsentRepositoryPnRSVC"];
        public static readonly string Endpoint_ConsentRepositoryRetSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_ConsentRepositoryRetSVC"];
        public static readonly string Endpoint_PIXManagerSVC = Endpoint_GW_DomainPort + ConfigurationManager.AppSettings["Endpoint_PIXManagerSVC"];

        public static readonly string MyRepositoryUniqueId = ConfigurationManager.AppSettings["MyRepositoryUniqueId"];
        /// <summary>
        /// Hard-coded rather than read from settings, so it is the same in every deployment.
        /// </summary>
        public static readonly string ConsentRepositoryUniqueId = "1.2.410.100110.40.1.4.1";

        public static readonly string MPI_OID = ConfigurationManager.AppSettings["MPI_OID"];
        public static readonly string SSN_OID = ConfigurationManager.AppSettings["SSN_OID"];

        public static readonly string SenderCertPath = ConfigurationManager.AppSettings["SenderCertPath"];
        public static readonly string SenderCertPassword = ConfigurationManager.AppSettings["SenderCertPassword"];

        /// <summary>
        /// Follows the same rule as EndpointAutoSettingEnabled: a missing key gives false.
        /// </summary>
        public static readonly bool TransLogFileWriteEnable = Convert.ToBoolean(ConfigurationManager.AppSettings["TransLogFileWriteEnable"]);
        public static readonly string TransLogPath = ConfigurationManager.AppSettings["TransLogPath"];

        public static readonly string AUDIT_ARREndpoint = ConfigurationManager.AppSettings["AUDIT_ARREndpoint"];
    }
}
