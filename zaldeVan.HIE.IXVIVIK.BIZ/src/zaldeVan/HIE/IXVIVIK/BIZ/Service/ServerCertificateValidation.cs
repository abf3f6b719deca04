/*
 * Constructing an instance replaces the process-wide ServicePointManager server certificate
 * callback. The new callback accepts a server certificate only when SslPolicyErrors is None and
 * rejects every other case, including a name mismatch and a missing certificate.
 */
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace zaldeVan.HIE.IXVIVIK.BIZ.Service
{
    public class ServerCertificateValidation
    {
        public ServerCertificateValidation()
        {
            // The callback is static and applies to connections made through ServicePointManager;
            // each new instance assigns the same rule again.
            ServicePointManager.ServerCertificateValidationCallback = (obj, certificate, chain, errors) =>
            {
                if (errors != SslPolicyErrors.None)
                {
                    if (errors == SslPolicyErrors.RemoteCertificateNameMismatch)
                    {
                        return false;
                    }

                    if (errors == SslPolicyErrors.RemoteCertificateNotAvailable)
                    {
                        return false;
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            };
        }
    }
}
