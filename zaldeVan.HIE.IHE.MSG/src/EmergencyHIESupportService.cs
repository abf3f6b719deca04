/*
 * Exposes two emergency lookups against health information exchange services to COM callers. A
 * caller either fills the request properties and calls a method, or passes JSON and gets JSON, XML
 * or error text back. The document lookup resolves a master patient identifier through a PIX
 * ITI-45 query and feeds it to an XDS.b ITI-18 query, whose entries become the response. It then
 * posts a reason record to a REST service, whose reply must be a positive number. The summary
 * lookup is a single REST POST. Endpoints, certificate and logging settings live in instance
 * fields that constructors and the parameterised overloads overwrite, so each call uses whatever
 * the last setter left behind.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.CdaMergerService;
using zaldeVan.GLOBAL.Model.COM.CPX.EmergencyHIESupportService;
using zaldeVan.GLOBAL.Model.COM.CPX.InterfaceModel;
using zaldeVan.HIE.IHE.MSG.PIXv3;
using zaldeVan.HIE.IHE.MSG.XDSb;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace zaldeVan.HIE.IHE.MSG
{
    [ComVisible(true)]
    [GuidAttribute("B8AE0F36-A4C8-408E-AF07-1A8A58E8CA08")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EmergencyHIESupportService : IEmergencyHIESupportService
    {
        //Reference
        private AppDomain currentDomain = AppDomain.CurrentDomain;

        //Common Input
        private string URL_PIXManagerService = string.Empty;
        /// <summary>
        /// These endpoints stay empty under the parameterless constructor until an overload that
        /// takes URLs fills them. The document-lookup overloads never touch the summary URL, and
        /// the summary overloads touch only it.
        /// </summary>
        private string URL_RegistryStoredQueryService = string.Empty;
        private string URL_AddReasonEmergencyQueryService = string.Empty;
        private string URL_GetSummaryMedicalHistoryService = string.Empty;

        /// <summary>
        /// Certificate path and password are handed unchanged to every PIX, XDS.b and REST call and
        /// to every audit call.
        /// </summary>
        private string senderCertPath = string.Empty;
        private string senderCertPassword = string.Empty;

        /// <summary>
        /// When false, audit calls receive an empty string instead of LogPath, while the exception
        /// handlers receive this flag directly.
        /// </summary>
        private bool logSaveEnable = true;
        private string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
        /// <summary>
        /// Falls back to an HIElog folder under the current directory whenever the value is null,
        /// empty or not an existing directory. For example, setting a path whose folder does not
        /// exist leaves the fallback in place. The constructors that chain with null therefore
        /// always land on the fallback.
        /// </summary>
        public string LogPath
        {
            get => logPath;
            set
            {
                if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
                {
                    logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
                }
                else
                {
                    logPath = value;
                }
            }
        }

        private string assemblyName = "EMR";
        /// <summary>
        /// Null or empty resets to "EMR", which is what the chained constructors and the short
        /// overloads get, because they pass null. The value is passed to every audit call.
        /// </summary>
        public string AssemblyName
        {
            get => assemblyName;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    assemblyName = "EMR";
                }
                else
                {
                    assemblyName = value;
                }
            }
        }

        /// <summary>
        /// Read once per instance from the file version of the assembly that contains this class,
        /// then passed with each audit record.
        /// </summary>
        private readonly string ASSEMBLYVERSION = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

        /// <summary>
        /// Only the ten-argument constructor sets this. Every other construction path leaves it
        /// empty, yet it is still passed to every audit call.
        /// </summary>
        private string arrEndpoint = string.Empty;



        #region "------Com-interface------"
        /// <summary>
        /// The request objects are created by the constructors and recreated after each successful
        /// call. The response objects are filled by the lookups and cleared by the JSON and XML
        /// wrappers.
        /// </summary>
        public GetEmergencyDocumentMetaInfoRequestObject ReqEmergencyDocumentMetaInfo { get; set; }
        public GetEmergencyDocumentMetaInfoResponseObject RespEmergencyDocumentMetaInfo { get; set; }
        public GetSummaryMedicalHistoryRequestObject ReqSummaryMedicalHistory { get; set; }
        public GetSummaryMedicalHistoryResponseObject RespSummaryMedicalHistory { get; set; }

        /// <summary>
        /// No endpoints or certificate are set here, so a caller must go through a WithParam,
        /// AsJson or ReturnXml overload before a lookup can reach any service.
        /// </summary>
        public EmergencyHIESupportService()
        {
            // The handler is a static method, so the removed delegate equals any earlier
            // registration. Removing it before adding it keeps exactly one handler on the domain
            // however many instances are built.
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            ReqEmergencyDocumentMetaInfo = new GetEmergencyDocumentMetaInfoRequestObject();
            ReqSummaryMedicalHistory = new GetSummaryMedicalHistoryRequestObject();
        }

        /// <summary>
        /// Chains with logging on, a null log path and a null assembly name, which the property
        /// setters turn into the HIElog fallback and "EMR".
        /// </summary>
        public EmergencyHIESupportService(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, string url_GetSummaryMedicalHistoryService)
            : this(senderCertPath, senderCertPassword, url_PIXManagerService, url_RegistryStoredQueryService, url_AddReasonEmergencyQueryService, url_GetSummaryMedicalHistoryService, true, null, null)
        {
        }

        public EmergencyHIESupportService(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            ReqEmergencyDocumentMetaInfo = new GetEmergencyDocumentMetaInfoRequestObject();
            ReqSummaryMedicalHistory = new GetSummaryMedicalHistoryRequestObject();

            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_PIXManagerService = url_PIXManagerService;
            URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            URL_AddReasonEmergencyQueryService = url_AddReasonEmergencyQueryService;
            URL_GetSummaryMedicalHistoryService = url_GetSummaryMedicalHistoryService;

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;
        }

        /// <summary>
        /// Same as the nine-argument constructor, plus the audit endpoint that no other path sets.
        /// </summary>
        public EmergencyHIESupportService(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName, string arrEndpoint)
        {
            currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
            currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            ReqEmergencyDocumentMetaInfo = new GetEmergencyDocumentMetaInfoRequestObject();
            ReqSummaryMedicalHistory = new GetSummaryMedicalHistoryRequestObject();

            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_PIXManagerService = url_PIXManagerService;
            URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            URL_AddReasonEmergencyQueryService = url_AddReasonEmergencyQueryService;
            URL_GetSummaryMedicalHistoryService = url_GetSummaryMedicalHistoryService;

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            this.arrEndpoint = arrEndpoint;
        }

        /// <summary>
        /// Answers only requests whose name contains "Newtonsoft" and loads Newtonsoft.Json.dll
        /// from the folder of the executing assembly. That is how the JSON calls in this class find
        /// the library when the host process looks elsewhere. Any other name returns null, leaving
        /// resolution to other handlers or letting it fail.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("Newtonsoft")) //JsonConvert
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Newtonsoft.Json.dll";
                return Assembly.LoadFrom(path);
            }
            return null;
        }

        /// <summary>
        /// Reads ReqEmergencyDocumentMetaInfo and, on success, leaves the result in
        /// RespEmergencyDocumentMetaInfo and resets the request. A failure at any step stops the
        /// chain, so no later transaction runs. The error surfaces as an ArgumentException or
        /// Exception whose message comes from MessagingBase.ExceptionHandling.
        /// </summary>
        public void GetEmergencyDocumentMetaInfo()
        {
            MethodBase m = MethodBase.GetCurrentMethod();

            MessagingPIXv3 msgPIXv3 = new MessagingPIXv3();
            MessagingXDSb msgXDSb = new MessagingXDSb();

            string iti45Req = string.Empty;
            string iti45Resp = string.Empty;
            string mpiid = string.Empty;
            string iti18Req = string.Empty;
            string iti18Resp = string.Empty;
            List<string> iti18MPIIDs = new List<string>();
            string addReasonEmergencyQueryResp = string.Empty;
            
            string TRST_ID = string.Empty;

            try
            {
                // If validation throws, TRST_ID is still empty, so the outer handler logs without
                // a transaction id.
                InputValidation.InputValidation_GetEmergencyDocumentMetaInfo(ReqEmergencyDocumentMetaInfo);

                // One transaction id covers every service call in this run: the caller's own id if
                // it gave one, otherwise a newly generated one.
                TRST_ID = string.IsNullOrEmpty(ReqEmergencyDocumentMetaInfo.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqEmergencyDocumentMetaInfo.TRST_ID;

                // A non-empty SSN wins. The patient id and organisation id are used only when no
                // SSN is given.
                if (!string.IsNullOrEmpty(ReqEmergencyDocumentMetaInfo.SSN))
                {
                    iti45Req = msgPIXv3.GenerateITI45MessageBySSN(ReqEmergencyDocumentMetaInfo.SSN);
                }
                else
                {
                    iti45Req = msgPIXv3.GenerateITI45Message(ReqEmergencyDocumentMetaInfo.PatientID, ReqEmergencyDocumentMetaInfo.OrganizationId);
                }
                
                try
                {
                    iti45Resp = msgPIXv3.TransactionITI45(iti45Req, URL_PIXManagerService, senderCertPath, senderCertPassword, TRST_ID);
                    // Extraction runs before the success audit, so an extraction failure is
                    // audited with outcome "8" together with the response text already received.
                    mpiid = msgPIXv3.ExtractITI45MPIID(iti45Resp);
                    AuditManager.ExecuteAudit("ITI-45", iti45Req, iti45Resp, "Patient Identifier Cross-reference Consumer", "E", "0", AssemblyName, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, null, null);
                }
                catch (Exception iti45Exception)
                {
                    AuditManager.ExecuteAudit("ITI-45", iti45Req, iti45Resp, "Patient Identifier Cross-reference Consumer", "E", "8", AssemblyName, URL_PIXManagerService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, null, null);
                    // Rethrowing the caught object with "throw" resets its stack trace, which is
                    // why the PreserveStackTrace call comes first.
                    CommonMethod.PreserveStackTrace(iti45Exception);
                    throw iti45Exception;
                }

                //PatientID Set
                iti18MPIIDs.Add(mpiid);

                // The extractor's "NF" value is treated as no identifier found and stops the run
                // before any document query.
                if (iti18MPIIDs[0].Equals("NF"))
                {
                    throw new Exception("Not Found MPI ID");
                }

                // Queries by the single resolved identifier, with null as the second argument. The
                // four type codes restrict the result to those document types, and the
                // creation-time bounds come straight from the request.
                iti18Req = msgXDSb.GenerateITI18FindDocuments(iti18MPIIDs[0], null, new string[] { "57133-1^^2.16.840.1.113883.6.1", "11488-4^^2.16.840.1.113883.6.1", "18761-7^^2.16.840.1.113883.6.1", "34133-9^^2.16.840.1.113883.6.1" }, ReqEmergencyDocumentMetaInfo.CreationTimeFrom, ReqEmergencyDocumentMetaInfo.CreationTimeTo);

                try
                {
                    iti18Resp = msgXDSb.TransactionITI18(iti18Req, URL_RegistryStoredQueryService, senderCertPath, senderCertPassword, TRST_ID);
                    // The response is replaced only once the ITI-18 transaction returns, so a
                    // failure leaves the previous response object in place.
                    RespEmergencyDocumentMetaInfo = new GetEmergencyDocumentMetaInfoResponseObject
                    {
                        DocumentEntryList = msgXDSb.ExtractITI18DocumentEntry(iti18Resp)
                    };
                    AuditManager.ExecuteAudit("ITI-18", iti18Req, iti18Resp, "Document Consumer", "E", "0", AssemblyName, URL_RegistryStoredQueryService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, null, null);

                }
                catch (Exception iti18Exception)
                {
                    AuditManager.ExecuteAudit("ITI-18", iti18Req, iti18Resp, "Document Consumer", "E", "8", AssemblyName, URL_RegistryStoredQueryService, senderCertPath, senderCertPassword, logSaveEnable ? LogPath : string.Empty, null, arrEndpoint, ASSEMBLYVERSION, null, null);
                    CommonMethod.PreserveStackTrace(iti18Exception);
                    throw iti18Exception;
                }

                // The request object supplies the reason record's fields. Its MPIId is then set to
                // the identifier resolved above before posting.
                ReasonEmergencyQueryModel AddReasonEmergencyQueryObj = ReqEmergencyDocumentMetaInfo;
                AddReasonEmergencyQueryObj.MPIId = iti18MPIIDs[0];
                
                try
                {
                    addReasonEmergencyQueryResp = RESTCall.RESTPostCall<ReasonEmergencyQueryModel, string>(AddReasonEmergencyQueryObj, URL_AddReasonEmergencyQueryService, senderCertPath, senderCertPassword, TRST_ID, true, false, false);
                }
                catch (Exception AddReasonEmergencyQueryException)
                {
                    // Logged here with the reason model and an empty transaction id, then rethrown
                    // to the outer handler, which wraps it again with the request object.
                    MessagingBase.ExceptionHandling<ReasonEmergencyQueryModel>(AddReasonEmergencyQueryException, m.ReflectedType.Name, m.Name + "-AddReasonEmergencyQuery", AddReasonEmergencyQueryObj, logSaveEnable, LogPath, "");
                    CommonMethod.PreserveStackTrace(AddReasonEmergencyQueryException);
                    throw AddReasonEmergencyQueryException;
                }
                try
                {
                    // The reply must parse as an integer of at least 1. For example, "3" passes;
                    // "0" fails the comparison; "abc" makes Convert.ToInt32 throw. Every case that
                    // fails, including the exception thrown inside, ends in the catch below with
                    // the same "Failed AddReasonEmergencyQuery" message.
                    if (string.IsNullOrEmpty(addReasonEmergencyQueryResp) || (Convert.ToInt32(addReasonEmergencyQueryResp) < 1))
                    {
                        throw new Exception("Failed AddReasonEmergencyQuery : " + addReasonEmergencyQueryResp);
                    }
                }
                catch
                {
                    throw new Exception("Failed AddReasonEmergencyQuery : " + addReasonEmergencyQueryResp);
                }

                //Request 초기화
                ReqEmergencyDocumentMetaInfo = new GetEmergencyDocumentMetaInfoRequestObject();
            }
            catch (ArgumentException ae)
            {
                // Because the request is reset only after success, the failed input is still in
                // ReqEmergencyDocumentMetaInfo when the handler logs it.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetEmergencyDocumentMetaInfoRequestObject>(ae, m.ReflectedType.Name, m.Name, ReqEmergencyDocumentMetaInfo, logSaveEnable, LogPath, TRST_ID), ae);
            }
            catch (Exception e)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetEmergencyDocumentMetaInfoRequestObject>(e, m.ReflectedType.Name, m.Name, ReqEmergencyDocumentMetaInfo, logSaveEnable, LogPath, TRST_ID), e);
            }
        }

        /// <summary>
        /// Chains with logging on and null log path and assembly name. The summary URL and the
        /// audit endpoint keep their current values.
        /// </summary>
        public void GetEmergencyDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService)
        {
            GetEmergencyDocumentMetaInfoWithParam(senderCertPath, senderCertPassword, url_PIXManagerService, url_RegistryStoredQueryService, url_AddReasonEmergencyQueryService, true, null, null);
        }

        /// <summary>
        /// Overwrites the shared settings before running the lookup, so they persist for later
        /// calls on the same instance.
        /// </summary>
        public void GetEmergencyDocumentMetaInfoWithParam(string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_PIXManagerService = url_PIXManagerService;
            URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
            URL_AddReasonEmergencyQueryService = url_AddReasonEmergencyQueryService;

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            GetEmergencyDocumentMetaInfo();
        }

        public string GetEmergencyDocumentMetaInfoAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService)
        {
            return GetEmergencyDocumentMetaInfoAsJson(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, url_RegistryStoredQueryService, url_AddReasonEmergencyQueryService, true, null, null);
        }

        /// <summary>
        /// Never throws for a failed lookup: errors come back as the returned string instead of
        /// JSON. Logging settings are applied first so that a JSON parse failure is already logged
        /// with them.
        /// </summary>
        public string GetEmergencyDocumentMetaInfoAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase m = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            string resultJson = string.Empty;
            try
            {
                try
                {
                    // Input that deserializes to null, such as the JSON literal null, is forced
                    // into the same "Invalid Request Json!" ArgumentException as malformed input.
                    // The inner exception's message is appended.
                    ReqEmergencyDocumentMetaInfo = JsonConvert.DeserializeObject<GetEmergencyDocumentMetaInfoRequestObject>(requestJson);

                    if (ReqEmergencyDocumentMetaInfo == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception ae)
                {
                    throw new ArgumentException("Invalid Request Json! :" + ae.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_PIXManagerService = url_PIXManagerService;
                URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
                URL_AddReasonEmergencyQueryService = url_AddReasonEmergencyQueryService;

                // Validation failures inside the lookup arrive here as the ArgumentException built
                // there, so they take the ArgumentException branch below.
                GetEmergencyDocumentMetaInfo();

                JsonSerializerSettings setting = new JsonSerializerSettings
                {
                    Formatting = Formatting.Indented
                };

                resultJson = JsonConvert.SerializeObject(RespEmergencyDocumentMetaInfo, setting);
                // Cleared after serializing so that a later call that fails cannot return this
                // result.
                RespEmergencyDocumentMetaInfo = null;
            }
            catch (ArgumentException ae)
            {
                // Returns the text produced by ExceptionHandling for the raw request JSON, with an
                // empty transaction id.
                resultJson = MessagingBase.ExceptionHandling<string>(ae, m.ReflectedType.Name, m.Name, requestJson, logSaveEnable, LogPath, "");
            }
            catch (Exception e)
            {
                // Any other failure comes back as its message, a newline and its stack trace, with
                // no logging at this level.
                resultJson = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resultJson;
        }


        public string GetEmergencyDocumentMetaInfoReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService)
        {
            return GetEmergencyDocumentMetaInfoReturnXml(requestJson, senderCertPath, senderCertPassword, url_PIXManagerService, url_RegistryStoredQueryService, url_AddReasonEmergencyQueryService, true, null, null);
        }

        /// <summary>
        /// Same flow as the JSON variant except for the output format. Errors are still returned as
        /// plain text, not XML.
        /// </summary>
        public string GetEmergencyDocumentMetaInfoReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_PIXManagerService, string url_RegistryStoredQueryService, string url_AddReasonEmergencyQueryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase m = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            string resultXml = string.Empty;
            try
            {
                try
                {
                    ReqEmergencyDocumentMetaInfo = JsonConvert.DeserializeObject<GetEmergencyDocumentMetaInfoRequestObject>(requestJson);

                    if (ReqEmergencyDocumentMetaInfo == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception ae)
                {
                    throw new ArgumentException("Invalid Request Json! :" + ae.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_PIXManagerService = url_PIXManagerService;
                URL_RegistryStoredQueryService = url_RegistryStoredQueryService;
                URL_AddReasonEmergencyQueryService = url_AddReasonEmergencyQueryService;

                GetEmergencyDocumentMetaInfo();

                // Serialized through the XmlSerializer helper for the response type, then cleared
                // like the JSON result.
                resultXml = XmlSerializer<GetEmergencyDocumentMetaInfoResponseObject>.Serialize(RespEmergencyDocumentMetaInfo);
                RespEmergencyDocumentMetaInfo = null;
            }
            catch (ArgumentException ae)
            {
                resultXml = MessagingBase.ExceptionHandling<string>(ae, m.ReflectedType.Name, m.Name, requestJson, logSaveEnable, LogPath, "");
            }
            catch (Exception e)
            {
                resultXml = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resultXml;
        }

        /// <summary>
        /// Reads ReqSummaryMedicalHistory and stores the deserialized REST reply in
        /// RespSummaryMedicalHistory. No audit record is written, unlike the document lookup.
        /// </summary>
        public void GetSummaryMedicalHistory()
        {
            MethodBase m = MethodBase.GetCurrentMethod();

            string TRST_ID = string.Empty;
            try
            {
                InputValidation.InputValidation_GetSummaryMedicalHistory(ReqSummaryMedicalHistory);

                // Uses the caller's transaction id when given, otherwise a new one; the one REST
                // call carries it.
                TRST_ID = string.IsNullOrEmpty(ReqSummaryMedicalHistory.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqSummaryMedicalHistory.TRST_ID;
                // The reply type parameter makes the REST helper return the response object
                // directly. The request is reset only if this call succeeds.
                RespSummaryMedicalHistory = RESTCall.RESTPostCall<GetSummaryMedicalHistoryRequestObject, GetSummaryMedicalHistoryResponseObject>(ReqSummaryMedicalHistory, URL_GetSummaryMedicalHistoryService, senderCertPath, senderCertPassword, TRST_ID, true, false, false);

                ReqSummaryMedicalHistory = new GetSummaryMedicalHistoryRequestObject();
            }
            catch (ArgumentException ae)
            {
                // The request still holds the failed input here, since the reset above runs only
                // after success.
                throw new ArgumentException(MessagingBase.ExceptionHandling<GetSummaryMedicalHistoryRequestObject>(ae, m.ReflectedType.Name, m.Name, ReqSummaryMedicalHistory, logSaveEnable, LogPath, TRST_ID), ae);
            }
            catch (Exception e)
            {
                throw new Exception(MessagingBase.ExceptionHandling<GetSummaryMedicalHistoryRequestObject>(e, m.ReflectedType.Name, m.Name, ReqSummaryMedicalHistory, logSaveEnable, LogPath, TRST_ID), e);
            }
        }


        /// <summary>
        /// Chains with logging on and null log path and assembly name, which the setters turn into
        /// their fallbacks.
        /// </summary>
        public void GetSummaryMedicalHistoryWithParam(string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService)
        {
            GetSummaryMedicalHistoryWithParam(senderCertPath, senderCertPassword, url_GetSummaryMedicalHistoryService, true, null, null);
        }

        /// <summary>
        /// Sets only the summary URL among the endpoints, leaving the document-lookup URLs as they
        /// were.
        /// </summary>
        public void GetSummaryMedicalHistoryWithParam(string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            this.senderCertPath = senderCertPath;
            this.senderCertPassword = senderCertPassword;
            URL_GetSummaryMedicalHistoryService = url_GetSummaryMedicalHistoryService;

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            GetSummaryMedicalHistory();
        }

        public string GetSummaryMedicalHistoryAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService)
        {
            return GetSummaryMedicalHistoryAsJson(requestJson, senderCertPath, senderCertPassword, url_GetSummaryMedicalHistoryService, true, null, null);
        }

        /// <summary>
        /// Mirrors the document JSON wrapper: a parse failure or a null result becomes an
        /// ArgumentException, and every error is returned as text rather than thrown.
        /// </summary>
        public string GetSummaryMedicalHistoryAsJson(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase m = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            string resultJson = string.Empty;
            try
            {
                try
                {
                    ReqSummaryMedicalHistory = JsonConvert.DeserializeObject<GetSummaryMedicalHistoryRequestObject>(requestJson);

                    if (ReqSummaryMedicalHistory == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception ae)
                {
                    throw new ArgumentException("Invalid Request Json! :" + ae.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_GetSummaryMedicalHistoryService = url_GetSummaryMedicalHistoryService;

                GetSummaryMedicalHistory();

                JsonSerializerSettings setting = new JsonSerializerSettings
                {
                    Formatting = Formatting.Indented
                };

                resultJson = JsonConvert.SerializeObject(RespSummaryMedicalHistory, setting);
                // Cleared after serializing so that the next call starts without a stale response.
                RespSummaryMedicalHistory = null;
            }
            catch (ArgumentException ae)
            {
                resultJson = MessagingBase.ExceptionHandling<string>(ae, m.ReflectedType.Name, m.Name, requestJson, logSaveEnable, LogPath, "");
            }
            catch (Exception e)
            {
                resultJson = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resultJson;
        }


        public string GetSummaryMedicalHistoryReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService)
        {
            return GetSummaryMedicalHistoryReturnXml(requestJson, senderCertPath, senderCertPassword, url_GetSummaryMedicalHistoryService, true, null, null);
        }

        /// <summary>
        /// Same flow as the summary JSON variant, with the result serialized as XML and errors
        /// returned as plain text.
        /// </summary>
        public string GetSummaryMedicalHistoryReturnXml(string requestJson, string senderCertPath, string senderCertPassword, string url_GetSummaryMedicalHistoryService, bool logSaveEnable, string logPath, string assemblyName)
        {
            MethodBase m = MethodBase.GetCurrentMethod();

            this.logSaveEnable = logSaveEnable;
            LogPath = logPath;
            AssemblyName = assemblyName;

            string resultXml = string.Empty;
            try
            {
                try
                {
                    ReqSummaryMedicalHistory = JsonConvert.DeserializeObject<GetSummaryMedicalHistoryRequestObject>(requestJson);

                    if (ReqSummaryMedicalHistory == null)
                    {
                        throw new ArgumentException();
                    }
                }
                catch (Exception ae)
                {
                    throw new ArgumentException("Invalid Request Json! :" + ae.Message);
                }

                this.senderCertPath = senderCertPath;
                this.senderCertPassword = senderCertPassword;
                URL_GetSummaryMedicalHistoryService = url_GetSummaryMedicalHistoryService;

                GetSummaryMedicalHistory();

                // The XmlSerializer helper is typed on CdaMergeResponseModel here, and the
                // response is cleared afterwards.
                resultXml = XmlSerializer<CdaMergeResponseModel>.Serialize(RespSummaryMedicalHistory);
                RespSummaryMedicalHistory = null;
            }
            catch (ArgumentException ae)
            {
                resultXml = MessagingBase.ExceptionHandling<string>(ae, m.ReflectedType.Name, m.Name, requestJson, logSaveEnable, LogPath, "");
            }
            catch (Exception e)
            {
                resultXml = e.Message + System.Environment.NewLine + e.StackTrace;
            }

            return resultXml;
        }
        #endregion
    }
}
