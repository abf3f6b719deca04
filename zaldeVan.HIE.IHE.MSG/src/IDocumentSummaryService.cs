/*
 * Declares the COM-visible contract for the medical-history query. It holds a request and response
 * model property pair, void overloads, and AsJson overloads that return a string. The logging
 * overloads here add only logSaveEnable and logPath, with no assemblyName.
 */
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;
using zaldeVan.HIE.IHE.MSG.XDSb;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [ComVisible(true)]
    [Guid("9BF99370-F383-4EC5-9940-A5E3E296C4E6")]
    public interface IDocumentSummaryService
    {
        #region 1.IHE State

        GetMedicalHistoryRequestObject ReqModelGetMedicalHistory { get; set; }
        GetMedicalHistoryResponseObject RespModelGetMedicalHistory { get; set; }

        #endregion



        #region 2.XML Process
        /// <summary>
        /// Unlike most other services here, the URL comes first and the certificate path and
        /// password after it.
        /// </summary>
        void GetMedicalHistory(string url, string senderCertPath, string senderCertPassword);
        void GetMedicalHistory(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        string GetMedicalHistoryAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword);
        string GetMedicalHistoryAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath);
        #endregion

    }
}
