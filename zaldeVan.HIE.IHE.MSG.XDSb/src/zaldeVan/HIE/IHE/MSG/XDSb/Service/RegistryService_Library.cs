/*
 * Sends XDS registry SOAP requests over HTTPS, with the client authenticated by certificate.
 * ServerCertificateValidation installs a process-wide server certificate callback when it is
 * constructed. RegistryServiceLibrary derives from it and builds one shared WSHttpBinding through
 * LibraryManager, so the callback is set when that shared instance is first created. Each of the
 * three call methods wraps a request XML string in a SOAP 1.2 WS-Addressing message with its own
 * action. It then opens a new channel factory on the shared binding with the caller's client
 * certificate, optionally adds a TRST_ID header, sends the request, and returns the response body
 * as an XML string with a UTF-8 declaration.
 */
namespace zaldeVan.HIE.IHE.MSG.XDSb.Service
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;
    using System.Net.Security;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    using System.ServiceModel.Description;
    using System.ServiceModel.Security;
    using zaldeVan.GLOBAL.Model.COM.Vocabulary;
    
    public class ServerCertificateValidation {
        /// <summary>
        /// Assigns the static ServicePointManager callback, which replaces any earlier callback for
        /// the whole AppDomain. Each construction assigns it again.
        /// </summary>
        public ServerCertificateValidation() {

            #region Certificate 유효성 체크
            ServicePointManager.ServerCertificateValidationCallback =
                new RemoteCertificateValidationCallback(
                    delegate (Object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) {
                        // A certificate is accepted only when there are no policy errors. The
                        // three flag checks below and the final return all reject, so any error,
                        // alone or combined with others, fails the handshake.
                        if (errors == SslPolicyErrors.None)
                            return true; // OK with no error

                        if ((errors & SslPolicyErrors.RemoteCertificateNotAvailable) == SslPolicyErrors.RemoteCertificateNotAvailable)
                            return false; // SSL, but remote cert can't be identified

                        if ((errors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
                            return false; // SSL, but certificate name is wrong (not trusted)

                        if ((errors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
                            return false; // SSL and cert name is ok, but certificate chain has issues (not trusted)

                       
                        return false;
                    });
            #endregion

        }

        
    }
     

}
namespace zaldeVan.HIE.IHE.MSG.XDSb.Service
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;
    using System.Security.Cryptography.X509Certificates;
    using zaldeVan.GLOBAL.Model.COM.Vocabulary;

    internal class RegistryServiceLibrary : ServerCertificateValidation
    {
        /// <summary>
        /// Created by LibraryManager on first access and then shared by all callers; nothing in
        /// this class resets it.
        /// </summary>
        private static RegistryServiceLibrary Library;

        /// <summary>
        /// Every call method reads this binding to build its channel factory. It is configured only
        /// inside LibraryManager, before the instance is returned.
        /// </summary>
        internal WSHttpBinding Binding;
        /// <summary>
        /// Lazily builds one shared binding on first access; the getter is synchronized, so
        /// concurrent first calls build it once.
        /// </summary>
        public static RegistryServiceLibrary LibraryManager {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get {
                if (Library == null)
                {
                    Library = new RegistryServiceLibrary();
                    Library.Binding = new WSHttpBinding();
                    // Close, receive and send time out after one minute; opening a connection
                    // times out after 20 seconds.
                    Library.Binding.CloseTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.OpenTimeout = new TimeSpan(0, 0, 20);
                    Library.Binding.ReceiveTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.SendTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.BypassProxyOnLocal = false;
                    Library.Binding.UseDefaultWebProxy = true;
                    Library.Binding.AllowCookies = false;
                    Library.Binding.TransactionFlow = false;
                    Library.Binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                    // Message size and reader quotas are Int32.MaxValue, so they are
                    // effectively unbounded and large registry responses are not rejected.
                    Library.Binding.MaxBufferPoolSize = Int32.MaxValue;
                    Library.Binding.MaxReceivedMessageSize = Int32.MaxValue;
                    // Messages are sent as UTF-8 text rather than binary or MTOM encoding.
                    Library.Binding.MessageEncoding = WSMessageEncoding.Text;
                    Library.Binding.TextEncoding = System.Text.Encoding.UTF8;
                    Library.Binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                    Library.Binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                    // Ordering and the inactivity timeout are set, but the reliable session itself
                    // is switched off just below.
                    Library.Binding.ReliableSession.Ordered = true;
                    Library.Binding.ReliableSession.InactivityTimeout = new TimeSpan(0, 1, 0);
                    Library.Binding.ReliableSession.Enabled = false;
                    // Transport security means HTTPS, with the client authenticating by the
                    // certificate each call attaches; no message-level credentials are sent.
                    Library.Binding.Security.Mode = SecurityMode.Transport;
                    Library.Binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
                    Library.Binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                    Library.Binding.Security.Message.ClientCredentialType = MessageCredentialType.None;

                }
                return Library;
            }
        }
        
       /// <summary>
       /// Sends the request with the VocWSAction.ITI18_Action action. requestMessage must be
       /// well-formed XML with a root element, or LoadXml throws before any connection is made. An
       /// empty or null TRST_ID adds no header.
       /// </summary>
       internal string RegistryStoredQuery(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword, 
           string TRST_ID = ""){
            string responseString = string.Empty;
            XmlDocument requestDoc = new XmlDocument();
            XmlDocument responseDoc = new XmlDocument();
            requestDoc.LoadXml(requestMessage);
            // The XmlNodeReader over the parsed request supplies the SOAP body, so the request's
            // root element becomes the body content.
            System.ServiceModel.Channels.Message requestSoapMessage = System.ServiceModel.Channels.Message.CreateMessage(System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10, VocWSAction.ITI18_Action, new XmlNodeReader(requestDoc));

            System.ServiceModel.Channels.Message responseSoapMessage;

            // A new factory is built for each call from the shared binding; it and its client
            // certificate are closed when the call returns.
            ChannelFactory<IRegistryService> channelFactory = new ChannelFactory<IRegistryService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
            channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

            try{
                // The certificate file is opened with the given password. Any failure becomes an
                // ArgumentException that carries only the original message, without the inner
                // exception.
                channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
            } catch (Exception ex) {
                throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
            }
            IRegistryService channel = channelFactory.CreateChannel();

            // Disposal runs in reverse order: the channel, then the context scope, then the
            // certificate, then the factory.
            using (channelFactory)
            using (channelFactory.Credentials.ClientCertificate.Certificate)
            using (new OperationContextScope((IContextChannel)channel))
            {
                if (!string.IsNullOrEmpty(TRST_ID))
                {
                    MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                    // The header is named TRST_ID in the given namespace and carries the caller's
                    // string as its serialized value.
                    System.ServiceModel.Channels.MessageHeader untyped = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                    OperationContext.Current.OutgoingMessageHeaders.Add(untyped);
                }
                using(channel as IDisposable){
                    // A timeout or communication failure propagates out of this call after the
                    // using blocks have disposed the channel, scope, certificate and factory, so
                    // no string is returned.
                    responseSoapMessage = channel.RegistryStoredQuery(requestSoapMessage);
                }
                
            }

            // The body is read only after the channel has been closed. A message body can be read
            // once, so responseSoapMessage cannot be reused afterward.
            XmlDictionaryReader readerAtBodyContents = responseSoapMessage.GetReaderAtBodyContents();
            responseDoc.Load(readerAtBodyContents);


            XmlDeclaration xmldecl;
            xmldecl = responseDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement root = responseDoc.DocumentElement;
            // Inserting the declaration before the root makes OuterXml begin with the UTF-8
            // declaration, followed by the body's root element.
            responseDoc.InsertBefore(xmldecl, root);
            responseString = responseDoc.OuterXml;

            return responseString;
        }

       /// <summary>
       /// Follows the same steps as RegistryStoredQuery, but uses the VocWSAction.ITI42_Action
       /// action and the RegisterDocumentSet operation.
       /// </summary>
       internal string RegisterDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword,
           string TRST_ID = "") {
            string responseString = string.Empty;
            XmlDocument requestDoc = new XmlDocument();
            XmlDocument responseDoc = new XmlDocument();
            requestDoc.LoadXml(requestMessage);
            System.ServiceModel.Channels.Message requestSoapMessage = System.ServiceModel.Channels.Message.CreateMessage(System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10, VocWSAction.ITI42_Action, new XmlNodeReader(requestDoc));

            System.ServiceModel.Channels.Message responseSoapMessage;

            ChannelFactory<IRegistryService> channelFactory = new ChannelFactory<IRegistryService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
            channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

            try
            {
                channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
            }

            IRegistryService channel = channelFactory.CreateChannel();

            using (channelFactory)
            using (channelFactory.Credentials.ClientCertificate.Certificate)
            using (new OperationContextScope((IContextChannel)channel))
            {

                if (!string.IsNullOrEmpty(TRST_ID))
                {
                    MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                    System.ServiceModel.Channels.MessageHeader untyped = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                    OperationContext.Current.OutgoingMessageHeaders.Add(untyped);
                }

                using(channel as IDisposable){
                    // The TRST_ID header added above applies only to this call, because the scope
                    // ends once the call returns.
                    responseSoapMessage = channel.RegisterDocumentSet(requestSoapMessage);
                }
            }

            XmlDictionaryReader readerAtBodyContents = responseSoapMessage.GetReaderAtBodyContents();
            responseDoc.Load(readerAtBodyContents);


            XmlDeclaration xmldecl;
            xmldecl = responseDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement root = responseDoc.DocumentElement;
            responseDoc.InsertBefore(xmldecl, root);
            responseString = responseDoc.OuterXml;

            return responseString;
        }

       /// <summary>
       /// Follows the same steps again, with the VocWSAction.ITI57_Action action and the
       /// UpdateDocumentSet operation. Each method builds and disposes its own factory and
       /// certificate, so concurrent calls share only the binding.
       /// </summary>
       internal string UpdateDocumentSet(string requestMessage, string endPointURL, string senderCertificatePath, string certPassword,
           string TRST_ID = "") {
            string responseString = string.Empty;
            XmlDocument requestDoc = new XmlDocument();
            XmlDocument responseDoc = new XmlDocument();
            requestDoc.LoadXml(requestMessage);
            System.ServiceModel.Channels.Message requestSoapMessage = System.ServiceModel.Channels.Message.CreateMessage(System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10, VocWSAction.ITI57_Action, new XmlNodeReader(requestDoc));

            System.ServiceModel.Channels.Message responseSoapMessage;

            ChannelFactory<IRegistryService> channelFactory = new ChannelFactory<IRegistryService>(LibraryManager.Binding, new EndpointAddress(endPointURL));
            channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;

            try
            {
                channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath, certPassword);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
            }
            IRegistryService channel = channelFactory.CreateChannel();

            using (channelFactory)
            using (channelFactory.Credentials.ClientCertificate.Certificate)
            using (new OperationContextScope((IContextChannel)channel))
            {
                if (!string.IsNullOrEmpty(TRST_ID))
                {
                    MessageHeader<string> header = new MessageHeader<string>(TRST_ID);
                    System.ServiceModel.Channels.MessageHeader untyped = header.GetUntypedHeader("TRST_ID", "http://www.vendor.example");
                    OperationContext.Current.OutgoingMessageHeaders.Add(untyped);
                }
                using(channel as IDisposable){
                    responseSoapMessage = channel.UpdateDocumentSet(requestSoapMessage);
                }
            }

            XmlDictionaryReader readerAtBodyContents = responseSoapMessage.GetReaderAtBodyContents();
            responseDoc.Load(readerAtBodyContents);

            XmlDeclaration xmldecl;
            xmldecl = responseDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlElement root = responseDoc.DocumentElement;
            responseDoc.InsertBefore(xmldecl, root);
            responseString = responseDoc.OuterXml;

            return responseString;
        
        }
    }
}
