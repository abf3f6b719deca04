/*
 * Declares the COM-visible contract for the consent operations, each offered in the same set of
 * forms. A request-model property sits next to a parameterless call, and response-model properties
 * are declared alongside. WithParam overloads take a sender certificate path and password plus
 * service URLs and return void. AsJson and ReturnXml overloads also take a requestJson string and
 * return a string. Every operation also has a longer overload that adds logSaveEnable, logPath and
 * assemblyName.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG.PIXv3;
using zaldeVan.HIE.IHE.MSG.XDSb;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    /// <summary>
    /// The Guid fixes the interface ID that COM clients bind to, so changing it breaks registered
    /// callers. Members of a dual COM interface are laid out in declaration order, so inserting or
    /// reordering members also shifts the slots that early-bound clients expect.
    /// </summary>
    [Guid("5608D13C-42C2-4ED9-B30D-C069B022032A")]
    [ComVisible(true)]
    public interface IConsentService
    {

        #region 1.IHE State

        GetConsentStatusRequestObject ReqModelGetConsentStatus { get; set; }
        void GetConsentStatus();

        AddConsentRequestObject ReqModelAddConsent { get; set; }
        void AddConsent();

        GetConsentStatusResponseObject RespModelGetConsentStatus { get; set; }
        AddConsentResponseObject RespModelAddConsent { get; set; }

        #endregion



        #region 2.XML Process
        /// <summary>
        /// The URL order differs between operations: GetConsentStatusWithParam takes the PIX
        /// manager URL before the registry query URL, while AddConsentWithParam takes the
        /// provide-and-register URL first and the PIX URL second. Both are plain strings, so a swap
        /// compiles without error.
        /// </summary>
        void GetConsentStatusWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryConsentService);
        void GetConsentStatusWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryConsentService, bool logSaveEnable, string logPath, string assemblyName);
        string GetConsentStatusAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryConsentService);
        string GetConsentStatusAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryConsentService, bool logSaveEnable, string logPath, string assemblyName);



        void AddConsentWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterConsentService, string url_PIXManagerService);
        void AddConsentWithParam(string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterConsentService, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);
        string AddConsentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterConsentService, string url_PIXManagerService);
        string AddConsentAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterConsentService, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);


        #endregion

        #region 3.XML to JSON Process

        /// <summary>
        /// ReturnXml has the same parameters as AddConsentAsJson and also returns a string.
        /// </summary>
        string AddConsentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterConsentService, string url_PIXManagerService);
        string AddConsentReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_ProvideAndRegisterConsentService, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);
        #endregion
    }
}
