/*
 * Turns an ITI-43 retrieve reply, given as XML text, into retrieved documents, and raises an
 * exception when the reply reports a failure. Each method first loads the reply into an
 * XmlDocument to look for a SOAP Fault or a non-Warning RegistryError. Only after that check
 * passes does it deserialize the reply into RetrieveDocumentSetResponseType. Each DocumentResponse
 * then becomes either parsed XML text, Base64 text, a file on disk, or both of the last two. The
 * methods share no state and each repeats the same error check, so a change to that check has to
 * be made in all four.
 */
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, and no call depends on an
    /// earlier one.
    /// </summary>
    internal class RetrieveExtractor
    {
        /// <summary>
        /// Returns one RetrieveResponseObject per DocumentResponse, in reply order, with Document
        /// holding that document's XML as text. Each payload must decode to well-formed XML.
        /// </summary>
        public RetrieveResponseObject[] ExtractITI43MessageCDA(string iti43Response)
        {
            var retrieveResponseObjects = new List<RetrieveResponseObject>();

            // Null and "" are both rejected before any parsing, so XmlDocument never sees an empty
            // reply.
            if (string.IsNullOrEmpty(iti43Response))
            {
                throw new Exception("Response message is null or empty");
            }

            // The object initializer sets XmlResolver before InnerXml, so the reply is parsed with
            // no resolver for external DTDs or entities. Malformed reply text throws XmlException
            // here.
            var xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = iti43Response };
            // local-name() ignores namespace prefixes, so a Fault element matches whether it is in
            // the SOAP 1.1 or the SOAP 1.2 envelope namespace.
            var nodeFault = xmlDoc.SelectSingleNode("//*[local-name()='Fault']");
            var nodeRegisteryErrorList = xmlDoc.SelectSingleNode("//*[local-name()='RegistryErrorList']");

            // A Fault wins over a RegistryErrorList. A list holding only errors whose severity
            // contains "Warning" falls through to normal processing.
            if (nodeFault != null || nodeRegisteryErrorList != null)
            {
                if (nodeFault != null)
                {
                    throw new Exception(string.Format("{0}: {1}", "ITI-43 Response message is Fault", nodeFault.OuterXml));
                }
                else if (nodeRegisteryErrorList != null && nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]") != null)
                {
                    // "//" here searches from the document root, so this finds the first
                    // RegistryError not of Warning severity anywhere in the reply. If that error lacks errorCode or
                    // codeContext, a NullReferenceException is thrown instead of the registry
                    // message.
                    var nodeRegisteryError = nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]");
                    // The message is built from errorCode and codeContext. For example, errorCode
                    // "XDSDocumentUniqueIdError" with codeContext "not found" gives
                    // "XDSDocumentUniqueIdError: not found".
                    var errorcode = nodeRegisteryError.Attributes["errorCode"].Value;
                    var codecontext = nodeRegisteryError.Attributes["codeContext"].Value;

                    // Contains does a substring match, so any errorCode that includes one of these
                    // three vocabulary codes takes the ArgumentException branch.
                    if (errorcode.Contains(Vocabulary.XDS_ERROR_XDSUnknownPatientId)
                         || errorcode.Contains(Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError)
                         || errorcode.Contains(Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID))
                    {
                        // ArgumentException marks unknown patient, document or repository IDs, so
                        // callers can tell a bad request apart from other registry failures, which
                        // get a plain Exception.
                        throw new ArgumentException(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                    else
                    {
                        throw new Exception(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                }
            }


            // The reply is parsed a second time, now into the typed response.
            var iti43message = XmlSerializer<RetrieveDocumentSetResponseType>.Deserialize(iti43Response);

            // A reply that deserializes but has no DocumentResponse element leaves the array null,
            // and that case is turned into an explicit exception here.
            if (iti43message.DocumentResponse == null)
            {
                throw new Exception("Deserializing fail from response message");
            }


            // An empty DocumentResponse array yields an empty result array, not an exception.
            foreach (var documentResponse in iti43message.DocumentResponse)
            {
                // Each document gets its own XmlDocument with no resolver, so nothing from one
                // retrieved document carries over to the next.
                var document = new XmlDocument() { XmlResolver = null };

                //remove bom
                if (documentResponse.Document != null && documentResponse.Document.Length > 3)
                {
                    // Only arrays longer than three bytes are checked. A three-byte array that is
                    // exactly EF BB BF is left unchanged.
                    var bom = new List<byte>();
                    bom.Add(documentResponse.Document[0]);
                    bom.Add(documentResponse.Document[1]);
                    bom.Add(documentResponse.Document[2]);
                    if (Convert.ToInt32(bom[0]) == 239 && Convert.ToInt32(bom[1]) == 187 && Convert.ToInt32(bom[2]) == 191)//UTF-8 bom check
                    {
                        // The stripped array replaces Document on the deserialized object, so
                        // every later step sees the bytes without the BOM.
                        var bomList = documentResponse.Document.ToList();
                        bomList.RemoveRange(0, 3);
                        documentResponse.Document = bomList.ToArray();
                    }
                }

                // The outer try turns any XmlException from the fallback decode into one with a
                // CDA-specific message. Other exception types pass through unchanged.
                var strDoc = string.Empty;
                try
                {
                    try
                    {
                        // Both decoding and LoadXml sit inside the inner try, so a UTF-8 text that
                        // is not well-formed XML also triggers the fallback decode.
                        strDoc = Encoding.UTF8.GetString(documentResponse.Document);
                        document.LoadXml(strDoc);
                    }
                    catch (Exception)
                    {
                        // Encoding.Default depends on the runtime and the machine. Only an
                        // XmlException from this second attempt is rewrapped below. A null
                        // Document makes both GetString calls throw ArgumentNullException, which
                        // leaves the method as it is.
                        strDoc = Encoding.Default.GetString(documentResponse.Document);
                        document.LoadXml(strDoc);
                    }
                }
                catch (XmlException xmlex)
                {
                    // Only the message of the original exception is kept; it is not attached as
                    // InnerException.
                    throw new XmlException("Retrieved document is not CDA XML: " + xmlex.Message);
                }

                // InnerXml is the markup as XmlDocument re-serializes it, not the received bytes.
                // The three identifiers are copied unchanged from the reply.
                retrieveResponseObjects.Add(new RetrieveResponseObject()
                {
                    Document = document.InnerXml,
                    DocumentUniqueId = documentResponse.DocumentUniqueId,
                    mimeType = documentResponse.mimeType,
                    RepositoryUniqueId = documentResponse.RepositoryUniqueId
                });
            }

            // The result order matches the DocumentResponse order in the reply.
            return retrieveResponseObjects.ToArray();
        }

        /// <summary>
        /// Writes only the first DocumentResponse to fileFullPath and returns that path. Unlike the
        /// other methods it strips no BOM, so the file gets the bytes exactly as deserialized.
        /// </summary>
        public string ExtractITI43MessageAttach(string iti43Response, string fileFullPath)
        {
            string retDocPath = string.Empty;

            if (string.IsNullOrEmpty(iti43Response))
            {
                throw new Exception("Response message is null or empty");
            }

            var xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = iti43Response };
            var nodeFault = xmlDoc.SelectSingleNode("//*[local-name()='Fault']");
            var nodeRegisteryErrorList = xmlDoc.SelectSingleNode("//*[local-name()='RegistryErrorList']");

            if (nodeFault != null || nodeRegisteryErrorList != null)
            {
                if (nodeFault != null)
                {
                    throw new Exception(string.Format("{0}: {1}", "ITI-43 Response message is Fault", nodeFault.OuterXml));
                }
                else if (nodeRegisteryErrorList != null && nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]") != null)
                {
                    var nodeRegisteryError = nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]");
                    var errorcode = nodeRegisteryError.Attributes["errorCode"].Value;
                    var codecontext = nodeRegisteryError.Attributes["codeContext"].Value;

                    if (errorcode.Contains(Vocabulary.XDS_ERROR_XDSUnknownPatientId)
                         || errorcode.Contains(Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError)
                         || errorcode.Contains(Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID))
                    {
                        throw new ArgumentException(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                    else
                    {
                        throw new Exception(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                }
            }

            var iti43message = XmlSerializer<RetrieveDocumentSetResponseType>.Deserialize(iti43Response);

            if (iti43message.DocumentResponse == null)
            {
                throw new Exception("Deserializing fail from response message");
            }

            // Index 0 is taken directly. An empty DocumentResponse array throws
            // IndexOutOfRangeException here, outside the try below, so it is not wrapped.
            var documentResponse = iti43message.DocumentResponse[0];

            // Every failure in this block, whether creating the folder, opening the file or
            // writing, comes out as one "Attachment file save error" exception with the cause kept
            // as InnerException.
            try
            {
                // Missing parent folders are created first, because FileStream cannot open a file
                // in a folder that does not exist.
                if (!Directory.Exists(Path.GetDirectoryName(fileFullPath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileFullPath));
                }

                // A null Document makes the MemoryStream constructor throw, and that error is
                // wrapped below like any other save failure.
                var ms = new MemoryStream(documentResponse.Document);
                // FileMode.Create overwrites an existing file of the same name, so a repeated
                // retrieve replaces the earlier copy.
                using (var fs = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write))
                {
                    var bytDoc = new Byte[ms.Length];
                    ms.Read(bytDoc, 0, (int)ms.Length);
                    fs.Write(bytDoc, 0, bytDoc.Length);

                    ms.Close();
                }

                // The returned path is set only after the write finishes. On failure the method
                // throws instead of returning the initial empty string.
                retDocPath = fileFullPath;
            }
            catch (Exception ex)
            {
                throw new Exception("Attachment file save error", ex);
            }

            return retDocPath;
        }

        /// <summary>
        /// Same checks and BOM stripping as ExtractITI43MessageCDA, but the payload need not be
        /// XML. Each document is returned Base64-encoded in Attachment, and nothing is written to
        /// disk.
        /// </summary>
        public RetrieveResponseObject[] ExtractITI43MessageAttach(string iti43Response)
        {
            var retrieveResponseObjects = new List<RetrieveResponseObject>();

            if (string.IsNullOrEmpty(iti43Response))
            {
                throw new Exception("Response message is null or empty");
            }

            var xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = iti43Response };
            var nodeFault = xmlDoc.SelectSingleNode("//*[local-name()='Fault']");
            var nodeRegisteryErrorList = xmlDoc.SelectSingleNode("//*[local-name()='RegistryErrorList']");

            if (nodeFault != null || nodeRegisteryErrorList != null)
            {
                if (nodeFault != null)
                {
                    throw new Exception(string.Format("{0}: {1}", "ITI-43 Response message is Fault", nodeFault.OuterXml));
                }
                else if (nodeRegisteryErrorList != null && nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]") != null)
                {
                    var nodeRegisteryError = nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]");
                    var errorcode = nodeRegisteryError.Attributes["errorCode"].Value;
                    var codecontext = nodeRegisteryError.Attributes["codeContext"].Value;

                    if (errorcode.Contains(Vocabulary.XDS_ERROR_XDSUnknownPatientId)
                         || errorcode.Contains(Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError)
                         || errorcode.Contains(Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID))
                    {
                        throw new ArgumentException(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                    else
                    {
                        throw new Exception(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                }
            }

            var iti43message = XmlSerializer<RetrieveDocumentSetResponseType>.Deserialize(iti43Response);

            if (iti43message.DocumentResponse == null)
            {
                throw new Exception("Deserializing fail from response message");
            }

            foreach (var documentResponse in iti43message.DocumentResponse)
            {
                //remove bom
                if (documentResponse.Document != null && documentResponse.Document.Length > 3)
                {
                    var bom = new List<byte>();
                    bom.Add(documentResponse.Document[0]);
                    bom.Add(documentResponse.Document[1]);
                    bom.Add(documentResponse.Document[2]);
                    if (Convert.ToInt32(bom[0]) == 239 && Convert.ToInt32(bom[1]) == 187 && Convert.ToInt32(bom[2]) == 191)//UTF-8 bom check
                    {
                        var bomList = documentResponse.Document.ToList();
                        bomList.RemoveRange(0, 3);
                        documentResponse.Document = bomList.ToArray();
                    }
                }

                // Convert.ToBase64String throws ArgumentNullException for a null Document. Three
                // stripped BOM bytes are absent from the encoded text, so the encoding is 4
                // characters shorter.
                retrieveResponseObjects.Add(new RetrieveResponseObject()
                {
                    Attachment = Convert.ToBase64String(documentResponse.Document),
                    DocumentUniqueId = documentResponse.DocumentUniqueId,
                    mimeType = documentResponse.mimeType,
                    RepositoryUniqueId = documentResponse.RepositoryUniqueId
                });
            }

            return retrieveResponseObjects.ToArray();
        }

        //Document is not string, Attachment is string
        internal RetrieveResponseObject[] ExtractITI43MessageAttach(string iti43Response, RetrieveRequestObject[] retrieveRequestObject)
        {
            // Combines the two attachment paths. Each document is Base64-encoded, and it is also
            // written to the file path given by the request object with the same DocumentUniqueId.
            // File errors here are not wrapped.
            var retrieveResponseObjects = new List<RetrieveResponseObject>();

            if (string.IsNullOrEmpty(iti43Response))
            {
                throw new Exception("Response message is null or empty");
            }

            var xmlDoc = new XmlDocument() { XmlResolver = null, InnerXml = iti43Response };
            var nodeFault = xmlDoc.SelectSingleNode("//*[local-name()='Fault']");
            var nodeRegisteryErrorList = xmlDoc.SelectSingleNode("//*[local-name()='RegistryErrorList']");

            if (nodeFault != null || nodeRegisteryErrorList != null)
            {
                if (nodeFault != null)
                {
                    throw new Exception(string.Format("{0}: {1}", "ITI-43 Response message is Fault", nodeFault.OuterXml));
                }
                else if (nodeRegisteryErrorList != null && nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]") != null)
                {
                    var nodeRegisteryError = nodeRegisteryErrorList.SelectSingleNode("//*[local-name()='RegistryError'][not(contains(@severity,'Warning'))]");
                    var errorcode = nodeRegisteryError.Attributes["errorCode"].Value;
                    var codecontext = nodeRegisteryError.Attributes["codeContext"].Value;

                    if (errorcode.Contains(Vocabulary.XDS_ERROR_XDSUnknownPatientId)
                         || errorcode.Contains(Vocabulary.XDS_ERROR_XDSDocumentUniqueIdError)
                         || errorcode.Contains(Vocabulary.CONST_ERROR_CODE_XDSUnknownRepositoryUniqueID))
                    {
                        throw new ArgumentException(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                    else
                    {
                        throw new Exception(string.Format("{0}: {1}", errorcode, codecontext));
                    }
                }
            }

            var iti43message = XmlSerializer<RetrieveDocumentSetResponseType>.Deserialize(iti43Response);

            if (iti43message.DocumentResponse == null)
            {
                throw new Exception("Deserializing fail from response message");
            }

            foreach (var documentResponse in iti43message.DocumentResponse)
            {
                //remove bom
                if (documentResponse.Document != null && documentResponse.Document.Length > 3)
                {
                    var bom = new List<byte>();
                    bom.Add(documentResponse.Document[0]);
                    bom.Add(documentResponse.Document[1]);
                    bom.Add(documentResponse.Document[2]);
                    if (Convert.ToInt32(bom[0]) == 239 && Convert.ToInt32(bom[1]) == 187 && Convert.ToInt32(bom[2]) == 191)//UTF-8 bom check
                    {
                        var bomList = documentResponse.Document.ToList();
                        bomList.RemoveRange(0, 3);
                        documentResponse.Document = bomList.ToArray();
                    }
                }

                // The match uses ordinal Equals on DocumentUniqueId, and the first matching
                // request wins when IDs repeat. A response with no matching request gets null
                // here.
                var attachFileFullPath = retrieveRequestObject.Where(w => w.DocumentUniqueId.Equals(documentResponse.DocumentUniqueId)).Select(s => s.AttachFileFullPath).FirstOrDefault();
                // Documents with no path, or an empty path, are not saved, yet they are still
                // returned Base64-encoded below.
                if (!String.IsNullOrEmpty(attachFileFullPath))
                {
                    if (!Directory.Exists(Path.GetDirectoryName(attachFileFullPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(attachFileFullPath));
                    }

                    var ms = new MemoryStream(documentResponse.Document);
                    using (var fs = new FileStream(attachFileFullPath, FileMode.Create, FileAccess.Write))
                    {
                        var bytDoc = new Byte[ms.Length];
                        ms.Read(bytDoc, 0, (int)ms.Length);
                        fs.Write(bytDoc, 0, bytDoc.Length);

                        ms.Close();
                    }
                }
                else
                {
                    // This text replaces the path, so AttachSavedFullPath holds either the saved
                    // file path or this message. Callers must not treat it as a file location
                    // without checking.
                    attachFileFullPath = "Input AttachFileFullPath is null or empty";
                }


                // Attachment always holds the full BOM-stripped content, whether or not a file was
                // written.
                retrieveResponseObjects.Add(new RetrieveResponseObject()
                {
                    Attachment = Convert.ToBase64String(documentResponse.Document),
                    DocumentUniqueId = documentResponse.DocumentUniqueId,
                    mimeType = documentResponse.mimeType,
                    RepositoryUniqueId = documentResponse.RepositoryUniqueId,
                    AttachSavedFullPath = attachFileFullPath
                });
            }

            return retrieveResponseObjects.ToArray();
        }
    }
}
