/*
 * Calls the radiology linkage REST service for linkage lists and patient ID mappings through
 * static methods only. Each URL is Config.Endpoint_RadiologyLinkageSVC followed directly by the
 * calling method's name and, for GETs, reqQuery, with no per-institution routing. GETs go through
 * RESTCall.RESTGetCall and posts through RESTCall.RESTPostCall, both with the sender certificate
 * from Config and the caller's TRST_ID. Replies are returned without further processing.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX.RadiologyLinkageService;
using System.Reflection;

namespace zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic
{
    using zaldeVan.GLOBAL.Model.COM.CPX;
    public class RadiologyLinkageServiceBL
    {
        /// <summary>
        /// The constructor is protected, so the class cannot be created from outside itself or a
        /// subclass, and callers use the static methods instead.
        /// </summary>
        protected RadiologyLinkageServiceBL()
        {
        }

        #region .: Radiology Linkage :.
        // GET: RadiologyLinkageService/GetRadiologyLinkageList
        public static RadiologyLinkage_INOUT[] GetRadiologyLinkageList(string reqQuery, string TRST_ID = "")
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            // string.Format joins the three parts with no separator, so endpoint E,
            // 'GetRadiologyLinkageList' and '?caseNo=1' give E followed by
            // 'GetRadiologyLinkageList?caseNo=1'. Renaming the method changes this path.
            RadiologyLinkage_INOUT[] getResult = RESTCall.RESTGetCall<RadiologyLinkage_INOUT[]>(string.Format("{0}{1}{2}", Config.Endpoint_RadiologyLinkageSVC, method.Name, reqQuery)
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);

            return getResult;
        }

        /// <summary>
        /// AddRadiologyLinkageList
        /// </summary>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public static string AddRadiologyLinkageList(RadiologyLinkage_INOUT[] inObj, string TRST_ID = "")
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            string getResult = string.Empty;

            string serviceURL = string.Format("{0}{1}", Config.Endpoint_RadiologyLinkageSVC, method.Name);
            // inObj is sent with the POST to the AddRadiologyLinkageList path, and the reply is
            // read back as a string.
            getResult = RESTCall.RESTPostCall<RadiologyLinkage_INOUT[], string>(inObj, serviceURL
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);

            return getResult;
        }
        #endregion

        /// <summary>
        /// UpdateRadiologyLinkageList
        /// </summary>
        /// <param name="inObj">CaseNoList</param>
        /// <returns></returns>
        public static string UpdateRadiologyLinkageList(string[] inObj, string TRST_ID = "")
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            string getResult = string.Empty;

            string serviceURL = string.Format("{0}{1}", Config.Endpoint_RadiologyLinkageSVC, method.Name);
            // The case number array is posted to the UpdateRadiologyLinkageList path, and the
            // string reply is returned unchanged.
            getResult = RESTCall.RESTPostCall<string[], string>(inObj, serviceURL
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);

            return getResult;
        }

        public static string AddPatientIdMapping(PatientIdMapping_INOUT inObj, string TRST_ID = "")
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            string getResult = string.Empty;

            string serviceURL = string.Format("{0}{1}", Config.Endpoint_RadiologyLinkageSVC, method.Name);
            // The single mapping object is posted to the AddPatientIdMapping path, and the string
            // reply is returned as is.
            getResult = RESTCall.RESTPostCall<PatientIdMapping_INOUT, string>(inObj, serviceURL
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);

            return getResult;
        }

        public static PatientIdMapping_INOUT GetPatientIdMapping(string reqQuery, string TRST_ID = "")
        {
            MethodBase method = MethodBase.GetCurrentMethod();
            // The URL is built as in GetRadiologyLinkageList, but the reply is a single
            // PatientIdMapping_INOUT rather than an array.
            PatientIdMapping_INOUT getResult = RESTCall.RESTGetCall<PatientIdMapping_INOUT>(string.Format("{0}{1}{2}", Config.Endpoint_RadiologyLinkageSVC, method.Name, reqQuery)
                                                                                    , Config.SenderCertPath, Config.SenderCertPassword
                                                                                    , TRST_ID, true);

            return getResult;
        }
    }
}
