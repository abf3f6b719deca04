/*
 * Supplies client channels of any contract type over one shared, lazily built WS-HTTP binding with
 * transport security. LibraryManager builds that binding once under SyncRoot. Under the same lock,
 * GetServiceChannel sets the message encoding and client credential type on the binding, creates a
 * ChannelFactory, attaches a client certificate loaded from a file, and returns a channel. The
 * caller owns the channel, and closing or aborting it tears down the factory and resets the
 * certificate through the Closed handler.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml.Schema;
using zaldeVan.HIE.IHE.MSG.XDSb.Service;

namespace zaldeVan.HIE.IXVIVIK.BIZ.Service
{
    /// <summary>
    /// Creating the single instance runs the base constructor, which installs the server
    /// certificate check.
    /// </summary>
    internal class ServiceLibrary : ServerCertificateValidation
    {
        private static ServiceLibrary Library;
        /// <summary>
        /// Guards both the one-time build of the binding and the per-call changes that
        /// GetServiceChannel makes to it.
        /// </summary>
        private static readonly object SyncRoot = new object();
        internal WSHttpBinding Binding;
        public ServiceLibrary() : base()
        {
        }
        /// <summary>
        /// Lazily builds one shared binding; the null check and the build run under a lock, so
        /// only one instance is built and it is seen only once configured.
        /// </summary>
        public static ServiceLibrary LibraryManager
        {
            get
            {
                lock (SyncRoot)
                {
                if (Library == null)
                {
                    Library = new ServiceLibrary();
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
                    // Text is only the starting value; GetServiceChannel overwrites
                    // MessageEncoding and the client credential type on every call.
                    Library.Binding.MessageEncoding = WSMessageEncoding.Text;
                    Library.Binding.TextEncoding = System.Text.Encoding.UTF8;

                    Library.Binding.ReaderQuotas.MaxDepth = int.MaxValue;
                    Library.Binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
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
        }
        #region PIXPDQ Service = Patient Demographic Supplier

        /// <summary>
        /// T must be a service contract interface that ChannelFactory&lt;T&gt; accepts.
        /// messageEncoding picks, for example, Text or Mtom for this channel, and
        /// clientCredentialType defaults to Certificate.
        /// </summary>
        internal T GetServiceChannel<T>(Message inSoap, string endPointURL, string senderCertificatePath, string certPassword, WSMessageEncoding messageEncoding, HttpClientCredentialType clientCredentialType = HttpClientCredentialType.Certificate)
        {
            // LibraryManager locks SyncRoot again from inside this lock; Monitor locks are
            // reentrant for the same thread, so this does not block.
            lock (SyncRoot)
            {
            // These writes change the shared binding, so they stay under the lock until the
            // factory below has been created from it.
            LibraryManager.Binding.MessageEncoding = messageEncoding;
            LibraryManager.Binding.Security.Transport.ClientCredentialType = clientCredentialType;

            ChannelFactory<T> channelFactory = new ChannelFactory<T>(LibraryManager.Binding, new EndpointAddress(endPointURL));
            channelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            try
            {
                channelFactory.Credentials.ClientCertificate.Certificate = new X509Certificate2(senderCertificatePath,
                                                                  certPassword);
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                // Aborting releases the factory, which will not be returned; the rethrown message
                // is "Client certificate open error:" followed by the load failure's message.
                channelFactory.Abort();
                throw new System.Security.Cryptography.CryptographicException(string.Format("{0}:{1}", "Client certificate open error", ex.Message));
            }
            // The factory made for this channel and its client certificate are released when the
            // caller closes or aborts the channel.
            T channel = channelFactory.CreateChannel();
            ((ICommunicationObject)channel).Closed += (sender, e) =>
            {
                // Runs once the channel reaches Closed: the factory is aborted rather than closed,
                // and then the certificate loaded above is reset.
                channelFactory.Abort();
                channelFactory.Credentials.ClientCertificate.Certificate.Reset();
            };
            return channel;
            }
        }
        #endregion
    }
}
