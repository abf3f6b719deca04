/*
 * Builds audit records for IHE transactions and sends them without blocking the caller.
 * ExecuteAudit copies its arguments into an AuditMessageContent and queues ExecuteAuditLogic on
 * the thread pool. That worker reads identifiers from the request and response XML and masks
 * resident-number patterns in its copy of the request. It then builds the audit XML, wraps it with
 * process id, facility and severity, and sends it over TLS to the audit repository. The extractor
 * methods catch their own parse errors and return empty strings, so a malformed message still
 * gives a record with blank fields. Any other failure in the worker goes to ErrLogPath when one is
 * given.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Threading;
using zaldeVan.IHE.ITI.ATNA.SecureNode.Helper;
using zaldeVan.GLOBAL.Model.ATNA.CUS;
using System.Diagnostics;
using System.ServiceModel;
using System.Web;

namespace zaldeVan.GLOBAL.COM.UTIL
{
    /// <summary>
    /// ATNA 로깅을 처리하는 모듈
    /// </summary>
    public class AuditManager
    {
        /// <summary>
        /// Returns as soon as the work item is queued, so the caller never sees an audit failure,
        /// and the audit may still be running after the calling request has finished. When
        /// arrEndpoint is null or empty, both the host and the port are later derived from
        /// soapEndpointUri, so that URI must then parse as an absolute URI.
        /// </summary>
        public static void ExecuteAudit(string transaction
            , string reqMessage
            , string respMessage
            , string actor
            , string crud //C, R, U, D
            , string transactionResult //0=success, 4=minor failure, 8=serious failure
            , string aeTitle
            , string soapEndpointUri
            , string certificatePath
            , string certificatePassword
            , string errLogPath                             
            , string patientUid = null
            , string arrEndpoint = null
            , string machineName = null
            , string userId = null
            , string institutionOid = null)
        {           
            // Every value the worker needs is captured here on the calling thread; the worker
            // receives only this object.
            AuditMessageContent auditMessageContent = new AuditMessageContent();
            auditMessageContent.Transaction = transaction;
            auditMessageContent.Actor = actor;
            auditMessageContent.SoapEndpointUri = soapEndpointUri;
            auditMessageContent.PatientUid = patientUid;
            auditMessageContent.AETitle = aeTitle;
            auditMessageContent.CRUD = crud;
            auditMessageContent.TransactionResult = transactionResult;
            auditMessageContent.CertificatePath = certificatePath;
            auditMessageContent.CertificatePassword = certificatePassword;
            auditMessageContent.ReqMessage = reqMessage;
            auditMessageContent.RespMessage = respMessage;
            auditMessageContent.ErrLogPath = errLogPath;
            // arrEndpoint is "host:port" or just "host" when given. Without a colon the port is
            // left empty and the fallback port is used later. An IPv6 literal would be
            // split at its first colon.
            auditMessageContent.SocketServerIP = string.IsNullOrEmpty(arrEndpoint) ? string.Empty : arrEndpoint.Split(':')[0];
            auditMessageContent.SocketServerPort = string.IsNullOrEmpty(arrEndpoint) || arrEndpoint.Split(':').Length < 2 ? string.Empty : arrEndpoint.Split(':')[1];
            auditMessageContent.MachineName = machineName;
            auditMessageContent.UserId = userId;
            auditMessageContent.InstitutionOid = institutionOid;

            // ExecuteAuditLogic receives this object as its state argument on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(ExecuteAuditLogic), auditMessageContent);
        }

        /// <summary>
        /// Fills the derived fields of the content in a fixed order, builds and wraps the audit
        /// XML, and sends it; every exception ends in the catch below.
        /// </summary>
        private static void ExecuteAuditLogic(object param)
        {
            string auditMessage = string.Empty;
            string newAuditMessage = string.Empty;
            // The cast gives null for any other type; the only caller shown, ExecuteAudit, passes
            // an AuditMessageContent.
            AuditMessageContent auditMessageContent = param as AuditMessageContent;

            try
            {
                // An unparsable request leaves this id empty without stopping the audit.
                auditMessageContent.TransactionUid = GetTransactionUid(auditMessageContent.Transaction, auditMessageContent.ReqMessage);
                auditMessageContent.IpAddress = CommonMethod.GetIP();
                // A caller-supplied patient id wins; only when it is null or empty is it looked up
                // from the messages, which can still leave it empty or, for ITI-45 without a
                // patient element, "NF".
                auditMessageContent.PatientUid = string.IsNullOrEmpty(auditMessageContent.PatientUid) ? GetPatientUid(auditMessageContent.Transaction,
                    auditMessageContent.ReqMessage, auditMessageContent.RespMessage) : auditMessageContent.PatientUid;
                // Masking runs on this copy two lines below, before it is placed in the audit XML;
                // ReqMessage itself keeps the original text.
                auditMessageContent.SoapMessage = GetSoapMessage(auditMessageContent.Transaction, auditMessageContent.ReqMessage);
                // Reads the response; for every transaction except ITI-43 this stays empty.
                auditMessageContent.RepositoryUID = GetRepositoryUID(auditMessageContent.Transaction, auditMessageContent.RespMessage);
                auditMessageContent.SoapMessage = CommonMethod.AsteriskSSN(auditMessageContent.SoapMessage);

                // The last three arguments are passed empty, and UserName and HomeCommunityUID
                // carry their empty defaults because ExecuteAudit does not set them.
                auditMessage = AUDIT_MSG_GEN.GenerateAuditXmlMessage(
                    auditMessageContent.Transaction,
                    auditMessageContent.Actor,
                    auditMessageContent.TransactionUid,
                    auditMessageContent.IpAddress,
                    auditMessageContent.SoapEndpointUri,
                    auditMessageContent.MachineName,
                    auditMessageContent.PatientUid,
                    auditMessageContent.UserId,
                    auditMessageContent.UserName,
                    auditMessageContent.SoapMessage,
                    auditMessageContent.CRUD, //"C", "R", "U", "D"
                    auditMessageContent.RepositoryUID,
                    auditMessageContent.HomeCommunityUID,
                    auditMessageContent.InstitutionOid,
                    auditMessageContent.TransactionResult,
                    "", //Participant Qualifier Code "SNOMED CT" 
                    "", // transaction result code
                    "" //transaction name
                    );
                // Pretty-prints the generated XML; if it does not parse, the text goes on
                // unchanged.
                auditMessage = FormatXml(auditMessage);

                // The process id, facility and severity go into the wrapper built by
                // GenerateAuditMessage, not into the audit XML itself.
                auditMessageContent.ProcId = Convert.ToString(Process.GetCurrentProcess().Id);
                auditMessageContent.Facility = Facility.UserLevel;
                // "0" gives Informational, "4" gives Warning, and "8", an empty string or any
                // other value gives Error; a null TransactionResult throws here and lands in the
                // catch.
                auditMessageContent.Severity = auditMessageContent.TransactionResult.Equals("0") ? Severity.Informational :
                                                                    auditMessageContent.TransactionResult.Equals("4") ? Severity.Warning : Severity.Error;

                // newAuditMessage is assigned only here, so the error log shows it empty when any
                // earlier step failed.
                newAuditMessage = AUDIT_MSG_GEN.GenerateAuditMessage(auditMessage, auditMessageContent.AETitle,
                    auditMessageContent.ProcId, (int)auditMessageContent.Facility, (int)auditMessageContent.Severity);

                // With no ARR host given, the audit goes to the same host as the SOAP endpoint;
                // new Uri throws on a relative or malformed URI, which ends in the catch.
                string hostIPorName = string.IsNullOrEmpty(auditMessageContent.SocketServerIP) ?
                    new Uri(auditMessageContent.SoapEndpointUri).Host : auditMessageContent.SocketServerIP;

                // The fallback port is "1506" followed by the last digit of the SOAP endpoint's
                // port. Example: endpoint port 8443 gives 8443 % 10 = 3 and port "15063"; an http
                // URI with no explicit port uses 80 and gives "15060".
                string port = string.IsNullOrEmpty(auditMessageContent.SocketServerPort) ?
                    $"1506{new Uri(auditMessageContent.SoapEndpointUri).Port % 10}" : auditMessageContent.SocketServerPort;

                 // A fixed identifier passed to the sender as the repository name; it does not
                 // vary with the endpoint.
                 const string AUDIT_REPOSITORY_ID = "QUAREVO_AuditRecordRepository";

                //TLS로 감사로그 메세지 전송
                AUDIT_MSG_TRANS.TransATNAMessage(
                   hostIPorName, //감사로그 서버 ip
                   port, // 감사로그 서버 port
                   AUDIT_REPOSITORY_ID, // 감사로그 서버 식별자
                   newAuditMessage, // 감사로그 메세지
                   auditMessageContent.CertificatePath, // 보안인증서 경로
                   auditMessageContent.CertificatePassword, // 인증서암호
                   "TLS"); // 구현계층
            }
            catch (Exception ex)
            {
                // Without ErrLogPath the failure is dropped, since nothing is rethrown from this
                // pool thread.
                if (!string.IsNullOrEmpty(auditMessageContent.ErrLogPath))
                {
                    string errGuide = "#ErrorMsg: {0}" + Environment.NewLine +
                                       "#InputParameter: {1}" + Environment.NewLine +
                                       "#GenerateAuditMessage: {2}" + Environment.NewLine +
                                       "#StackTrace: {3}";

                    // The password is overwritten before the object is serialized into the log
                    // text; this changes the content object itself, which nothing reads
                    // afterwards.
                    auditMessageContent.CertificatePassword = "****";

                    string errorMessage = string.Format(errGuide,
                        ex.Message,
                        XmlSerializer<AuditMessageContent>.Serialize(auditMessageContent),
                        newAuditMessage,
                        ex.StackTrace);

                    LogAssist.TransLogWrite<string, string>("Failure", ex.Message, errorMessage, errorMessage, auditMessageContent.ErrLogPath, LogAssist.GetMyIP(), auditMessageContent.AETitle + "-ExecuteAuditLogic()");
                }
            }
        }

        /// <summary>
        /// ITI-18 uses the id attribute of the first AdhocQuery element. ITI-41 and ITI-42 use the
        /// value of the first ExternalIdentifier whose identificationScheme equals the fixed UUID,
        /// and ITI-43 uses the text of the first DocumentUniqueId. Other transactions, unparsable
        /// XML and any exception give an empty string; local-name() matching ignores namespace
        /// prefixes.
        /// </summary>
        private static string GetTransactionUid(string transaction, string reqMsg)
        {
            string result = string.Empty;

            try
            {
                XmlDocument reqMsgXml = new XmlDocument();
                reqMsgXml.LoadXml(reqMsg);

                switch (transaction)
                {
                    case "ITI-18":
                        XmlNode adhoc = reqMsgXml.SelectSingleNode("//*[local-name()='AdhocQuery']");
                        if (adhoc != null && adhoc.Attributes["id"] != null)
                        {
                            result = adhoc.Attributes["id"].Value;
                        }
                        break;

                    case "ITI-41":
                        XmlNodeList nodeListExternalIdentifier = reqMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");
                        foreach (XmlNode node in nodeListExternalIdentifier)
                        {
                            // An ExternalIdentifier without identificationScheme throws here,
                            // before any match, so the lookup ends with an empty result.
                            if (node.Attributes["identificationScheme"].Value == "urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8")
                            {
                                result = node.Attributes["value"].Value;
                                // This break leaves only the foreach; the switch's own break
                                // follows.
                                break;
                            }
                        }
                        break;

                    case "ITI-42":
                        nodeListExternalIdentifier = reqMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");
                        foreach (XmlNode node in nodeListExternalIdentifier)
                        {
                            if (node.Attributes["identificationScheme"].Value == "urn:uuid:96fdda7c-d067-4183-912e-bf5ee74998a8")
                            {
                                result = node.Attributes["value"].Value;
                                break;
                            }
                        }
                        break;

                    case "ITI-43":
                        XmlNode docUniqueId = reqMsgXml.SelectSingleNode("//*[local-name()='DocumentUniqueId']");
                        if (docUniqueId != null)
                        {
                            // FirstChild is the text node; an empty DocumentUniqueId element has
                            // none and throws, leaving the result empty.
                            result = docUniqueId.FirstChild.Value;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                //예외 발생 건
            }

            return result;
        }

        /// <summary>
        /// Uses the same lookup as the ITI-41/42 branches of GetTransactionUid, but with a
        /// different fixed scheme UUID; other transactions and all failures give an empty string.
        /// </summary>
        private static string GetInstitutionOID(string transaction, string reqMsg)
        {
            string result = string.Empty;

            try
            {
                XmlDocument reqMsgXml = new XmlDocument();
                reqMsgXml.LoadXml(reqMsg);

                switch (transaction)
                {
                    case "ITI-41":
                        XmlNodeList nodeListExternalIdentifier = reqMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");
                        if (nodeListExternalIdentifier != null)
                        {
                            foreach (XmlNode node in nodeListExternalIdentifier)
                            {
                                if (node.Attributes["identificationScheme"].Value == "urn:uuid:554ac39e-e3fe-47fe-b233-965d2a147832")
                                {
                                    result = node.Attributes["value"].Value;
                                    break;
                                }
                            }
                        }                        
                        break;

                    case "ITI-42":
                        nodeListExternalIdentifier = reqMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");
                        if (nodeListExternalIdentifier != null)
                        {
                            foreach (XmlNode node in nodeListExternalIdentifier)
                            {
                                if (node.Attributes["identificationScheme"].Value == "urn:uuid:554ac39e-e3fe-47fe-b233-965d2a147832")
                                {
                                    result = node.Attributes["value"].Value;
                                    break;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
                //예외 발생 건
            }

            return result;
        }

        /// <summary>
        /// Both messages are parsed before the switch, so an unparsable response empties the result
        /// even for ITI-41 and ITI-42, which read only the request. ITI-18 reads the response's
        /// ExternalIdentifier list and ITI-41/42 read the request's, each matching one fixed scheme
        /// UUID; ITI-45 builds an identifier from the response's patient element.
        /// </summary>
        private static string GetPatientUid(string transaction, string reqMsg, string respMsg)
        {
            string result = string.Empty;

            try
            {
                XmlDocument reqMsgXml = new XmlDocument();
                reqMsgXml.LoadXml(reqMsg);

                XmlDocument respMsgXml = new XmlDocument();
                respMsgXml.LoadXml(respMsg);

                XmlNodeList nodeListExternalIdentifier;
                switch (transaction)
                {
                    case "ITI-18":
                        nodeListExternalIdentifier = respMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");

                        if (nodeListExternalIdentifier == null)
                            break;

                        foreach (XmlNode node in nodeListExternalIdentifier)
                        {
                            if (node.Attributes["identificationScheme"].Value == "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427")
                            {
                                result = node.Attributes["value"].Value;
                                break;
                            }
                        }
                        break;

                    case "ITI-41":
                        nodeListExternalIdentifier = reqMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");

                        if (nodeListExternalIdentifier == null)
                            break;

                        foreach (XmlNode node in nodeListExternalIdentifier)
                        {
                            if (node.Attributes["identificationScheme"].Value == "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427")
                            {
                                result = node.Attributes["value"].Value;
                                break;
                            }
                        }
                        break;

                    case "ITI-42":
                        nodeListExternalIdentifier = reqMsgXml.SelectNodes("//*[local-name()='ExternalIdentifier']");

                        if (nodeListExternalIdentifier == null)
                            break;

                        foreach (XmlNode node in nodeListExternalIdentifier)
                        {
                            if (node.Attributes["identificationScheme"].Value == "urn:uuid:58a6f841-87b3-4a3e-92fd-a8ffeff98427")
                            {
                                result = node.Attributes["value"].Value;
                                break;
                            }
                        }
                        break;

                    case "ITI-45":
                        // Only the first element named patient anywhere in the response is
                        // considered, and within it only the first direct child named id.
                        XmlNode nodepatient2 = respMsgXml.SelectSingleNode("//*[local-name()='patient']");
                        if (nodepatient2 != null)
                        {
                            foreach (XmlNode ch in nodepatient2.ChildNodes)
                            {
                                if (ch.LocalName.Equals("id"))
                                {
                                    string extension = ch.Attributes["extension"].Value;
                                    string root = ch.Attributes["root"].Value;
                                    // Example: extension "12345" and root "1.2.3" give
                                    // "12345^^^&1.2.3&ISO". A missing extension or root attribute
                                    // throws, and the result stays empty.
                                    result = extension + "^^^&" + root + "&ISO";
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // "NF" comes back only for ITI-45 with no patient element, and
                            // ExecuteAuditLogic then uses it as the patient id.
                            result = "NF";
                        }
                        break;
                }
            }
            catch (Exception)
            {
                //예외 발생 건
            }

            // Character entities left in the value, such as "&amp;", are decoded to plain
            // characters before returning.
            return HttpUtility.HtmlDecode(result);
        }

        /// <summary>
        /// Only ITI-43 yields a value: the text of the first RepositoryUniqueId in the response.
        /// Other transactions still parse the response, and parse errors and missing nodes give an
        /// empty string.
        /// </summary>
        private static string GetRepositoryUID(string transaction, string respMsg)
        {
            string result = string.Empty;
            try
            {
                XmlDocument respMsgXml = new XmlDocument();
                respMsgXml.LoadXml(respMsg);

                if (transaction.Equals("ITI-43"))
                { 
                    XmlNode docUniqueId = respMsgXml.SelectSingleNode("//*[local-name()='RepositoryUniqueId']");
                    if (docUniqueId != null)
                    {
                        result = docUniqueId.FirstChild.Value;
                    }
                }
            }
            catch (Exception)
            {
                //예외 발생 건
            }

            return result;
        }

        /// <summary>
        /// Every transaction takes the same branch and returns the request as re-serialized by
        /// XmlDocument; text that does not parse is returned as given, so masking still runs on it.
        /// </summary>
        private static string GetSoapMessage(string transaction, string reqMsg)
        {
            string result = string.Empty;

            try
            {
                XmlDocument reqMsgXml = new XmlDocument();
                reqMsgXml.LoadXml(reqMsg);

                switch (transaction)
                {
                    case "ITI-44":
                    case "ITI-45":
                    default:
                        result = reqMsgXml.OuterXml;
                        break;
                }
            }
            catch (Exception)
            {
                result = reqMsg;
            }

            return result;
        }

        /// <summary>
        /// Indents the XML through XDocument; any parse error returns the input unchanged, so
        /// non-XML passes through.
        /// </summary>
        public static string FormatXml(string xml)
        {
            try
            {
                XDocument doc = XDocument.Parse(xml);
                return doc.ToString();
            }
            catch (Exception)
            {
                return xml;
            }
        }

        /// <summary>
        /// Carries the caller's inputs and the worker's derived values from ExecuteAudit to
        /// ExecuteAuditLogic, and is serialized whole into the error log when the worker fails.
        /// </summary>
        public class AuditMessageContent
        {
            private string transaction = string.Empty;
            private string actor = string.Empty;
            private string transactionUid = string.Empty;
            /// <summary>
            /// A placeholder only; ExecuteAudit always overwrites it with the caller's URI, which
            /// may be null.
            /// </summary>
            private string soapEndpointUri = "http://";
            private string patientUid = string.Empty;
            private string userId = string.Empty;
            private string userName = string.Empty;
            private string soapMessage = string.Empty;
            private string transactionResult = "0"; //0=success, 4=minor failure, 8=serious failure
            private string repositoryUID = string.Empty;
            private string homeCommunityUID = string.Empty;
            private string machineName = string.Empty;
            private string ipAddress = string.Empty;
            private string institutionOid = string.Empty;
            private string aeTitle = string.Empty;
            private string procId = string.Empty;
            private string crud = string.Empty;
            private int loopCount;
            private Facility facility;
            private Severity severity;
            private string certificatePath;
            private string certificatePassword;
            private string errLogPath;
            private string submissionSetUID;
            private string socketServerIP = string.Empty;
            private string socketServerPort = string.Empty;
            private string socketServerHostName = string.Empty;

            public string ReqMessage { get; set; }
            public string RespMessage { get; set; }
            public string Transaction
            {
                get { return transaction; }
                set { transaction = value; }
            }
            public string Actor
            {
                get { return actor; }
                set { actor = value; }
            }
            public string TransactionUid
            {
                get { return transactionUid; }
                set { transactionUid = value; }
            }
            public string IpAddress
            {
                get { return ipAddress; }
                set { ipAddress = value; }
            }
            public string InstitutionOid
            {
                get { return institutionOid; }
                set { institutionOid = value; }
            }

            public string SoapEndpointUri
            {
                get { return soapEndpointUri; }
                set { soapEndpointUri = value; }
            }
            public string MachineName
            {
                get { return machineName; }
                set { machineName = value; }
            }
            public string PatientUid
            {
                get { return patientUid; }
                set { patientUid = value; }
            }
            public string UserId
            {
                get { return userId; }
                set { userId = value; }
            }
            public string UserName
            {
                get { return userName; }
                set { userName = value; }
            }
            public string SoapMessage
            {
                get { return soapMessage; }
                set { soapMessage = value; }
            }
            public string TransactionResult
            {
                get { return transactionResult; }
                set { transactionResult = value; }
            }
            public string RepositoryUID
            {
                get { return repositoryUID; }
                set { repositoryUID = value; }
            }
            public string HomeCommunityUID
            {
                get { return homeCommunityUID; }
                set { homeCommunityUID = value; }
            }
            public string AETitle
            {
                get { return aeTitle; }
                set { aeTitle = value; }
            }
            public string ProcId
            {
                get { return procId; }
                set { procId = value; }
            }
            /// <summary>
            /// Severity and SeverityString share the severity field; the setter's extra assignment
            /// round-trips the name through Enum.Parse and leaves the same value.
            /// </summary>
            public Severity Severity
            {
                get { return severity; }
                set { severity = value; SeverityString = severity.ToString(); }
            }

            /// <summary>
            /// Parses case-insensitively, so "warning" sets Severity.Warning; an unknown name
            /// throws ArgumentException.
            /// </summary>
            public string SeverityString
            {
                get { return severity.ToString(); }
                set { severity = (Severity)Enum.Parse(typeof(Severity), value, true); }
            }

            /// <summary>
            /// Follows the same pattern for facility: a case-insensitive parse, with
            /// ArgumentException on an unknown name.
            /// </summary>
            public string FacilityString
            {
                get { return facility.ToString(); }
                set { facility = (Facility)Enum.Parse(typeof(Facility), value, true); }
            }

            public Facility Facility
            {
                get { return facility; }
                set { facility = value; FacilityString = facility.ToString(); }
            }

            public string CRUD
            {
                get { return crud; }
                set { crud = value; }
            }
            public int LoopCount
            {
                get { return loopCount; }
                set { loopCount = value; }
            }
            public string SubmissionSetUID
            {
                get { return submissionSetUID; }
                set { submissionSetUID = value; }
            }
            public string SocketServerIP
            {
                get { return socketServerIP; }
                set { socketServerIP = value; }
            }
            public string SocketServerPort
            {
                get { return socketServerPort; }
                set { socketServerPort = value; }
            }
            public string SocketServerHostName
            {
                get { return socketServerHostName; }
                set { socketServerHostName = value; }
            }
            public string CertificatePath
            {
                get { return certificatePath; }
                set { certificatePath = value; }
            }
            /// <summary>
            /// Holds the plain password until the catch in ExecuteAuditLogic masks it before
            /// logging.
            /// </summary>
            public string CertificatePassword
            {
                get { return certificatePassword; }
                set { certificatePassword = value; }
            }
            public string ErrLogPath
            {
                get { return errLogPath; }
                set { errLogPath = value; }
            }
        }
    }
}
