/*
 * Declares the COM-visible contract for patient-identifier lookups against a PIX manager URL. The
 * lookups are the MPI ID, the MPI ID by SSN, the patient ID and the SSN. Each has a parameterless
 * call, a WithParam form and an AsJson form, in the same certificate-first parameter order. The
 * only model properties are a single ReqModel and RespModel pair.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [Guid("F04B033C-FF85-40AD-96A2-D348CFD9C4E3")]
    [ComVisible(true)]
    public interface IPatientInfoService
    {
        #region 1.IHE State

        /// <summary>
        /// ReqModel is the single request property. GetMPIIdBySSN, GetPatientId and GetSSN do not
        /// have a request property of their own.
        /// </summary>
        PIXGenerateRequestObject ReqModel { get; set; }
        void GetMPIId();

        /// <summary>
        /// RespModel is typed as a plain string rather than a response object.
        /// </summary>
        string RespModel { get; set; }

        #endregion



        #region 2.XML Process
        void GetMPIIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        void GetMPIIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);
        string GetMPIIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        string GetMPIIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);


        #endregion

        #region 3.XML to JSON Process

        /// <summary>
        /// The three parameterless lookups, GetMPIIdBySSN, GetPatientId and GetSSN, declare no
        /// arguments and have no dedicated model properties. Their WithParam forms take just one
        /// URL, for the PIX manager.
        /// </summary>
        void GetMPIIdBySSN();
        void GetMPIIdBySSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        void GetMPIIdBySSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);

        void GetPatientId();
        void GetPatientIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        void GetPatientIdWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);

        void GetSSN();
        void GetSSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        void GetSSNWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);

        /// <summary>
        /// These AsJson lookups mirror GetMPIIdAsJson exactly: requestJson, certificate path and
        /// password, PIX URL, and then the optional logging arguments.
        /// </summary>
        string GetMPIIdBySSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        string GetMPIIdBySSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);

        string GetPatientIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        string GetPatientIdAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);

        string GetSSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService);
        string GetSSNAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, bool logSaveEnable, string logPath, string assemblyName);

        #endregion
    }
}
