/*
 * Sends repository requests that arrive as XML strings and returns each response body as an XML
 * string. It follows the same path as the registry calls: parse the request, wrap it as a SOAP 1.2
 * WS-Addressing Message with an action URI, and create a ChannelFactory on the shared binding. It
 * then loads the client certificate from a file, adds a TRST_ID header if one is given, makes the
 * call, and writes out the reply body with an XML declaration. The binding is built once, on the
 * first read of LibraryManager, and shared by both methods. It uses MTOM encoding, where the
 * registry binding uses plain text.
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
    /// The class is public while both request methods are internal. When LibraryManager creates the
    /// instance, the base constructor installs the server certificate check.
    /// </summary>
    public class RepositoryServiceLibrary : ServerCertificateValidation
    {
        /// <summary>
        /// Cached instance; it is null until LibraryManager is first read.
        /// </summary>
        private static RepositoryServiceLibrary Library;
        internal WSHttpBinding Binding;
        public RepositoryServiceLibrary() : base()
        {
        }
        /// <summary>
        /// Creates and configures the instance on the first read. Timeouts are three minutes, size
        /// limits and reader quotas are int.MaxValue (2,147,483,647), and security is HTTPS with a
        /// transport-level client certificate.
        /// </summary>
        public static RepositoryServiceLibrary LibraryManager
        {
            get
            {
                if (Library == null)
                {
                    Library = new RepositoryServiceLibrary();
                    Library.Binding = new WSHttpBinding();

                    Library.Binding.CloseTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.OpenTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.ReceiveTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.SendTimeout = new TimeSpan(0, 3, 0);
                    Library.Binding.BypassProxyOnLocal = false;
                    Library.Binding.UseDefaultWebProxy = true;
                    Library.Binding.AllowCookies = false;
                    Library.Binding.TransactionFlow = false;
                    Library.Binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                    Library.Binding.MaxBufferPoolSize = int.MaxValue;
                    Library.Binding.MaxReceivedMessageSize = int.MaxValue;
                    // MTOM lets binary content travel as MIME parts instead of inline base64 text,
                    // while the request and reply are still handled here as Message objects.
                    Library.Binding.MessageEncoding = WSMessageEncoding.Mtom;
                    Library.Binding.TextEncoding = System.Text.Encoding.UTF8;

                    Library.Binding.ReaderQuotas.MaxDepth = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

                    Library.Binding.ReliableSession.Ordered = true;
                    Library.Binding.ReliableSession.InactivityTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.ReliableSession.Enabled = false;

                    Library.Binding.Security.Mode = SecurityMode.Transport;
                    Library.Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                    Library.Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    Library.Binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                }
                return Library;
            }
        }
        #region  ProvideAndRegisterDocumentSet
        /// <summary>
        /// requestMessage must be well-formed XML, and it becomes the SOAP body. The method returns
        /// the reply body as text with an XML declaration. Certificate load errors are rewrapped
        /// with the "Client certificate open error:" prefix, and all other errors reach the caller
        /// unchanged.
        /// </summary>
        internal string ProvideAndRegisterDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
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
                // This is the action URI the service uses to pick the operation; malformed input
                // has already thrown in LoadXml above.
                inSoap = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:ihe:iti:2007:ProvideAndRegisterDocumentSet-b", nodeReader);

                // A new factory is created for each call because the client certificate, which is
                // set on its credentials, comes from the path passed to this call.
                ChannelFactory<IRepositoryService> channelFactory = new ChannelFactory<IRepositoryService>(LibraryManager.Binding, new System.ServiceModel.EndpointAddress(endPointURL));
                channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

                try
                {
                    channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath,
                        certPassword);
                }
                catch (System.Security.Cryptography.CryptographicException ex)
                {
                    // Only the message text of the load failure is kept: an inner message "X"
                    // becomes "Client certificate open error:X".
                    throw new System.Security.Cryptography.CryptographicException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
                }
                IRepositoryService client = channelFactory.CreateChannel();
                // The scope must wrap both the header add and the call, so that the TRST_ID header
                // goes out with this request; nothing is added when TRST_ID is null or empty.
                using (new OperationContextScope((IContextChannel)client))
                {
                    if (!string.IsNullOrEmpty(TRST_ID))
                    {
                        MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                        var untypedHeader = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                        OperationContext.Current.OutgoingMessageHeaders.Add(untypedHeader);
                    }
                    // The channel is disposed after its single call, still inside the scope.
                    using (client as IDisposable)
                    {
                        outSoap = client.ProvideAndRegisterDocumentSet(inSoap);
                    }
                }

                // Reads the reply body into a fresh document and places a UTF-8 declaration before
                // its root, so the returned text begins with <?xml version="1.0"
                // encoding="UTF-8"?>.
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
                // Runs on both success and failure; the reader is null only if LoadXml threw
                // first.
                if (nodeReader != null)
                {
                    nodeReader.Close();
                }
            }
        }
        #endregion
        #region RetrieveDocumentSet
        /// <summary>
        /// Takes the same steps as ProvideAndRegisterDocumentSet, but sends the body with the
        /// RetrieveDocumentSet action through the service's RetrieveDocumentSet operation.
        /// </summary>
        internal string RetrieveDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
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
                inSoap = Message.CreateMessage(MessageVersion.Soap12WSAddressing10, "urn:ihe:iti:2007:RetrieveDocumentSet", nodeReader);

                ChannelFactory<IRepositoryService> channelFactory = new ChannelFactory<IRepositoryService>(LibraryManager.Binding, new System.ServiceModel.EndpointAddress(endPointURL));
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
                IRepositoryService client = channelFactory.CreateChannel();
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
                        outSoap = client.RetrieveDocumentSet(inSoap);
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
            }
        }
        #endregion
    }

}
