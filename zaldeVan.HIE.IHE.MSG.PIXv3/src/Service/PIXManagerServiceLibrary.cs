/*
 * Sends HL7 v3 patient identity messages to a PIX manager endpoint over SOAP 1.2 with
 * WS-Addressing and returns the response body as an XML string. A lazily built singleton holds one
 * WSHttpBinding set up for transport security with a client certificate, and each of the four send
 * methods reads that binding through LibraryManager. Each send parses the request XML and wraps it
 * in a Message with a fixed action. It then builds a ChannelFactory for the given URL and
 * certificate, optionally adds a TRST_ID header inside an OperationContextScope, and calls the
 * matching IPIXManagerService operation. Finally it reloads the response body into a document with
 * an XML declaration in front.
 */
using System;
using System.Text;
using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using System.IdentityModel.Tokens;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.ServiceModel.Dispatcher;
using System.Runtime.Serialization.Json;

using System.Security.Cryptography;
using zaldeVan.HIE.IHE.MSG.XDSb.Service;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Service
{
    /// <summary>
    /// Derives from ServerCertificateValidation, so the parameterless constructor runs that base
    /// constructor first; the four send methods differ only in the action string and the contract
    /// operation they call.
    /// </summary>
    class PIXManagerServiceLibrary : ServerCertificateValidation
    {

        /// <summary>
        /// Created lazily by LibraryManager, whose getter is synchronized, so it is built once.
        /// </summary>
        private static PIXManagerServiceLibrary Library = null;

        /// <summary>
        /// Returns the single shared instance, creating it and its binding on first access; every
        /// send method reads Binding through this property rather than through its own instance, so
        /// a change to the singleton's Binding affects all later sends.
        /// </summary>
        public static PIXManagerServiceLibrary LibraryManager
        {
            // Synchronized locks the getter for the whole type, so two threads racing on first
            // access cannot both see null and build two instances; every later call also takes the
            // lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                if (PIXManagerServiceLibrary.Library == null)
                {
                    // The instance is stored before its binding is filled in, but other threads
                    // cannot see that half-built state because they wait on the same lock until
                    // the getter returns.
                    PIXManagerServiceLibrary.Library = new PIXManagerServiceLibrary();

                    // WSHttpBinding config
                    PIXManagerServiceLibrary.Library.Binding = new WSHttpBinding();
                    // Each of the four timeouts is three minutes (0 hours, 3 minutes, 0 seconds),
                    // and each bounds opening, closing, receiving or sending on its own.
                    PIXManagerServiceLibrary.Library.Binding.CloseTimeout = new TimeSpan(0, 3, 0);
                    PIXManagerServiceLibrary.Library.Binding.OpenTimeout = new TimeSpan(0, 3, 0);
                    PIXManagerServiceLibrary.Library.Binding.ReceiveTimeout = new TimeSpan(0, 3, 0);
                    PIXManagerServiceLibrary.Library.Binding.SendTimeout = new TimeSpan(0, 3, 0);
                    PIXManagerServiceLibrary.Library.Binding.BypassProxyOnLocal = false;
                    // With BypassProxyOnLocal false and UseDefaultWebProxy true, requests go
                    // through the system default proxy even for local addresses.
                    PIXManagerServiceLibrary.Library.Binding.UseDefaultWebProxy = true;
                    PIXManagerServiceLibrary.Library.Binding.AllowCookies = false;
                    PIXManagerServiceLibrary.Library.Binding.TransactionFlow = false;
                    PIXManagerServiceLibrary.Library.Binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                    // Buffer pool and message size are raised to Int32.MaxValue (2,147,483,647
                    // bytes), so large responses are not rejected by the binding's default size
                    // limit.
                    PIXManagerServiceLibrary.Library.Binding.MaxBufferPoolSize = System.Int32.MaxValue;
                    PIXManagerServiceLibrary.Library.Binding.MaxReceivedMessageSize = System.Int32.MaxValue;
                    PIXManagerServiceLibrary.Library.Binding.MessageEncoding = WSMessageEncoding.Text;
                    PIXManagerServiceLibrary.Library.Binding.TextEncoding = System.Text.Encoding.UTF8;

                    // Reader quotas are raised the same way, so deep or long XML in a response
                    // does not fail on depth, string length, bytes per read or name table limits.
                    PIXManagerServiceLibrary.Library.Binding.ReaderQuotas.MaxDepth = System.Int32.MaxValue;
                    PIXManagerServiceLibrary.Library.Binding.ReaderQuotas.MaxStringContentLength = System.Int32.MaxValue;
                    PIXManagerServiceLibrary.Library.Binding.ReaderQuotas.MaxBytesPerRead = System.Int32.MaxValue;
                    PIXManagerServiceLibrary.Library.Binding.ReaderQuotas.MaxNameTableCharCount = System.Int32.MaxValue;

                    // Ordered delivery and the one-minute inactivity timeout take effect only when
                    // the reliable session is enabled; it stays disabled below.
                    PIXManagerServiceLibrary.Library.Binding.ReliableSession.Ordered = true;
                    PIXManagerServiceLibrary.Library.Binding.ReliableSession.InactivityTimeout = new TimeSpan(0, 1, 0);
                    PIXManagerServiceLibrary.Library.Binding.ReliableSession.Enabled = false;

                    // Transport mode puts security on HTTPS, so endpoint URLs passed to the send
                    // methods need an https scheme.
                    PIXManagerServiceLibrary.Library.Binding.Security.Mode = SecurityMode.Transport;
                    // Certificate credentials mean each send must supply a client certificate,
                    // which the methods load into the factory credentials before creating the
                    // channel.
                    PIXManagerServiceLibrary.Library.Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                    PIXManagerServiceLibrary.Library.Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    // Message-level credentials are set to none because Transport mode does not
                    // use them.
                    PIXManagerServiceLibrary.Library.Binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                }
                return PIXManagerServiceLibrary.Library;
            }
        }

        

        /// <summary>
        /// Set only on the singleton inside LibraryManager; instances made through the public
        /// constructor keep null here.
        /// </summary>
        internal WSHttpBinding Binding = null;

        /// <summary>
        /// Instances built directly still send through the singleton's binding, because the send
        /// methods read LibraryManager.Binding.
        /// </summary>
        public PIXManagerServiceLibrary()
            : base()
        {

        }

        /// <summary>
        /// Patient Identity 명세 feed 전송
        /// </summary>
        internal string PatientRegistryRecordAdded(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {

            // Stays String.Empty until the exchange succeeds; every catch rethrows, so an error
            // never comes back as an empty result.
            String result = String.Empty;
            XmlDocument requestDocument = new XmlDocument();
            XmlDocument responseDocument = new XmlDocument();

            System.ServiceModel.Channels.Message requestParsedMessage;
            System.ServiceModel.Channels.Message responseParsedMessage;


            XmlNodeReader reader = null;
            

            try
            {

                

                // LoadXml throws XmlException for malformed input, which reaches the caller; the
                // document's root element becomes the SOAP body.
                requestDocument.LoadXml(requestMessage);


                // The node reader feeds the parsed document into the message body; the finally
                // block closes it once the call has consumed it.
                reader = new XmlNodeReader(requestDocument);

                // SOAP 1.2 with WS-Addressing 1.0, with the Action set to the add-record
                // interaction code.
                requestParsedMessage = System.ServiceModel.Channels.Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:hl7-org:v3:PRPA_IN201301UV02", reader);

                // A new factory is built on each call from the shared binding and the caller's
                // URL, so every call can target a different endpoint.
                ChannelFactory<IPIXManagerService> clientCF = new ChannelFactory<IPIXManagerService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
                // Turns off revocation checking of the server certificate for this factory.
                clientCF.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    // Loads the client certificate from the file path with its password; a wrong
                    // password or an unreadable file raises CryptographicException.
                    clientCF.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
                }
                catch (CryptographicException ex)
                {
                    // The new exception keeps only the original message text behind a fixed label;
                    // the inner exception is not attached.
                    throw new System.Security.Cryptography.CryptographicException(String.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }

                // Credentials must be set before CreateChannel, because a factory's credentials
                // cannot change once it opens.
                IPIXManagerService client = clientCF.CreateChannel();

                // The scope points OperationContext.Current at this channel, which lets the header
                // below ride on the next call; disposing the scope afterwards keeps the header off
                // later calls on this thread.
                using (new OperationContextScope((IContextChannel)client))
                {

                    // The header is added only for a non-empty value; with the default empty
                    // string the message goes out without it.
                    if (!String.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> messageHeader = new MessageHeader<string>(TRST_ID);
                        // The header is named TRST_ID in a fixed vendor namespace, and its value
                        // is serialized as a string.
                        MessageHeader untypedHeader = messageHeader.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }

                    // Disposing the channel closes it right after the single call.
                    using (client as IDisposable)
                    {

                        // Blocks until the response arrives or the three-minute send timeout
                        // expires; service faults surface as exceptions.
                        responseParsedMessage = client.PatientRegistryRecordAdded(requestParsedMessage);
                    }

                }

                // A Message body can be read only once, so any further inspection must use
                // responseDocument.
                XmlDictionaryReader systemXmlReader = responseParsedMessage.GetReaderAtBodyContents();
                responseDocument.Load(systemXmlReader);

                // The declaration makes the returned string start with an XML 1.0, UTF-8 header;
                // it labels the text but does not change how the caller later encodes it.
                XmlDeclaration declaration = responseDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = responseDocument.DocumentElement;
                responseDocument.InsertBefore(declaration, root);

                // OuterXml serializes the whole document, declaration first, then the body's root
                // element.
                result = responseDocument.OuterXml;

            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                // Every other exception is rethrown unchanged, with its stack trace, after the
                // finally block runs.
                throw;
            }
            finally
            {
                // Null only when LoadXml failed before the reader was created.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Patient record revision 
        /// </summary>
        internal string PatientRegistryRecordRevised(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {

            String result = String.Empty;
            XmlDocument requestDocument = new XmlDocument();
            XmlDocument responseDocument = new XmlDocument();

            System.ServiceModel.Channels.Message requestParsedMessage;
            System.ServiceModel.Channels.Message responseParsedMessage;


            XmlNodeReader reader = null;
            

            try
            {

                requestDocument.LoadXml(requestMessage);


                reader = new XmlNodeReader(requestDocument);

                // Same flow as PatientRegistryRecordAdded, with the revise interaction code as the
                // Action.
                requestParsedMessage = System.ServiceModel.Channels.Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:hl7-org:v3:PRPA_IN201302UV02", reader);

                ChannelFactory<IPIXManagerService> clientCF = new ChannelFactory<IPIXManagerService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
                clientCF.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    // A load failure here is wrapped with the same label as in the add path.
                    clientCF.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
                }
                catch (CryptographicException ex)
                {
                    throw new System.Security.Cryptography.CryptographicException(String.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }

                IPIXManagerService client = clientCF.CreateChannel();

                using (new OperationContextScope((IContextChannel)client))
                {

                    // As in the add path, TRST_ID goes out only when it is non-empty.
                    if (!String.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> messageHeader = new MessageHeader<string>(TRST_ID);
                        MessageHeader untypedHeader = messageHeader.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }

                    using (client as IDisposable)
                    {

                        // Calls the revise operation; its response gets the same declaration
                        // treatment afterwards.
                        responseParsedMessage = client.PatientRegistryRecordRevised(requestParsedMessage);
                    }

                }

                XmlDictionaryReader systemXmlReader = responseParsedMessage.GetReaderAtBodyContents();
                responseDocument.Load(systemXmlReader);

                XmlDeclaration declaration = responseDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = responseDocument.DocumentElement;
                responseDocument.InsertBefore(declaration, root);

                result = responseDocument.OuterXml;

            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    // Closing here also runs when the send throws, since it sits in finally.
                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Duplicated patient info resolved, they confirmed identified same person
        /// </summary>
        internal string PatientRegistryDuplicatesResolved(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {

            String result = String.Empty;
            XmlDocument requestDocument = new XmlDocument();
            XmlDocument responseDocument = new XmlDocument();

            System.ServiceModel.Channels.Message requestParsedMessage;
            System.ServiceModel.Channels.Message responseParsedMessage;


            XmlNodeReader reader = null;
            

            try
            {

                requestDocument.LoadXml(requestMessage);


                reader = new XmlNodeReader(requestDocument);

                // Same flow as the add path, with the duplicates-resolved interaction code as the
                // Action.
                requestParsedMessage = System.ServiceModel.Channels.Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:hl7-org:v3:PRPA_IN201304UV02", reader);

                ChannelFactory<IPIXManagerService> clientCF = new ChannelFactory<IPIXManagerService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
                clientCF.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    clientCF.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
                }
                catch (CryptographicException ex)
                {
                    throw new System.Security.Cryptography.CryptographicException(String.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }

                IPIXManagerService client = clientCF.CreateChannel();

                using (new OperationContextScope((IContextChannel)client))
                {

                    if (!String.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> messageHeader = new MessageHeader<string>(TRST_ID);
                        MessageHeader untypedHeader = messageHeader.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }

                    using (client as IDisposable)
                    {

                        // Calls the duplicates-resolved operation on the channel, which is closed
                        // when the using block ends.
                        responseParsedMessage = client.PatientRegistryDuplicatesResolved(requestParsedMessage);
                    }

                }

                XmlDictionaryReader systemXmlReader = responseParsedMessage.GetReaderAtBodyContents();
                responseDocument.Load(systemXmlReader);

                XmlDeclaration declaration = responseDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = responseDocument.DocumentElement;
                responseDocument.InsertBefore(declaration, root);

                result = responseDocument.OuterXml;

            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Get patient current and historic id query
        /// </summary>
        internal string PatientRegistryGetIdentifiersQuery(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {

            String result = String.Empty;
            XmlDocument requestDocument = new XmlDocument();
            XmlDocument responseDocument = new XmlDocument();

            System.ServiceModel.Channels.Message requestParsedMessage;
            System.ServiceModel.Channels.Message responseParsedMessage;


            XmlNodeReader reader = null;
            

            try
            {

                requestDocument.LoadXml(requestMessage);


                reader = new XmlNodeReader(requestDocument);

                // Same flow as the add path, with the identifiers-query interaction code as the
                // Action.
                requestParsedMessage = System.ServiceModel.Channels.Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:hl7-org:v3:PRPA_IN201309UV02", reader);

                ChannelFactory<IPIXManagerService> clientCF = new ChannelFactory<IPIXManagerService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
                clientCF.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    clientCF.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
                }
                catch (CryptographicException ex)
                {
                    throw new System.Security.Cryptography.CryptographicException(String.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }

                IPIXManagerService client = clientCF.CreateChannel();

                using (new OperationContextScope((IContextChannel)client))
                {

                    if (!String.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> messageHeader = new MessageHeader<string>(TRST_ID);
                        MessageHeader untypedHeader = messageHeader.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }

                    using (client as IDisposable)
                    {

                        // Calls the identifiers query operation; its response body is returned as
                        // a string in the same shape as the other methods produce.
                        responseParsedMessage = client.PatientRegistryGetIdentifiersQuery(requestParsedMessage);
                    }

                }

                XmlDictionaryReader systemXmlReader = responseParsedMessage.GetReaderAtBodyContents();
                responseDocument.Load(systemXmlReader);

                XmlDeclaration declaration = responseDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                XmlElement root = responseDocument.DocumentElement;
                responseDocument.InsertBefore(declaration, root);

                result = responseDocument.OuterXml;

            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return result;
        }
    }
}
