/*
 * Sends XDS.b repository requests, provide-and-register (ITI-41) and retrieve (ITI-43), as SOAP
 * 1.2 messages over HTTPS with client certificate authentication, and returns the reply body as an
 * XML string. A lazily created singleton holds the one WSHttpBinding that both request methods
 * share. Each request parses the caller's XML, wraps it in a Message with the action from
 * VocWSAction, builds a new channel factory for the given endpoint, loads the sender certificate
 * and optionally adds a TRST_ID header. It then makes the call and serializes the reply body with
 * an XML declaration. The binding is read through LibraryManager, so it is built before first use.
 */
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.HIE.IHE.MSG.XDSb.Service;
using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;

namespace zaldeVan.HIE.IHE.MSG.XDSb.Service
{
    class RepositoryServiceLibrary : ServerCertificateValidation
    {
        /// <summary>
        /// Created on the first read of LibraryManager and reused afterwards.
        /// </summary>
        static RepositoryServiceLibrary Library;
        /// <summary>
        /// Stays null on instances made with the public constructor; only the instance returned by
        /// LibraryManager has it set.
        /// </summary>
        internal WSHttpBinding Binding;

        public RepositoryServiceLibrary()
        {
        }

        public static RepositoryServiceLibrary LibraryManager
        {
            // Synchronized on a static accessor locks on the type, so concurrent first calls build
            // only one instance and one binding.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                if (Library == null)
                {
                    Library = new RepositoryServiceLibrary();

                    Library.Binding = new WSHttpBinding();
                    // Open must finish within 20 seconds; close, receive and send each allow one
                    // minute.
                    Library.Binding.CloseTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.OpenTimeout = new TimeSpan(0, 0, 20);
                    Library.Binding.ReceiveTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.SendTimeout = new TimeSpan(0, 1, 0);

                    Library.Binding.BypassProxyOnLocal = false;
                    Library.Binding.UseDefaultWebProxy = true;
                    Library.Binding.AllowCookies = false;
                    Library.Binding.TransactionFlow = false;
                    Library.Binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;

                    // Size limits and reader quotas are raised to Int32.MaxValue so large document
                    // sets are not rejected by the default quotas.
                    Library.Binding.MaxBufferPoolSize = Int32.MaxValue;
                    Library.Binding.MaxReceivedMessageSize = Int32.MaxValue;
                    // MTOM sends binary content as MIME parts rather than inline base64.
                    Library.Binding.MessageEncoding = WSMessageEncoding.Mtom;
                    Library.Binding.TextEncoding = Encoding.UTF8;

                    Library.Binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;

                    // Reliable sessions are disabled on the last line of this block, so the
                    // ordering and inactivity settings are not in effect.
                    Library.Binding.ReliableSession.Ordered = true;
                    Library.Binding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(1);
                    Library.Binding.ReliableSession.Enabled = false;       

                    // Transport security means the endpoint URL must use https; the client proves
                    // its identity with the certificate set on each channel factory.
                    Library.Binding.Security.Mode = SecurityMode.Transport;
                    Library.Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                    Library.Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    // No message-level credential is used because authentication happens at the
                    // transport layer.
                    Library.Binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                }

                return Library;
            }
        }

        /// <summary>
        /// Provide And Register DocumentSet
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="endPointURL"></param>
        /// <param name="senderCertificatePath"></param>
        /// <param name="certPassword"></param>
        /// <returns></returns>
        internal string ProvideAndRegisterDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            string response = string.Empty;
            XmlDocument request = new XmlDocument();
            XmlDocument responseDoc = new XmlDocument();
            // Malformed request XML throws here, before any channel or certificate work.
            request.LoadXml(requestMessage);

            // The whole parsed document becomes the SOAP body, sent with the ITI-41 action.
            System.ServiceModel.Channels.Message msg = System.ServiceModel.Channels.Message.CreateMessage(System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10, VocWSAction.ITI41_Action, new XmlNodeReader(request));
            System.ServiceModel.Channels.Message responseMsg = null;

            // A new factory is built on each call from the shared binding and the caller's
            // endpoint.
            ChannelFactory<IRepositoryService> myChannelFactory = new ChannelFactory<IRepositoryService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
            myChannelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;

            try
            {
                // The file is opened with the given password; any failure surfaces as an
                // ArgumentException whose message is "Client certificate open error:" followed by
                // the original message.
                myChannelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
            }
            catch (Exception  oEx)
            {
                throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", oEx.Message));
            }

            IRepositoryService client = myChannelFactory.CreateChannel();
            // The scope makes this channel's context current, so headers added below go only on
            // the next call through this client.
            using (new System.ServiceModel.OperationContextScope((IContextChannel)client))
            {
                // A null or empty TRST_ID sends no extra header.
                if (!string.IsNullOrEmpty(TRST_ID))
                {
                    MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                    // The value travels as a string header named TRST_ID in the shown namespace.
                    System.ServiceModel.Channels.MessageHeader untyped = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");

                    OperationContext.Current.OutgoingMessageHeaders.Add(untyped);
                }
                
                // The channel is disposed once the call returns; the reply is read after this
                // block.
                using (client as IDisposable)
                {
                    responseMsg = client.ProvideAndRegisterDocumentSet(msg);
                }
            }

            // Iterate through the message body.
            XmlDictionaryReader reader = responseMsg.GetReaderAtBodyContents();
            // The reader starts at the first child of the SOAP body, so that element becomes the
            // document root.
            responseDoc.Load(reader);
            // The declaration is inserted before the root, so the returned string begins with an
            // XML 1.0 UTF-8 declaration.
            XmlDeclaration xmldecl = responseDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement root = responseDoc.DocumentElement;
            responseDoc.InsertBefore(xmldecl, root);
            // The returned string has no SOAP envelope or headers, only the declaration and the
            // body element.
            response = responseDoc.OuterXml;

            return response;
        }

        /// <summary>
        /// Retrieve Document Set
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <param name="endPointURL"></param>
        /// <param name="senderCertificatePath"></param>
        /// <param name="certPassword"></param>
        /// <returns></returns>
        internal string RetrieveDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, string TRST_ID = "")
        {
            string response = string.Empty;
            XmlDocument request = new XmlDocument();
            XmlDocument responseDoc = new XmlDocument();
            request.LoadXml(requestMessage);

            // Same flow as ProvideAndRegisterDocumentSet, but the message carries the ITI-43
            // retrieve action.
            System.ServiceModel.Channels.Message msg = System.ServiceModel.Channels.Message.CreateMessage(System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10, VocWSAction.ITI43_Action, new XmlNodeReader(request));
            System.ServiceModel.Channels.Message responseMsg = null;

            ChannelFactory<IRepositoryService> myChannelFactory = new ChannelFactory<IRepositoryService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
            myChannelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;

            try
            {
                // Certificate load failures are rethrown with the same ArgumentException message
                // format as for provide-and-register.
                myChannelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
            }
            catch (Exception oEx)
            {
                throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", oEx.Message));
            }

            IRepositoryService client = myChannelFactory.CreateChannel();
            using (new System.ServiceModel.OperationContextScope((IContextChannel)client))
            {
                if (!string.IsNullOrEmpty(TRST_ID))
                {
                    MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                    System.ServiceModel.Channels.MessageHeader untyped = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");

                    OperationContext.Current.OutgoingMessageHeaders.Add(untyped);
                }
                
                using (client as IDisposable)
                {
                    // Retrieved documents in the reply arrive through the MTOM encoding set on the
                    // shared binding.
                    responseMsg = client.RetrieveDocumentSet(msg);
                }
            }

            // Iterate through the message body.
            XmlDictionaryReader reader = responseMsg.GetReaderAtBodyContents();
            // Only the body element is kept, the same way as in ProvideAndRegisterDocumentSet.
            responseDoc.Load(reader);
            XmlDeclaration xmldecl = responseDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement root = responseDoc.DocumentElement;
            responseDoc.InsertBefore(xmldecl, root);
            // Any document content in the reply is part of the returned string.
            response = responseDoc.OuterXml;

            return response;
        }
    }
}
