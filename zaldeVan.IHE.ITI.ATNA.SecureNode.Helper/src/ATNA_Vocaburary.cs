/*
 * Maps audit code strings to their display names and answers lookups by code. The codes cover IHE
 * ITI transaction ids, one local KHIE code, and DICOM and IHE event, event type, role, object id
 * type and media codes. One instance is created during static initialization, and its constructor
 * fills a single static dictionary through SetCodingScheme. Callers reach the table through the
 * Vocaburary property and GetCodingSchemeValue, which returns the display name or an empty string
 * when the code is absent. No shown member removes or changes entries after filling.
 */
using System;
using System.Collections.Generic;

namespace zaldeVan.IHE.ITI.ATNA.SecureNode.Helper
{
    /// <summary>
    /// The class is sealed and its constructor is private, so outside code cannot create or derive
    /// further instances beyond the static one below.
    /// </summary>
    public sealed class ATNA_Vocaburary
    {
        /// <summary>
        /// The dictionary uses the default case-sensitive string comparison, so "iti-41" does not
        /// match "ITI-41". This field must stay above the instance field: static initializers run
        /// in textual order, so this null assignment happens before the constructor fills the
        /// table.
        /// </summary>
        private static Dictionary<string, string> IHE_Coding_Scheme = null;

        /// <summary>
        /// Created once during type initialization, and creating it runs SetCodingScheme, so the
        /// table is already filled when Vocaburary first returns.
        /// </summary>
        private static readonly ATNA_Vocaburary vocaburary = new ATNA_Vocaburary();

        public static ATNA_Vocaburary Vocaburary
        {
            get
            {
                return vocaburary;
            }
        }

        private ATNA_Vocaburary()
        {
            SetCodingScheme();
        }

        /// <summary>
        /// Creates the dictionary only if it is missing, then inserts every entry with Add. Keys
        /// must be unique, because Add throws ArgumentException on a repeated key; here that would
        /// surface as a type initialization failure on the first use of the class. For the same
        /// reason, running this a second time on a filled table would throw, so it is only reached
        /// when the table is new. Display names may repeat: ITI-8 and ITI-44 both map to Patient
        /// Identity Feed, so a name does not identify one code.
        /// </summary>
        private void SetCodingScheme()
        {
            if (IHE_Coding_Scheme == null)
            {
                IHE_Coding_Scheme = new Dictionary<string, string>();
            }

            // ITI Transactions (http://wiki.ihe.net/index.php?title=ATNA_Codes#ITI_Transaction_Coding_Scheme)
            IHE_Coding_Scheme.Add("ITI-8", "Patient Identity Feed");
            IHE_Coding_Scheme.Add("ITI-9", "PIX Query");
            IHE_Coding_Scheme.Add("ITI-10", "PIX Update Notification");
            IHE_Coding_Scheme.Add("ITI-18", "Registry Stored Query");
            IHE_Coding_Scheme.Add("ITI-21", "Patient Demographics Query");
            IHE_Coding_Scheme.Add("ITI-22", "Patient Demographics and Visit Query");
            IHE_Coding_Scheme.Add("ITI-32", "Distribute Document Set on Media");
            IHE_Coding_Scheme.Add("ITI-38", "Cross Gateway Query");
            IHE_Coding_Scheme.Add("ITI-39", "Cross Gateway Retrieve");
            IHE_Coding_Scheme.Add("ITI-41", "Provide and Register Document Set-b");
            IHE_Coding_Scheme.Add("ITI-42", "Register Document Set-b");
            IHE_Coding_Scheme.Add("ITI-43", "Retrieve Document Set");
            IHE_Coding_Scheme.Add("ITI-44", "Patient Identity Feed");
            IHE_Coding_Scheme.Add("ITI-45", "PIX Query");
            IHE_Coding_Scheme.Add("ITI-46", "PIX Update Notification");
            IHE_Coding_Scheme.Add("ITI-47", "Patient Demographics Query");
            IHE_Coding_Scheme.Add("ITI-52", "Document Metadata Subscribe");
            IHE_Coding_Scheme.Add("ITI-53", "Document Metadata Notify");
            IHE_Coding_Scheme.Add("ITI-54", "Document Metadata Publish");
            IHE_Coding_Scheme.Add("ITI-55", "Cross Gateway Patient Discovery");
            IHE_Coding_Scheme.Add("ITI-57", "Update Document Set");
            IHE_Coding_Scheme.Add("ITI-65", "Provide Document Bundle");
            IHE_Coding_Scheme.Add("ITI-66", "Find Document Manifests");
            IHE_Coding_Scheme.Add("ITI-67", "Find Document References");
            IHE_Coding_Scheme.Add("ITI-68", "Retrieve Document");
            IHE_Coding_Scheme.Add("ITI-69", "Create Destroy Pull Point");
            IHE_Coding_Scheme.Add("ITI-70", "Pull Notification");

            // 한국 IHE 개별 트랜젝션 코드 
            IHE_Coding_Scheme.Add("KHIE-01", "GetMedicalHistory");

            // DCM Event ID Coding Scheme (http://dicom.nema.org/medical/dicom/current/output/chtml/part16/sect_D.6.2.html)
            IHE_Coding_Scheme.Add("110100", "Application Activity");
            IHE_Coding_Scheme.Add("110101", "Audit Log Used");
            IHE_Coding_Scheme.Add("110102", "Begin Transferring DICOM Instances");
            IHE_Coding_Scheme.Add("110103", "DICOM Instances Accessed");
            IHE_Coding_Scheme.Add("110104", "DICOM Instances Transferred");
            IHE_Coding_Scheme.Add("110105", "DICOM Study Deleted");
            IHE_Coding_Scheme.Add("110106", "Export");
            IHE_Coding_Scheme.Add("110107", "Import");
            IHE_Coding_Scheme.Add("110108", "Network Entry");
            IHE_Coding_Scheme.Add("110109", "Order Record");
            IHE_Coding_Scheme.Add("110110", "Patient Record");
            IHE_Coding_Scheme.Add("110111", "Procedure Record");
            IHE_Coding_Scheme.Add("110112", "Query");
            IHE_Coding_Scheme.Add("110113", "Security Alert");
            IHE_Coding_Scheme.Add("110114", "User Authentication");

            // DCM Event Type Coding Scheme (http://dicom.nema.org/medical/dicom/current/output/chtml/part16/sect_D.6.3.html)
            IHE_Coding_Scheme.Add("110120", "Application Start");
            IHE_Coding_Scheme.Add("110121", "Application Stop");
            IHE_Coding_Scheme.Add("110122", "Login");
            IHE_Coding_Scheme.Add("110123", "Logout");
            IHE_Coding_Scheme.Add("110124", "Attach");
            IHE_Coding_Scheme.Add("110125", "Detach");
            IHE_Coding_Scheme.Add("110126", "Node Authentication");
            IHE_Coding_Scheme.Add("110127", "Emergency Override Started");
            IHE_Coding_Scheme.Add("110128", "Network Configuration");
            IHE_Coding_Scheme.Add("110129", "Security Configuration");
            IHE_Coding_Scheme.Add("110130", "Hardware Configuration");
            IHE_Coding_Scheme.Add("110131", "Software Configuration");
            IHE_Coding_Scheme.Add("110132", "Use of Restricted Function");
            IHE_Coding_Scheme.Add("110133", "Audit Recording Stopped");
            IHE_Coding_Scheme.Add("110134", "Audit Recording Started");
            IHE_Coding_Scheme.Add("110135", "Object Security Attributes Changed");
            IHE_Coding_Scheme.Add("110136", "Security Roles Changed");
            IHE_Coding_Scheme.Add("110137", "User Security Attributes Changed");

            // IHE ATNA Participant Role Coding Scheme (not included in DICOM)
            IHE_Coding_Scheme.Add("110150", "Application");
            IHE_Coding_Scheme.Add("110151", "Application Launcher");
            IHE_Coding_Scheme.Add("110152", "Destination Role ID");
            IHE_Coding_Scheme.Add("110153", "Source Role ID");
            IHE_Coding_Scheme.Add("110154", "Destination Media");
            IHE_Coding_Scheme.Add("110155", "Source Media");

            // IHE ATNA Audit event actions
            IHE_Coding_Scheme.Add("110138", "Emergency Override Stopped");
            IHE_Coding_Scheme.Add("110139", "Remote Service Operation Started");
            IHE_Coding_Scheme.Add("110140", "Remote Service Operation Stopped");
            IHE_Coding_Scheme.Add("110141", "Local Service Operation Started");
            IHE_Coding_Scheme.Add("110142", "Local Service Operation Stopped");

            // DCM Participant Object ID Type Code Coding Scheme (http://dicom.nema.org/medical/dicom/current/output/chtml/part16/sect_D.6.4.html)
            IHE_Coding_Scheme.Add("110180", "Study Instance UID");
            IHE_Coding_Scheme.Add("110181", "SOP Class UID");

            // IHE ATNA Audit message extensions Coding Scheme
            IHE_Coding_Scheme.Add("110182", "Node ID");

            // DCM Media Coding Scheme (http://dicom.nema.org/medical/dicom/current/output/chtml/part16/sect_D.6.1.13.6.html)
            IHE_Coding_Scheme.Add("110030", "USB Disk Emulation");
            IHE_Coding_Scheme.Add("110031", "Email");
            IHE_Coding_Scheme.Add("110032", "CD");
            IHE_Coding_Scheme.Add("110033", "DVD");
            IHE_Coding_Scheme.Add("110034", "Compact Flash");
            IHE_Coding_Scheme.Add("110035", "Multi-media Card");
            IHE_Coding_Scheme.Add("110036", "Secure Digital Card");
            IHE_Coding_Scheme.Add("110037", "URI");
            IHE_Coding_Scheme.Add("110010", "Film");
            IHE_Coding_Scheme.Add("110038", "Paper Document");

            // Keys can be strings of any form; this one matches only the whole URN, including its
            // urn:uuid: prefix.
            IHE_Coding_Scheme.Add("urn:uuid:a54d6aa5-d40d-43f9-88c5-b4633d873bdd", "submission set classificationNode");
        }

        /// <summary>
        /// Returns the display name for an exact key; for example, "ITI-41" gives "Provide and
        /// Register Document Set-b" and "110122" gives "Login". A missing key makes the indexer
        /// throw KeyNotFoundException, and a null key throws ArgumentNullException. The catch turns
        /// both into an empty string, so callers cannot tell an unknown code from a null one and
        /// should test the result for empty.
        /// </summary>
        public string GetCodingSchemeValue(string codingScheme)
        {
            // After static initialization the table is already set, so this branch only runs if
            // the field is null at the time of the call.
            if (IHE_Coding_Scheme == null)
                SetCodingScheme();

            string result = string.Empty;

            try
            {
                // The indexer is used rather than TryGetValue, so every lookup failure goes
                // through the catch below.
                result = IHE_Coding_Scheme[codingScheme];
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }
    }
}
