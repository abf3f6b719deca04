/*
 * Sends registry requests that arrive as XML strings over SOAP 1.2 with WS-Addressing, and returns
 * each response body as an XML string. RegistryStoredQuery, RegisterDocumentSet and
 * UpdateDocumentSet all follow the same path. Each parses the request, wraps it as a Message with
 * its own action URI, and opens a per-call ChannelFactory on the shared binding from
 * LibraryManager. It then loads the client certificate from a file, adds a TRST_ID header if one
 * is given, sends the request, and writes out the reply body with an XML declaration. The binding
 * is built once, on the first read of LibraryManager, and reused by every call. Each factory and
 * its certificate live for one call and are released by ReleaseFactory in that method's finally
 * block.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace zaldeVan.HIE.IXVIVIK.BIZ.Service
{
    /// <summary>
    /// Building an instance runs the ServerCertificateValidation constructor, which installs the
    /// process-wide server certificate check. LibraryManager does this once, before this class
    /// sends its first request.
    /// </summary>
    internal class RegistryServiceLibrary : ServerCertificateValidation
    {
        /// <summary>
        /// Cached instance that holds the configured binding; it is null until LibraryManager first
        /// runs and is not replaced after that.
        /// </summary>
        private static RegistryServiceLibrary Library;
        /// <summary>
        /// Set by LibraryManager and then read by every request method to create its channel
        /// factory; the request methods do not change it.
        /// </summary>
        internal WSHttpBinding Binding;
        public RegistryServiceLibrary() : base()
        {
        }
        /// <summary>
        /// Every request method reads this before it creates its factory, so the first request
        /// builds the instance and its binding, and later requests get the same object back.
        /// </summary>
        public static RegistryServiceLibrary LibraryManager
        {
            get
            {
                if (Library == null)
                {
                    Library = new RegistryServiceLibrary();
                    Library.Binding = new WSHttpBinding();

                    // Each TimeSpan(0, 3, 0) is three minutes, applied to opening, sending,
                    // receiving and closing.
                    Library.Binding.CloseTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.OpenTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.ReceiveTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.SendTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.BypassProxyOnLocal = false;
                    Library.Binding.UseDefaultWebProxy = true;
                    Library.Binding.AllowCookies = false;
                    Library.Binding.TransactionFlow = false;
                    Library.Binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                    // int.MaxValue is 2,147,483,647 bytes; setting it lifts the size caps on
                    // pooled buffers and received messages, so large replies are not rejected for
                    // size.
                    Library.Binding.MaxBufferPoolSize = int.MaxValue;
                    Library.Binding.MaxReceivedMessageSize = int.MaxValue;
                    Library.Binding.MessageEncoding = WSMessageEncoding.Text;
                    Library.Binding.TextEncoding = System.Text.Encoding.UTF8;

                    // The reader quotas are raised to the same maximum so that deeply nested or
                    // large XML in a reply can be read.
                    Library.Binding.ReaderQuotas.MaxDepth = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

                    // These reliable-session values are set, but Enabled is false below, so no
                    // reliable session is used.
                    Library.Binding.ReliableSession.Ordered = true;
                    Library.Binding.ReliableSession.InactivityTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.ReliableSession.Enabled = false;

                    // Transport security means HTTPS with a client certificate at the transport
                    // level and no message-level credential; the certificate itself is attached to
                    // each factory per call.
                    Library.Binding.Security.Mode = SecurityMode.Transport;
                    Library.Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                    Library.Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    Library.Binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                }
                return Library;
            }
        }
        /// <summary>
        /// Closes a factory made for a single call and releases the client certificate it loaded.
        /// </summary>
        private static void ReleaseFactory(ChannelFactory<IRegistryService> channelFactory)
        {
            if (channelFactory == null)
            {
                return;
            }
            // Read before the factory is closed so that the certificate loaded for this call can
            // still be reset afterwards; it stays null if loading failed before assignment.
            X509Certificate2 certificate = channelFactory.Credentials.ClientCertificate.Certificate;
            try
            {
                // A faulted factory cannot be closed gracefully, so it is aborted instead.
                if (channelFactory.State == CommunicationState.Faulted)
                {
                    channelFactory.Abort();
                }
                else
                {
                    channelFactory.Close();
                }
            }
            catch (CommunicationException)
            {
                channelFactory.Abort();
            }
            catch (TimeoutException)
            {
                channelFactory.Abort();
            }
            // Reset releases the certificate's resources; it runs last, once the factory no longer
            // uses the certificate.
            if (certificate != null)
            {
                certificate.Reset();
            }
        }
        #region RegistryStoredQuery
        /// <summary>
        /// requestMessage must be well-formed XML, and its root element becomes the SOAP body.
        /// senderCertificatePath and certPassword name the client certificate file and its
        /// password. On success the method returns the reply body as a string that starts with an
        /// XML declaration. Every exception reaches the caller.
        /// </summary>
        internal string RegistryStoredQuery(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            ChannelFactory<IRegistryService> channelFactory = null;
            string result = string.Empty;
            XmlDocument xmldoc = new XmlDocument();
            XmlDocument xResult = new XmlDocument();
            Message inSoap;
            Message outSoap;
            XmlNodeReader nodeReader = null;
            try
            {
                // Parsing comes first, so malformed input fails before any factory exists and
                // channelFactory is still null when the finally block runs.
                xmldoc.LoadXml(requestMessage);

                nodeReader = new XmlNodeReader(xmldoc);
                // The reader over the parsed document supplies the body, and the action URI tells
                // the service which operation is meant. The reader is closed in the finally block,
                // after the send.
                inSoap = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:ihe:iti:2007:RegistryStoredQuery", nodeReader);


                // A new factory is created for each call because the client certificate is set on
                // the factory's credentials and can differ from one call to the next.
                channelFactory = new ChannelFactory<IRegistryService>(LibraryManager.Binding, new System.ServiceModel.EndpointAddress(endPointURL));
                channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    // A wrong path or password makes this throw before any channel exists; the
                    // factory is still released in the finally block.
                    channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath,
                        certPassword);
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    // Only the message text of the load failure is kept: an inner message "X"
                    // becomes "Client certificate open error:X".
                    throw new System.Security.Cryptography.CryptographicException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
                IRegistryService client = channelFactory.CreateChannel();
                // The scope makes this channel's context current, so the header added below
                // travels with the call made inside the scope and is dropped when the scope ends.
                using (new OperationContextScope((IContextChannel)client))
                {
                    // When TRST_ID is null or empty, which is the default, no extra header is
                    // sent.
                    if (!string.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                        // The header is named TRST_ID, sits in the given namespace and carries the
                        // string value.
                        var untypedHeader = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }
                    // The channel is disposed right after its single call, still inside the scope.
                    using (client as IDisposable)
                    {
                        outSoap = client.RegistryStoredQuery(inSoap);
                    }

                }

                // The reply body is loaded into a new document, and its root element becomes
                // DocumentElement for the declaration insert below.
                XmlDictionaryReader bodyReader = outSoap.GetReaderAtBodyContents();
                xResult.Load(bodyReader);

                // With the declaration in place, OuterXml starts with <?xml version="1.0"
                // encoding="UTF-8"?> followed by the root element.
                XmlDeclaration xmldecl = xResult.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = xResult.DocumentElement;
                xResult.InsertBefore(xmldecl, root);
                result = xResult.OuterXml;
                return result;
            }
            catch (System.ArgumentException)
            {
                // Both catch blocks rethrow unchanged, which keeps the original stack trace, and
                // the finally block still runs.
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Closing the reader and releasing the factory run on success and on every
                // failure; each step is skipped when its object was never created.
                if (nodeReader != null)
                {
                    nodeReader.Close();
                }
                ReleaseFactory(channelFactory);
            }
        }
        #endregion
        #region  RegisterDocumentSet
        /// <summary>
        /// Takes the same steps as RegistryStoredQuery, but sends the body with the
        /// RegisterDocumentSet-b action through the service's RegisterDocumentSet operation.
        /// </summary>
        internal string RegisterDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            ChannelFactory<IRegistryService> channelFactory = null;
            string result = string.Empty;
            XmlDocument xmldoc = new XmlDocument();
            XmlDocument xResult = new XmlDocument();
            Message inSoap;
            Message outSoap;
            XmlNodeReader nodeReader = null;
            try
            {
                xmldoc.LoadXml(requestMessage);

                nodeReader = new XmlNodeReader(xmldoc);
                inSoap = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:ihe:iti:2007:RegisterDocumentSet-b", nodeReader);

                channelFactory = new ChannelFactory<IRegistryService>(LibraryManager.Binding, new System.ServiceModel.EndpointAddress(endPointURL));
                channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                
                try
                {
                    channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath,
                        certPassword);
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new System.Security.Cryptography.CryptographicException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
                IRegistryService client = channelFactory.CreateChannel();
                using (new OperationContextScope((IContextChannel)client))
                {
                    if (!string.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                        var untypedHeader = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }
                    using (client as IDisposable)
                    {
                        outSoap = client.RegisterDocumentSet(inSoap);
                    }
                }

                XmlDictionaryReader bodyReader = outSoap.GetReaderAtBodyContents();
                xResult.Load(bodyReader);

                XmlDeclaration xmldecl = xResult.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = xResult.DocumentElement;
                xResult.InsertBefore(xmldecl, root);
                result = xResult.OuterXml;
                return result;
            }
            catch (System.ArgumentException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (nodeReader != null)
                {
                    nodeReader.Close();
                }
                ReleaseFactory(channelFactory);
            }
        }
        #endregion
        #region UpdateDocumentSet
        /// <summary>
        /// Takes the same steps as RegistryStoredQuery, using the UpdateDocumentSet action and the
        /// service's UpdateDocumentSet operation.
        /// </summary>
        internal string UpdateDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            ChannelFactory<IRegistryService> channelFactory = null;
            string result = string.Empty;
            XmlDocument xmldoc = new XmlDocument();
            XmlDocument xResult = new XmlDocument();
            Message inSoap;
            Message outSoap;
            XmlNodeReader nodeReader = null;
            try
            {
                xmldoc.LoadXml(requestMessage);

                nodeReader = new XmlNodeReader(xmldoc);
                inSoap = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:ihe:iti:2010:UpdateDocumentSet", nodeReader);

                channelFactory = new ChannelFactory<IRegistryService>(LibraryManager.Binding, new System.ServiceModel.EndpointAddress(endPointURL));
                channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath,
                        certPassword);
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    throw new System.Security.Cryptography.CryptographicException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
                IRegistryService client = channelFactory.CreateChannel();
                using (new OperationContextScope((IContextChannel)client))
                {
                    if (!string.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                        var untypedHeader = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }
                    using (client as IDisposable)
                    {
                        outSoap = client.UpdateDocumentSet(inSoap);
                    }
                }

                XmlDictionaryReader bodyReader = outSoap.GetReaderAtBodyContents();
                xResult.Load(bodyReader);

                XmlDeclaration xmldecl = xResult.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = xResult.DocumentElement;
                xResult.InsertBefore(xmldecl, root);
                result = xResult.OuterXml;
                return result;
            }
            catch (System.ArgumentException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (nodeReader != null)
                {
                    nodeReader.Close();
                }
                ReleaseFactory(channelFactory);
            }
        }
        #endregion
    }
}
