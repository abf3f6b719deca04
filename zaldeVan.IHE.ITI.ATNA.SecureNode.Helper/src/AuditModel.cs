/*
 * Sends a ready-made audit message string to a syslog server over TLS, plain TCP or UDP, and
 * writes error entries to text files in a folder per day. TransATNAMessage checks the port, then
 * passes the message to one send helper chosen by the protocol string. The TLS path finds a client
 * certificate from the arguments, appSettings or the local machine store, then authenticates with
 * TLS 1.2 through the two certificate callbacks. Logging keeps a call counter and the last entry
 * in static fields shared by every caller. AuditModel and LogInfo only hold values, and LogInfo
 * also writes itself to a file.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Configuration;

namespace zaldeVan.IHE.ITI.ATNA.SecureNode.Helper
{
    /// <summary>
    /// Holds the values of one audit event in public string fields; AuditSourceTypeCode, MediaType
    /// and SubmissionSetUid start as empty strings, and every other field starts null.
    /// </summary>
    public class AuditModel
    {
		public string TransactionName;

		public string Actor;

		public string AuditSourceTypeCode = "";

		public string TransactionUid;

		public string IpAddress;

		public string SoapEndpointUri;

		public string MachineName;

		public string PatientUid;

		public string UserId;

		public string UserName;

		public string SoapMessage;

		public string Crud;

		public string RepositoryUID;

		public string HomeCommunityUID;

		public string InstitutionOID;

		public string transactionResult;

		public string MediaType = "";
		public string SubmissionSetUid = "";
	}

	public static class AUDIT_MSG_TRANS
	{
		const Int32 IntSize = 4;
		/// <summary>
		/// Each Logging call increments this process-wide counter and writes it as the entry's
		/// Status, so the first entry shows 1.
		/// </summary>
		static int intstatus;
		static LogInfo log;
		static String transactionTime;
		static String logFile;
		/// <summary>
		/// Read once, when the class is first used; GetClientCert searches the certificate store by
		/// this value.
		/// </summary>
		private readonly static string ThumbprintKey = System.Configuration.ConfigurationManager.AppSettings.Get("ThumbprintKey");
		private static string LogFilePath
		{
			get
			{
				var paths = System.Configuration.ConfigurationManager.AppSettings["LogFilePath"];
				// When the setting is missing, this drive-relative path is used as written.
				if (string.IsNullOrEmpty(paths)) paths = @"C:TEST\";
				// Makes sure the path ends in a backslash so the date folder can be appended, e.g.
				// "D:\logs" becomes "D:\logs\".
				paths = string.IsNullOrEmpty(paths) || paths.EndsWith(@"\") ? paths : paths + @"\";
				// Adds today's date in yyyyMMdd form as a subfolder, so each day's entries go to
				// their own folder.
				paths = paths + System.DateTime.Today.ToString("yyyyMMdd") + @"\";
				return paths;
			}
		}
		private static string Certificate
		{
			get
			{
				var paths = System.Configuration.ConfigurationManager.AppSettings["Certificate"];
				return paths;
			}
		}
		private static string CertificatePassword
		{
			get
			{
				var paths = System.Configuration.ConfigurationManager.AppSettings["CertificatePassword"];
				return paths;
			}
		}

		/// <summary>
		/// Throws ArgumentException for an empty or non-numeric port before any connection is
		/// opened; errors raised inside the send helpers reach the caller unless that helper
		/// catches them.
		/// </summary>
		public static int TransATNAMessage(string SYSLOG_SERVER, string sysLogPort, string targetServerHostName, string aTNAlMSG, string certificatePath = "", string certificatePassword = "", string protocol = "TLS")
		{
			int status = -1;
			var portValid = !string.IsNullOrEmpty(sysLogPort);
			if(!portValid) throw new ArgumentException("SYSLOG PORT cannot be null or empty!");

			var result = Int32.TryParse(sysLogPort, out int sysLogPortNumber);
			if(!result) throw new ArgumentException("SYSLOG PORT should be numeric!");

			// The protocol is compared exactly and is case-sensitive; any value other than TLS,
			// TCP or UDP sends nothing.
			if(protocol == "TLS")
			{
				// TLS
				TlsSend(SYSLOG_SERVER, aTNAlMSG, ref certificatePath, ref certificatePassword, sysLogPortNumber);
			}
			
			else if(protocol == "TCP")
			{
				TcpSend(SYSLOG_SERVER, aTNAlMSG, sysLogPortNumber);
			}
			else if(protocol == "UDP")
			{
				UdpSend(SYSLOG_SERVER, aTNAlMSG, sysLogPortNumber);
			}
			// Status is never reassigned, so every call that returns gives -1.
			return status;
		}

		private static void UdpSend(string SYSLOG_SERVER, string aTNAlMSG, int SYSLOG_PORT)
		{
			try
			{
				// UDP
				System.Net.Sockets.UdpClient udpClient = new System.Net.Sockets.UdpClient();
				// Connect on a UDP socket only sets the default destination so Send needs no
				// address; no packet is sent here.
				udpClient.Client.Connect(SYSLOG_SERVER, SYSLOG_PORT);

				// Drops everything before the first '<', e.g. "ab<cd" is sent as "<cd"; a message
				// with no '<' gives -1 here and Substring throws ArgumentOutOfRangeException,
				// which is not caught.
				int idx = aTNAlMSG.IndexOf('<');
				string newstr = aTNAlMSG.Substring(idx, aTNAlMSG.Length - idx);

				var data = System.Text.Encoding.UTF8.GetBytes(newstr);
				udpClient.Client.Send(data);
			}
			catch (AuthenticationException tlsAuthenticationCertificateExp)
			{
			}
		}

		/// <summary>
		/// The certificate path and password are ref parameters, so the caller's variables receive
		/// the values resolved from appSettings.
		/// </summary>
		private static void TlsSend(string SYSLOG_SERVER, string aTNAlMSG, ref string certificatePath, ref string certificatePassword, int SYSLOG_PORT)
		{
			// TLS
			//convert to bytes the syslog message(string format)
			Byte[] aTNAlMSGBytes = !string.IsNullOrEmpty(aTNAlMSG) ? System.Text.Encoding.UTF8.GetBytes(aTNAlMSG) : System.Text.Encoding.UTF8.GetBytes(string.Empty);

			//Create connection
			System.Net.Sockets.TcpClient tcpClient = new System.Net.Sockets.TcpClient(SYSLOG_SERVER, SYSLOG_PORT);

			//Create SSL Stream
			SslStream sslStream = new SslStream(tcpClient.GetStream(), false, new RemoteCertificateValidationCallback(CertificateValidationCallBack), new LocalCertificateSelectionCallback(CertificateSelectionCallback));

			bool invalidcertificate = true;
			try
			{
				// An empty argument falls back to the CertificatePassword and Certificate
				// settings.
				certificatePassword = !string.IsNullOrEmpty(certificatePassword) ? certificatePassword : CertificatePassword;
				certificatePath = !string.IsNullOrEmpty(certificatePath) ? certificatePath : Certificate;

				X509Certificate2 x509certificate = null;
				try
				{
					// Without a password the file is loaded with no password, which suits files
					// that hold only a public certificate.
					x509certificate = !string.IsNullOrEmpty(certificatePassword) ? new X509Certificate2(certificatePath, certificatePassword) : new X509Certificate2(certificatePath);
				}
				catch (Exception ex)
				{
					try
					{
						// The first load failed, so the error is logged, then the Certificate
						// setting is tried alone with no password.
						Logging("Error-Certificate Not Found: " + ex.Message.ToString());

						var cert1 = new X509Certificate(Certificate);
						x509certificate = new X509Certificate2(cert1);
					}
					catch (Exception ex1)
					{
						// The last fallback is the local machine store, searched by thumbprint.
						x509certificate = GetClientCert();
					}
				}

				var certs = new X509CertificateCollection();
				certs.Add(x509certificate);
				// Offers the single certificate, allows only TLS 1.2 and skips the revocation
				// check; the server's certificate is judged by CertificateValidationCallBack.
				sslStream.AuthenticateAsClient(SYSLOG_SERVER, certs, SslProtocols.Tls12, false);
			}
			catch (AuthenticationException tlsAuthenticationCertificateExp)
			{
				invalidcertificate = false;
			}

			//send data
			sslStream.Write(aTNAlMSGBytes);
			//close streams and resources
			sslStream.Close();
			tcpClient.Close();
		}

		private static void TcpSend(string SYSLOG_SERVER, string aTNAlMSG, int SYSLOG_PORT)
		{
			// The using block and the finally both close the client; the second close has no
			// further effect.
			using (System.Net.Sockets.TcpClient tcpClient = new System.Net.Sockets.TcpClient(SYSLOG_SERVER, SYSLOG_PORT))
			{
				try
				{
					// TCP
					//convert to bytes the syslog message (string format)
					Byte[] aTNAlMSGBytes = !string.IsNullOrEmpty(aTNAlMSG) ? System.Text.Encoding.UTF8.GetBytes(aTNAlMSG) : System.Text.Encoding.UTF8.GetBytes(string.Empty);

					//send data
					SendData(tcpClient, aTNAlMSGBytes);
				}
				catch (AuthenticationException tlsAuthenticationCertificateExp)
				{
				}
				finally
				{
					//close streams and resources
					tcpClient.Close();
				}
			}
		}

		private static void SendData(TcpClient tcpClient, byte[] data)
		{
			var stream = tcpClient.GetStream();
			// EndWrite blocks until the write completes, so the one-second wait only limits how
			// long the code waits before calling it.
			var asyncResult = stream.BeginWrite(data, 0, data.Length, null, null);
			asyncResult.AsyncWaitHandle.WaitOne(1000);
			stream.EndWrite(asyncResult);
			// Reads only when reply bytes have already arrived, so this never blocks; the reply
			// goes into the send buffer, at most data.Length bytes.
			if (stream.CanRead && stream.DataAvailable)
			{
				// Reads NetworkStream into a byte buffer.
				var readFromBytes = stream.Read(data, 0, data.Length);
				var returndata = System.Text.Encoding.UTF8.GetString(data, 0, readFromBytes);
			}
			stream.Close();
		}

		private static X509Certificate2 GetClientCert()
		{
			X509Store userStore = null;
			try
			{
				userStore = new X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, StoreLocation.LocalMachine);
				userStore.Open(OpenFlags.ReadOnly);

				// Passing true keeps only certificates whose chain validates; if nothing matches,
				// col[0] throws ArgumentOutOfRangeException.
				X509Certificate2Collection col = userStore.Certificates.Find(X509FindType.FindByThumbprint, ThumbprintKey, true);
				return col[0];
			}
			finally
			{
				userStore.Close();
			}
		}

		/// <summary>
		/// Returns true when there are no policy errors; with chain errors, returns false only if a
		/// chain status entry reports an error.
		/// </summary>
		private static bool CertificateValidationCallBack(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors == SslPolicyErrors.None)
			{
				return true;
			}

			// Do not allow this client to communicate with unauthenticated servers.
			if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) != 0)
			{
				// Any chain error is refused, a self-signed certificate with an untrusted root included.
				if (chain != null && chain.ChainStatus != null)
				{
					foreach (X509ChainStatus status in chain.ChainStatus)
					{
						if (status.Status != X509ChainStatusFlags.NoError)
						{
							// If there is an error, it will not return true.
							return false;
						}
					}
				}

				// Reached when the chain is null or every status is NoError, so the certificate is
				// accepted despite the chain flag.
				return true;
			}
			else
			{
				// A name mismatch or a missing server certificate alone is always refused.
				return false;
			}
		}

		private static X509Certificate CertificateSelectionCallback(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
		{
			// Picks the first certificate that TlsSend offered; an empty collection would throw
			// here.
			return localCertificates[0];
		}

		private static void CreateDirectoryIfNotExists(string filePath)
		{
			// FileInfo only parses the path; CreateDirectory does nothing when the folder already
			// exists.
			var directory = new FileInfo(filePath).Directory;
			if (directory == null) throw new Exception("Directory could not be determined for the filePath");
			Directory.CreateDirectory(directory.FullName);
		}

		private static void Logging(string error)
		{
			var logWithError = new LogInfo
			{
				Status = (++intstatus).ToString(),
				Errors = error
			};

			log = logWithError;
			// The file name is the time down to milliseconds, e.g. 093015123.txt, so two entries
			// in the same millisecond write to one file and the later replaces the earlier.
			transactionTime = DateTime.Now.ToString("HHmmssfff");
			logFile = LogFilePath + transactionTime + ".txt";
			CreateDirectoryIfNotExists(logFile);
			log.WriteLog(logFile, log);
		}
	}

	/// <summary>
	/// Property bag for one log entry; WriteLog writes Status, Type, Endpoint, Request, Response
	/// and Errors, and RequestHeader, ResponseHeader and FullLogs are not written.
	/// </summary>
	public class LogInfo
	{
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _status;

		public string Type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _type;

		public string Endpoint
		{
			get { return _endpoint; }
			set { _endpoint = value; }
		}
		private string _endpoint;

		public string Request
		{
			get { return _request; }
			set { _request = value; }
		}
		private string _request;

		public string Response
		{
			get { return _response; }
			set { _response = value; }
		}
		private string _response;

		public string RequestHeader
		{
			get { return _requestHeader; }
			set { _requestHeader = value; }
		}
		private string _requestHeader;

		public string ResponseHeader
		{
			get { return _responseHeader; }
			set { _responseHeader = value; }
		}
		private string _responseHeader;

		public string Errors
		{
			get { return _errors; }
			set { _errors = value; }
		}
		private string _errors;

		public string FullLogs
		{
			get { return _fullLogs; }
			set { _fullLogs = value; }
		}

		private string _fullLogs;

		/// <summary>
		/// Writes the fields of info, not of this instance, so any LogInfo can render another.
		/// </summary>
		public void WriteLog(string path, LogInfo info)
		{
			var sb = new System.Text.StringBuilder();
			sb.AppendFormat("===================================================================================================================================\r\n");
			sb.AppendFormat("Status : {0}\r\n", info.Status);
			sb.AppendFormat("Type : {0}\r\n", info.Type);
			sb.AppendFormat("Endpoint : {0}\r\n", info.Endpoint);
			sb.AppendFormat("Request : \r\n{0}\r\n\r\n", info.Request);
			sb.AppendFormat("Response : \r\n{0}\r\n\r\n", info.Response);
			sb.AppendFormat("Errors : {0}\r\n", info.Errors);
			sb.AppendFormat("===================================================================================================================================\r\n\r\n");
			// WriteAllText replaces any existing file; Encoding.Default means the code page
			// depends on the runtime and system.
			System.IO.File.WriteAllText(path, sb.ToString(), System.Text.Encoding.Default);
		}
	}

}
