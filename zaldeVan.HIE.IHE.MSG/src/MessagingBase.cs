/*
 * Turns an exception from a gateway call into one pipe-delimited error line, optionally logs that
 * line together with the request, and returns it to the caller. The first field tags where the
 * failure arose, followed by business name, operation, local time and detail text. It also asks
 * the gateway whether a medical institution OID is known, and raises an ArgumentException when the
 * lookup comes back empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;

namespace zaldeVan.HIE.IHE.MSG
{
	public class MessagingBase
	{
		public static readonly string MPI_OID = "1.2.410.100110.40.1.3.1";
		public static readonly string SSN_OID = "1.2.410.100110.40.1.3.1.1";
		/// <summary>
		/// These three tags are the only values written into the first field of the error line:
		/// caller side, remote service, or this library.
		/// </summary>
		public static readonly string ERROR_OccLocation_Client = "ClientError";
		public static readonly string ERROR_OccLocation_Service = "ServiceError";
		public static readonly string ERROR_OccLocation_Library = "HIELibraryError";

		/// <summary>
		/// Builds the error line first, then logs it when logSaveEnable is true, and returns it
		/// either way; T only decides how the request object is handed to the log writer.
		/// </summary>
		internal static string ExceptionHandling<T>(Exception e, string bizName, string operationName, T request, bool logSaveEnable = true, string logPath = null, string inTRST_ID = "")
		{
			string errorOccLocation = string.Empty;
			string errorMessage = string.Empty;
			// A null transaction id becomes empty, so the log title starts with "-" followed by
			// the exception message.
			string trstId = string.IsNullOrEmpty(inTRST_ID) ? string.Empty : inTRST_ID;
			HttpWebResponse webRes = null;

			try
			{
				// Web Exception의 경우
				if (e.GetType() == typeof(WebException))
				{
					errorOccLocation = ERROR_OccLocation_Service;
					string exceptionTypeExtra = string.Empty;

					// A known transport status adds a short English prefix to the detail; any
					// other status leaves the detail as the bare exception message.
					if (((WebException)e).Status == WebExceptionStatus.RequestCanceled)
					{
						exceptionTypeExtra = "Connection canceled (timeout) ";
					}
					else if (((WebException)e).Status == WebExceptionStatus.ConnectFailure)
					{
						exceptionTypeExtra = "Can't connect to server ";
					}
					else if (((WebException)e).Status == WebExceptionStatus.Timeout)
					{
						exceptionTypeExtra = "Timeout ";
					}

					exceptionTypeExtra += e.Message;

					if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
					{
						exceptionTypeExtra = exceptionTypeExtra + "+" + e.InnerException.Message;
					}

					// When the server did answer, its body replaces all detail text built above,
					// and the response URI is then appended on its own line.
					webRes = ((WebException)e).Response as HttpWebResponse;
					if (webRes != null)
					{
						// Reading the stream here consumes the body; the response object itself is
						// closed in the finally block.
						using (StreamReader readResponse = new StreamReader(((WebException)e).Response.GetResponseStream()))
						{
							exceptionTypeExtra = readResponse.ReadToEnd();
						}

						if (webRes.ResponseUri != null)
						{
							exceptionTypeExtra += string.Format("{0} ResponseUri: {1} {2}", Environment.NewLine, webRes.ResponseUri.AbsoluteUri, Environment.NewLine);
						}

						// Only HTTP 400 moves the tag to ClientError; every other status code
						// keeps ServiceError.
						if (webRes.StatusCode.Equals(HttpStatusCode.BadRequest))
						{
							errorOccLocation = ERROR_OccLocation_Client;
						}
					}

					// DateTime.Now is formatted with the current culture. For example, a timeout
					// with no response gives "ServiceError|<biz>|<op>|<time>|Timeout <message>".
					errorMessage = string.Format("{0}|{1}|{2}|{3}|{4}", errorOccLocation, bizName, operationName, DateTime.Now, exceptionTypeExtra);
				}
				else
				{
					#region Exception Code Setup

					// 예측 가능한 Exception의 경우
					if (e.GetType() == typeof(ArgumentException))
					{
						errorOccLocation = ERROR_OccLocation_Client;
					}
					else if (e.GetType() == typeof(EndpointNotFoundException))
					{
						errorOccLocation = ERROR_OccLocation_Client;
					}
					else if (e.GetType() == typeof(FaultException))
					{
						errorOccLocation = ERROR_OccLocation_Service;
					}
					else
					{
						errorOccLocation = ERROR_OccLocation_Library;
					}

					#endregion

					string exceptionTypeExtra = e.Message;

					if (e.InnerException != null && !string.IsNullOrEmpty(e.InnerException.Message))
					{
						exceptionTypeExtra = exceptionTypeExtra + "+" + e.InnerException.Message;
					}

					errorMessage = string.Format("{0}|{1}|{2}|{3}|{4}", errorOccLocation, bizName, operationName, DateTime.Now, exceptionTypeExtra);
				}
			}
			finally
			{
				#region 리소스 정리

				// 웹도 닫아주고
				if (webRes != null)
				{
					webRes.Close();
				}

				#endregion
			}

			if (logSaveEnable)
			{
				try
				{
					// The log entry carries the error line plus the original stack trace, tagged
					// with this machine's IP and "IHEMSG-" plus the operation name.
					LogAssist.TransLogWrite<T, string>("Failure", trstId + "-" + e.Message, request, errorMessage + Environment.NewLine + e.StackTrace, logPath, LogAssist.GetMyIP(), "IHEMSG-" + operationName);
				}
				catch (Exception exc)
				{
					LogAssist.TransLogWrite<T, string>("LogFailure", exc.Message, request, errorMessage + Environment.NewLine + e.StackTrace, Path.Combine(Environment.CurrentDirectory, "HIElog"), LogAssist.GetMyIP(), "IHEMSG-" + operationName);
				}
			}

			return errorMessage;
		}

		/// <summary>
		/// Asks the gateway for institutions matching institutionOID and raises ArgumentException
		/// when the returned array is empty.
		/// </summary>
		internal static void CheckAuthorizedInstitution(string institutionOID, string gatewayUrl, string senderCertPath, string senderCertPassword)
		{
			try
			{
				string getMedicalInstitutionUrl = new Uri(new Uri(gatewayUrl), "/api/SupportCommon/GetMedicalInstitution?medicalInstitutionOid=" + institutionOID).AbsoluteUri;
				HealthProvider[] searchedInstitutionList = RESTCall.RESTGetCall<HealthProvider[]>(getMedicalInstitutionUrl, senderCertPath, senderCertPassword);
				if (!searchedInstitutionList.Any())
					throw new ArgumentException(string.Format("DeniedInstitution: URL: {0}", institutionOID));
			}
			catch (Exception e)
			{
				CommonMethod.PreserveStackTrace(e);

				throw e;
			}
		}
	}
}
