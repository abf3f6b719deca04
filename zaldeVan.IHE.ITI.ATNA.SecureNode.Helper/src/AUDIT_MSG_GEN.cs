/*
 * Builds IHE ATNA audit records in two steps: GenerateAuditXmlMessage turns one transaction's
 * details into an AuditMessage XML string, and GenerateAuditMessage wraps that string in an RFC
 * 5424 syslog line with an octet-count prefix. The XML step first sorts the transaction into
 * query, import or other from the CRUD code and the actor text, and that choice picks the event
 * code, swaps the participant roles and decides which participant object is written. Private
 * helpers build the coded elements, participants and Base64-encoded details, and no state is kept
 * between calls.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace zaldeVan.IHE.ITI.ATNA.SecureNode.Helper
{
    /// <summary>
    /// 감사로그 메세지 생성: the DICOM/IHE ATNA AuditMessage XML of one transaction, and the
    /// RFC 5424 syslog message (with the RFC 5425 octet count in front) that AUDIT_MSG_TRANS sends.
    /// </summary>
    public static class AUDIT_MSG_GEN
    {
        /// <summary>
        /// transaction is the transaction code (such as "ITI-41") used as the EventTypeCode and for
        /// the submission-set choice, while transactionName becomes its originalText, or is looked
        /// up from the code when empty.
        /// </summary>
        public static string GenerateAuditXmlMessage(string transaction, string actor, string transactionUid, string ipAddress,
            string soapEndpointUri, string machineName, string patientUid, string userId, string userName, string soapMessage,
            string crud, string repositoryUid, string homeCommunityUid, string institutionOid, string transactionResult,
            string participantQualifierCode, string transactionResultCode, string transactionName)
        {
            // SubmissionSetUid is filled only for ITI-41 and ITI-42, so only those two
            // transactions can reach the submission-set branch further down.
            var model = new AuditModel
            {
                TransactionName = transaction, Actor = actor, TransactionUid = transactionUid, IpAddress = ipAddress,
                SoapEndpointUri = soapEndpointUri, MachineName = machineName, PatientUid = patientUid, UserId = userId,
                UserName = userName, SoapMessage = soapMessage, Crud = crud, RepositoryUID = repositoryUid,
                HomeCommunityUID = homeCommunityUid, InstitutionOID = institutionOid, transactionResult = transactionResult,
                SubmissionSetUid = transaction == "ITI-41" || transaction == "ITI-42" ? transactionUid : ""
            };
            // Only the exact CRUD code "E" counts as a query; a query is never treated as an
            // import, and the "Consumer" match is case-sensitive.
            bool query = model.Crud == "E";
            // A document consumer retrieving (ITI-43) imports; the remote side is then the source.
            bool import = !query && actor != null && actor.Contains("Consumer");
            // Traced: Crud "E" gives "110112" whatever the actor; Crud "R" with actor "Document
            // Consumer" gives "110107"; Crud "C" with "Document Source" gives "110106"; anything
            // else gives "110110".
            string eventId = query ? "110112" : import ? "110107" : actor != null && actor.Contains("Document Source") ? "110106" : "110110";

            var eventIdentification = new XElement("EventIdentification",
                new XAttribute("EventActionCode", model.Crud ?? ""),
                new XAttribute("EventDateTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                new XAttribute("EventOutcomeIndicator", model.transactionResult ?? ""),
                Code("EventID", eventId, "DCM"),
                Code("EventTypeCode", model.TransactionName, "IHE Transactions", transactionName));
            // EventOutcomeDescription is written only when a result code is given; an empty one
            // leaves the element out.
            if (!string.IsNullOrEmpty(transactionResultCode))
                eventIdentification.Add(new XElement("EventOutcomeDescription", transactionResultCode));

            // The local machine is always the first ActiveParticipant, as requestor with IpAddress
            // as its access point; its role code swaps with the endpoint's when importing.
            var message = new XElement("AuditMessage", eventIdentification,
                Participant(model.MachineName, null, true, import ? "110152" : "110153", model.IpAddress));
            // A user participant is added only when a UserId is given; it has no DCM role, only
            // the optional SNOMED CT qualifier.
            if (!string.IsNullOrEmpty(model.UserId))
            {
                var user = Participant(model.UserId, model.UserName, true, null, null);
                if (!string.IsNullOrEmpty(participantQualifierCode))
                    user.Add(Code("RoleIDCode", participantQualifierCode, "SNOMED CT"));
                message.Add(user);
            }
            Uri endpoint;
            // TryCreate leaves endpoint null for a null, relative or malformed URI, so the
            // endpoint participant then gets no NetworkAccessPointID; otherwise only the host part
            // is used.
            Uri.TryCreate(model.SoapEndpointUri, UriKind.Absolute, out endpoint);
            message.Add(Participant(model.SoapEndpointUri, null, false, import ? "110153" : "110152", endpoint != null ? endpoint.Host : null));

            // A null MachineName still yields an AuditSourceID attribute, with an empty value.
            var source = new XElement("AuditSourceIdentification", new XAttribute("AuditSourceID", model.MachineName ?? ""));
            if (!string.IsNullOrEmpty(model.InstitutionOID))
                source.Add(new XAttribute("AuditEnterpriseSiteID", model.InstitutionOID));
            if (!string.IsNullOrEmpty(model.AuditSourceTypeCode))
                source.Add(new XElement("AuditSourceTypeCode", new XAttribute("csd-code", model.AuditSourceTypeCode)));
            message.Add(source);

            // The patient object is written only when a patient id is present, independently of
            // the branch that follows.
            if (!string.IsNullOrEmpty(model.PatientUid))
                message.Add(ParticipantObject(model.PatientUid, "1", "1", new XElement("ParticipantObjectIDTypeCode",
                    new XAttribute("csd-code", "2"), new XAttribute("codeSystemName", "RFC-3881"), new XAttribute("originalText", "Patient Number"))));

            // A query records the whole SOAP message Base64-encoded as UTF-8 (null becomes empty),
            // even for ITI-41 or ITI-42, since this branch is checked first.
            if (query)
            {
                var queryObject = ParticipantObject(model.TransactionUid, "2", "24", Code("ParticipantObjectIDTypeCode", model.TransactionName, "IHE Transactions", transactionName));
                queryObject.Add(new XElement("ParticipantObjectQuery", Base64(model.SoapMessage)));
                queryObject.Add(Detail("QueryEncoding", "UTF-8"));
                if (!string.IsNullOrEmpty(model.HomeCommunityUID))
                    queryObject.Add(Detail("urn:ihe:iti:xca:2010:homeCommunityId", model.HomeCommunityUID));
                message.Add(queryObject);
            }
            else if (!string.IsNullOrEmpty(model.SubmissionSetUid))
            {
                // Reached only for non-query ITI-41 or ITI-42, where SubmissionSetUid equals
                // TransactionUid.
                message.Add(ParticipantObject(model.SubmissionSetUid, "2", "20",
                    Code("ParticipantObjectIDTypeCode", "urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd", "IHE XDS Metadata")));
            }
            else if (!string.IsNullOrEmpty(model.TransactionUid))
            {
                // Any other non-query transaction with a TransactionUid is recorded as a document
                // object; with no TransactionUid, no object for the transaction is written.
                var document = ParticipantObject(model.TransactionUid, "2", "3", new XElement("ParticipantObjectIDTypeCode",
                    new XAttribute("csd-code", "9"), new XAttribute("codeSystemName", "RFC-3881"), new XAttribute("originalText", "Report Number")));
                if (!string.IsNullOrEmpty(model.RepositoryUID))
                    document.Add(Detail("Repository Unique Id", model.RepositoryUID));
                if (!string.IsNullOrEmpty(model.HomeCommunityUID))
                    document.Add(Detail("ihe:homeCommunityID", model.HomeCommunityUID));
                message.Add(document);
            }

            // XElement.ToString() yields indented XML without an XML declaration.
            return message.ToString();
        }

        /// <summary>
        /// RFC 5424 message "&lt;PRI&gt;1 TIMESTAMP HOSTNAME APP-NAME PROCID MSGID - MSG", where PRI is
        /// facility * 8 + severity, preceded by its length in octets and a space (RFC 5425 framing;
        /// the UDP send cuts the message from its first '&lt;').
        /// </summary>
        public static string GenerateAuditMessage(string auditXml, string appName, string procId, int facility, int severity)
        {
            // PRI worked through: facility 10 and severity 5 give 10 * 8 + 5 = 85, so the line
            // starts "<85>1 ". The host name is taken from the machine running this code, not from
            // the audit XML.
            string syslog = string.Format("<{0}>1 {1} {2} {3} {4} IHE+RFC-3881 - {5}",
                facility * 8 + severity,
                DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"),
                Nil(Dns.GetHostName()),
                Nil(appName),
                Nil(procId),
                auditXml);
            // The count is in UTF-8 bytes, not characters, so non-ASCII text in the XML adds more
            // than one per character; a 300-byte message becomes "300 <85>1 ...".
            return Encoding.UTF8.GetByteCount(syslog) + " " + syslog;
        }

        private static string Nil(string value)
        {
            // Empty or null becomes the syslog nil value "-", and spaces become underscores
            // because the header fields are separated by spaces; "My App" gives "My_App".
            return string.IsNullOrEmpty(value) ? "-" : value.Replace(' ', '_');
        }

        private static XElement Code(string name, string code, string system, string text = null)
        {
            // A null code is written as an empty csd-code attribute, but the vocabulary lookup
            // still receives the original value.
            return new XElement(name, new XAttribute("csd-code", code ?? ""), new XAttribute("codeSystemName", system),
                new XAttribute("originalText", string.IsNullOrEmpty(text) ? ATNA_Vocaburary.Vocaburary.GetCodingSchemeValue(code) : text));
        }

        private static XElement Participant(string userId, string userName, bool requestor, string role, string accessPoint)
        {
            var participant = new XElement("ActiveParticipant", new XAttribute("UserID", userId ?? ""));
            if (!string.IsNullOrEmpty(userName))
                participant.Add(new XAttribute("UserName", userName));
            // The process id is added only for a requestor with a role, which in
            // GenerateAuditXmlMessage is just the local machine participant.
            if (role != null && requestor)
                participant.Add(new XAttribute("AlternativeUserID", Process.GetCurrentProcess().Id));
            participant.Add(new XAttribute("UserIsRequestor", requestor ? "true" : "false"));
            if (!string.IsNullOrEmpty(accessPoint))
            {
                // Uri.CheckHostName returns Dns for a name such as "server01" (type "1"), and
                // anything else, including IPv4, IPv6 or unrecognised text, gives "2".
                participant.Add(new XAttribute("NetworkAccessPointID", accessPoint));
                // 1 = machine name, 2 = IP address
                participant.Add(new XAttribute("NetworkAccessPointTypeCode", Uri.CheckHostName(accessPoint) == UriHostNameType.Dns ? "1" : "2"));
            }
            if (role != null)
                participant.Add(Code("RoleIDCode", role, "DCM"));
            return participant;
        }

        private static XElement ParticipantObject(string id, string typeCode, string role, XElement idTypeCode)
        {
            // A null id becomes an empty ParticipantObjectID, and the ID type code element is
            // appended as the only child.
            return new XElement("ParticipantObjectIdentification", new XAttribute("ParticipantObjectID", id ?? ""),
                new XAttribute("ParticipantObjectTypeCode", typeCode), new XAttribute("ParticipantObjectTypeCodeRole", role), idTypeCode);
        }

        private static XElement Detail(string type, string value)
        {
            // The detail value is always Base64 of its UTF-8 bytes, so "UTF-8" is stored as
            // "VVRGLTg=".
            return new XElement("ParticipantObjectDetail", new XAttribute("type", type), new XAttribute("value", Base64(value)));
        }

        private static string Base64(string value)
        {
            // Null is treated as an empty string and yields an empty Base64 result rather than an
            // exception.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? ""));
        }
    }
}
