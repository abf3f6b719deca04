/*
 * Gives COM and .NET callers access to gateway endpoints for notifications, attachments and
 * referral status, over certificate-authenticated REST calls. Each operation comes in two forms.
 * The void form reads its request from a ReqModel property, stores the result in a RespModel
 * property, and throws a wrapped exception carrying the formatted error line. The AsJson or AsXml
 * form works on strings and returns the error line in place of the result. Every call first stores
 * its logging flag and log path on the instance, then takes a transaction id, calls RESTCall, and
 * sends any failure through MessagingBase.ExceptionHandling. Short overloads turn logging on and
 * pass a null path, which the LogPath setter replaces with the default folder.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.NotificationService;
using zaldeVan.HIE.IHE.MSG.XDSb;
using Newtonsoft.Json;
using System.Reflection;


namespace zaldeVan.HIE.IHE.MSG
{
	/// <summary>
	/// The fixed GUID keeps the COM class identity stable. ClassInterfaceType.None means COM
	/// clients reach the members only through INotificationService.
	/// </summary>
	[Guid("FB50E65C-406A-488B-91CC-04540A44DCEA")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
	public class NotificationService : INotificationService
	{
		/// <summary>
		/// 인스턴스 로그 경로
		/// </summary>
		public string LogPath
		{
			get
			{
				return logPath;
			}

			// A null, empty or missing directory falls back to HIElog under the current directory.
			// The setter never creates a directory; it only checks that one exists.
			set
			{
				if (string.IsNullOrEmpty(value) || !Directory.Exists(value))
				{
					logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");
				}
				else
				{
					logPath = value;
				}
			}
		}

		/// <summary>
		/// GetNotificationInfo 결과 (Response Notification_INOUT 배열)
		/// </summary>
		public Notification_INOUT[] RespModelGetNotificationInfo { get; set; }

		/// <summary>
		/// GetAttachment 결과 (Response Attachment_INOUT 배열)
		/// </summary>
		public Attachment_INOUT[] RespModelGetAttachment { get; set; }

		/// <summary>
		/// AddNotificationInfo 요청 (Request AddDocumentRequestObject, Response string)
		/// </summary>
		public AddDocumentRequestObject ReqModelAddNotificationInfo { get; set; }
		/// <summary>
		/// Holds the raw response string of the last successful AddNotificationInfo. The AsJson and
		/// AsXml wrappers set it back to null once they have read it.
		/// </summary>
		public string RespModelAddNotificationInfo { get; set; }

		/// <summary>
		/// AddReferralStatus 요청 (Request ReferralStatus, Response ReferralStatus)
		/// </summary>
		public ReferralStatus ReqModelAddReferralStatus { get; set; }
		public ReferralStatus RespModelAddReferralStatus { get; set; }

		/// <summary>
		/// GetReferralStatusHistory 결과 (Response ReferralStatus)
		/// </summary>
		public ReferralStatus RespModelGetReferralStatusHistory { get; set; }

		/// <summary>
		/// GetCurrentReferralStatus 결과 (Response ReferralStatus)
		/// </summary>
		public ReferralStatus RespModelGetCurrentReferralStatus { get; set; }

		private AppDomain currentDomain = AppDomain.CurrentDomain;
		private string senderCertPath = string.Empty;
		private string senderCertPassword = string.Empty;
		/// <summary>
		/// Overwritten by the flag argument of every public call, so it always reflects the most
		/// recent call.
		/// </summary>
		private bool logSaveEnable = true;
		private string logPath = Path.Combine(Environment.CurrentDirectory, "HIElog");

		/// <summary>
		/// Constructor
		/// </summary>
		public NotificationService()
		{
			// The static handler is removed before it is added, so the process-wide AssemblyResolve
			// event holds at most one copy.
			currentDomain.AssemblyResolve -= new ResolveEventHandler(MyResolveEventHandler);
			currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
			// The request models exist from the start so a caller can fill their properties before
			// the first Add call. Each successful Add replaces its model with a fresh empty one.
			ReqModelAddNotificationInfo = new AddDocumentRequestObject();
			ReqModelAddReferralStatus = new ReferralStatus();
		}

		/// <summary>
		/// Handles only assembly names containing "Newtonsoft", loading Newtonsoft.Json.dll from
		/// this assembly's own folder. The path is joined with a backslash. Returning null for any
		/// other name leaves the original bind failure in place.
		/// </summary>
		private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
		{
			//This handler is called only when the common language runtime tries to bind to the assembly and fails. 
			
			if (args.Name.Contains("Newtonsoft"))
			{
				string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Newtonsoft.Json.dll";

				return Assembly.LoadFrom(path);
			}
			else
			{
				return null;
			}
		}

		#region Get/Add Notication Data

		#region Get Notication Information
		/// <summary>
		/// 통지정보를 조회합니다.
		/// </summary>
        public void GetNotificationInfo(string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path, which LogPath turns into the default HIElog folder.
            GetNotificationInfo(url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 통지정보를 조회합니다.
		/// </summary>
		public void GetNotificationInfo(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			// Supplies the names written into the error line: ReflectedType.Name gives
			// "NotificationService" and Name gives "GetNotificationInfo".
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			// The flag and path are set before the try block, so ExceptionHandling sees this
			// call's values even when the request fails.
			LogPath = logPath;

			string createdTransId = string.Empty;

			try
			{
                // The id is created inside the try block; if creating it fails, the error is still
                // wrapped, with an empty transaction id.
                createdTransId = CommonMethod.GetNewTransactionID();
                // The previous array is replaced only when the call and deserialization both
                // succeed.
                RespModelGetNotificationInfo = RESTCall.RESTGetCall<Notification_INOUT[]>(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (ArgumentException ae)
			{
				throw new ArgumentException(MessagingBase.ExceptionHandling(ae, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), ae);
			}
			catch (Exception e)
			{
				throw new Exception(MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), e);
			}
		}

        /// <summary>
        /// 통지정보를 조회하고 Json으로 반환합니다.
        /// </summary>
		public string GetNotificationInfoAsJson(string url, string senderCertPath, string senderCertPassword)
		{
			// Logging on and a null path.
			return GetNotificationInfoAsJson(url, senderCertPath, senderCertPassword, true, null);
		}

        /// <summary>
        /// 통지정보를 조회하고 Json으로 반환합니다.
        /// </summary>
        public string GetNotificationInfoAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseJson = string.Empty;
			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // The untyped overload returns the response body as text, with no deserialization.
                responseJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (Exception e)
			{
				// On failure the returned string is the error line, for example starting with
				// "ServiceError|"; callers can tell it apart only by its content.
				responseJson = MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId);
			}

			return responseJson;
		}
		#endregion // Get Notication Information

		#region Get Attachments
		/// <summary>
		/// 첨부파일정보를 조회합니다.
		/// </summary>
        public void GetAttachment(string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path.
            GetAttachment(url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 첨부파일정보를 조회합니다.
		/// </summary>
		public void GetAttachment(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // Same flow as GetNotificationInfo, deserialized into an Attachment_INOUT array.
                RespModelGetAttachment = RESTCall.RESTGetCall<Attachment_INOUT[]>(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (ArgumentException ae)
			{
				throw new ArgumentException(MessagingBase.ExceptionHandling(ae, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), ae);
			}
			catch (Exception e)
			{
				throw new Exception(MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), e);
			}
		}

		/// <summary>
		/// 첨부파일정보를 조회하고 Json으로 반환합니다.
		/// </summary>
		public string GetAttachmentAsJson(string url, string senderCertPath, string senderCertPassword)
		{
			// Logging on and a null path.
			return GetAttachmentAsJson(url, senderCertPath, senderCertPassword, true, null);
		}

        /// <summary>
        /// 첨부파일정보를 조회하고 Json으로 반환합니다.
        /// </summary>
		public string GetAttachmentAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseJson = string.Empty;
			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // Returns the attachment response body unparsed; failures are returned as the
                // error line.
                responseJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (Exception e)
			{
				responseJson = MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId);
			}

			return responseJson;
		}
		#endregion // Get Attachments

		#region Add Notification Information
		/// <summary>
		/// 통지정보 추가 요청
		/// </summary>
        public void AddNotificationInfo(string url, string senderCertPath, string senderCertPassword)
        {
            // The short overload also passes false for useType_Xave, the flag handed to input
            // validation.
            AddNotificationInfo(url, senderCertPath, senderCertPassword, true, null, false);
        }

		/// <summary>
		/// 통지정보 추가 요청
		/// XML & UTF-8 Packaging ITI-41
		/// </summary>
        public void AddNotificationInfo(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath, bool useType_Xave)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string packagedSoap = string.Empty;
			string createdTransId = string.Empty;

			try
			{
				// Input Validation
				InputValidation.InputValidation_AddNotificationInfo(ReqModelAddNotificationInfo, useType_Xave);

				// A TRST_ID supplied by the caller is reused as the transaction id; a new id is
				// generated only when it is null or empty.
				createdTransId = string.IsNullOrEmpty(ReqModelAddNotificationInfo.TRST_ID) ? CommonMethod.GetNewTransactionID() : ReqModelAddNotificationInfo.TRST_ID;

				MessagingXDSb msg = new MessagingXDSb();

				// Packs the CDA XML, patient id, source id and attachments into a SOAP message
				// string. The empty string, true and "N" are fixed arguments of this call.
				packagedSoap = msg.GenerateITI41Message(
														 ReqModelAddNotificationInfo.CDAXml
														 , ReqModelAddNotificationInfo.MPIId
														 , ReqModelAddNotificationInfo.SourceId
														 , string.Empty
														 , ReqModelAddNotificationInfo.Attachments
														 , ReqModelAddNotificationInfo.ReferralId
														 , true
														 , ReqModelAddNotificationInfo.InsurerCategory
														 , "N"
														);

                // The packaged SOAP string is posted as-is, and the response body is kept as a
                // string.
                RespModelAddNotificationInfo = RESTCall.RESTPostCall<string, string>(packagedSoap, url, senderCertPath, senderCertPassword, createdTransId);

				// The model is reset only after a successful post. On failure it keeps its
				// content, which is logged below and can be sent again.
				ReqModelAddNotificationInfo = new AddDocumentRequestObject();
			}
			catch (ArgumentException arge)
			{
				// The logged request here is the whole request model, not the URL.
				throw new ArgumentException(MessagingBase.ExceptionHandling(arge, currentMethod.ReflectedType.Name, currentMethod.Name, ReqModelAddNotificationInfo, this.logSaveEnable, LogPath, createdTransId), arge);
			}
			catch (Exception e)
			{
				throw new Exception(MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, ReqModelAddNotificationInfo, this.logSaveEnable, LogPath, createdTransId), e);
			}
		}

		/// <summary>
		/// 통지정보 추가 요청하고 Json으로 반환합니다.
		/// </summary>
        public string AddNotificationInfoAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path.
            return AddNotificationInfoAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 통지정보 추가 요청하고 Json으로 반환합니다. 
		/// CDA XML & UTF-8 Packaging ITI-41
		/// </summary>
		public string AddNotificationInfoAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseJson = string.Empty;

			try
			{
				// An empty input is rejected before parsing and handled by the ArgumentException
				// catch below.
				if (string.IsNullOrEmpty(requestJson))
					throw new ArgumentException("IsNullOrEmptyParameter: requestJson");

				try
				{
					// The parsed object replaces anything the caller had set on
					// ReqModelAddNotificationInfo.
					ReqModelAddNotificationInfo = JsonConvert.DeserializeObject<AddDocumentRequestObject>(requestJson);
				}
				catch(Exception e)
				{
					// Parse errors are turned into ArgumentException so they are logged and
					// returned as a formatted line.
					throw new ArgumentException("Invalid Request Json! :" + e.Message);
                }

                // A failure inside this call has already passed through ExceptionHandling there.
                // If it is an ArgumentException, its message, which is already a formatted line,
                // becomes the detail field of a second line here.
                AddNotificationInfo(url, senderCertPath, senderCertPassword, this.logSaveEnable, logPath, false);

				JsonSerializerSettings jsonOpt = new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.Indented };
				// Serializing a string produces a quoted JSON string literal; a response of <ok/>
				// comes back as "<ok/>" with its quotes and any escapes.
				responseJson = JsonConvert.SerializeObject(RespModelAddNotificationInfo, jsonOpt);

				RespModelAddNotificationInfo = null;
			}
			catch (ArgumentException arge)
			{
				// No transaction id is passed here, so this log entry carries an empty id.
				responseJson = MessagingBase.ExceptionHandling(arge, currentMethod.ReflectedType.Name, currentMethod.Name, requestJson, this.logSaveEnable, LogPath);
			}
			catch (Exception e)
			{
				// Other exceptions return their message and stack trace without going through
				// ExceptionHandling in this method.
				responseJson = e.Message + Environment.NewLine + e.StackTrace;
			}

			return responseJson;
		}

		/// <summary>
		/// 통지정보 추가 요청하고 Xml으로 반환합니다.
		/// </summary>
		public string AddNotificationInfoAsXml(string requestXml, string url, string senderCertPath, string senderCertPassword)
		{
			// Logging on and a null path.
			return AddNotificationInfoAsXml(requestXml, url, senderCertPath, senderCertPassword, true, null);
		}

		/// <summary>
		/// 통지정보 추가 요청하고 Xml으로 반환합니다. 
		/// </summary>
		public string AddNotificationInfoAsXml(string requestXml, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseXml = string.Empty;

			try
			{
				if (string.IsNullOrEmpty(requestXml))
					throw new ArgumentException("IsNullOrEmptyParameter: requestJson");

				try
				{
					// Uses the generic XmlSerializer helper, not System.Xml's XmlSerializer class.
					ReqModelAddNotificationInfo = XmlSerializer<AddDocumentRequestObject>.Deserialize(requestXml);
				}
				catch (Exception e)
				{
					throw new ArgumentException("Invalid Request Xml! :" + e.Message);
				}

                AddNotificationInfo(url, senderCertPath, senderCertPassword, this.logSaveEnable, logPath, false);

				// Unlike the JSON variant, the response string is returned unchanged.
				responseXml = RespModelAddNotificationInfo;

				RespModelAddNotificationInfo = null;
			}
			catch (ArgumentException arge)
			{
				responseXml = MessagingBase.ExceptionHandling(arge, currentMethod.ReflectedType.Name, currentMethod.Name, requestXml, this.logSaveEnable, LogPath);
			}
			catch (Exception e)
			{
				responseXml = e.Message + Environment.NewLine + e.StackTrace;
			}

			return responseXml;
		}
		#endregion // Add Notification Information
		#endregion // Get/Add Notication Data

		#region Get/Add Referral Status Data
		#region Add Referral Status
		/// <summary>
		/// 의뢰 상태 추가 요청
		/// </summary>
        public void AddReferralStatus(string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path.
            AddReferralStatus(url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 의뢰 상태 추가 요청
		/// </summary>
        public void AddReferralStatus(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string createdTransId = string.Empty;

			try
			{
				// Validation runs before a transaction id is taken, so a failed check is logged
				// with an empty id.
				InputValidation.InputValidation_AddReferralStatus(ReqModelAddReferralStatus);

                createdTransId = CommonMethod.GetNewTransactionID();
                // Posts the model object and deserializes the reply into a ReferralStatus.
                RespModelAddReferralStatus = RESTCall.RESTPostCall<ReferralStatus, ReferralStatus>(ReqModelAddReferralStatus, url, senderCertPath, senderCertPassword, createdTransId);

				// As with notifications, the model is reset only on success, so a failed request
				// stays available for logging and retry.
				ReqModelAddReferralStatus = new ReferralStatus();
			}
			catch (ArgumentException ae)
			{
				throw new ArgumentException(MessagingBase.ExceptionHandling(ae, currentMethod.ReflectedType.Name, currentMethod.Name, ReqModelAddReferralStatus, this.logSaveEnable, LogPath, createdTransId), ae);
			}
			catch (Exception e)
			{
				throw new Exception(MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, ReqModelAddReferralStatus, this.logSaveEnable, LogPath, createdTransId), e);
			}
		}

		/// <summary>
		/// 의뢰 상태 추가 요청하고 Json으로 반환합니다. 
		/// </summary>
        public string AddReferralStatusAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path.
            return AddReferralStatusAsJson(requestJson, url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 의뢰 상태 추가 요청하고 Json으로 반환합니다. 
		/// </summary>
		public string AddReferralStatusAsJson(string requestJson, string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseJson = string.Empty;
			string createdTransId = string.Empty;

			try
			{
                // Here the id is created before the empty-input check, so even that rejection is
                // logged with a transaction id.
                createdTransId = CommonMethod.GetNewTransactionID();
                if (string.IsNullOrEmpty(requestJson))
					throw new ArgumentException("IsNullOrEmptyParameter: requestJson");

				try
				{
					ReferralStatus tempReqModelAddReferralStatus = JsonConvert.DeserializeObject<ReferralStatus>(requestJson);
					// Parsing and re-serializing sends the body in Newtonsoft's compact form, with
					// whitespace removed and properties unknown to ReferralStatus dropped under
					// default settings.
					requestJson = JsonConvert.SerializeObject(tempReqModelAddReferralStatus);
				}
				catch(Exception e)
				{
					throw new ArgumentException("Invalid Request Json! :" + e.Message);
				}

                // The untyped post returns the raw response body.
                responseJson = RESTCall.RESTPostCall(requestJson, url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (Exception e)
			{
				// Every failure, including bad input, goes through ExceptionHandling. The logged
				// request is the re-serialized JSON if that step was reached.
				responseJson = MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, requestJson, this.logSaveEnable, LogPath, createdTransId);
			}

			return responseJson;
		}
		#endregion // Add Referral Status
		
		#region Get Referral Status
		/// <summary>
		/// 의뢰 상태 이력 정보 요청
		/// </summary>
        public void GetReferralStatusHistory(string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path.
            GetReferralStatusHistory(url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 의뢰 상태 이력 정보 요청
		/// </summary>
		public void GetReferralStatusHistory(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // The reply is deserialized into a single ReferralStatus and stored in
                // RespModelGetReferralStatusHistory.
                RespModelGetReferralStatusHistory = RESTCall.RESTGetCall<ReferralStatus>(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (ArgumentException ae)
			{
				throw new ArgumentException(MessagingBase.ExceptionHandling(ae, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), ae);
			}
			catch (Exception e)
			{
				throw new Exception(MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), e);
			}
		}

		/// <summary>
		/// 의뢰 상태 이력 정보 요청하고 Json으로 반환합니다.
		/// </summary>
		public string GetReferralStatusHistoryAsJson(string url, string senderCertPath, string senderCertPassword)
		{
			// Logging on and a null path.
			return GetReferralStatusHistoryAsJson(url, senderCertPath, senderCertPassword, true, null);
		}

		/// <summary>
		/// 의뢰 상태 이력 정보 요청하고 Json으로 반환합니다.
		/// </summary>
		public string GetReferralStatusHistoryAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseJson = string.Empty;
			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // Returns the history response body unparsed; failures are returned as the error
                // line.
                responseJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (Exception e)
			{
				responseJson = MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId);
			}

			return responseJson;
		}

		/// <summary>
		/// 의뢰 상태 정보 요청
		/// </summary>
        public void GetCurrentReferralStatus(string url, string senderCertPath, string senderCertPassword)
        {
            // Logging on and a null path.
            GetCurrentReferralStatus(url, senderCertPath, senderCertPassword, true, null);
        }

		/// <summary>
		/// 의뢰 상태 정보 요청
		/// </summary>
		public void GetCurrentReferralStatus(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // Stores the deserialized status; on failure the previous value is kept and a
                // wrapped exception is thrown.
                RespModelGetCurrentReferralStatus = RESTCall.RESTGetCall<ReferralStatus>(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (ArgumentException ae)
			{
				throw new ArgumentException(MessagingBase.ExceptionHandling(ae, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), ae);
			}
			catch (Exception e)
			{
				throw new Exception(MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId), e);
			}
		}

		/// <summary>
		/// 의뢰 상태 정보 요청하고 Json으로 반환합니다.
		/// </summary>
		public string GetCurrentReferralStatusAsJson(string url, string senderCertPath, string senderCertPassword)
		{
			// Logging on and a null path.
			return GetCurrentReferralStatusAsJson(url, senderCertPath, senderCertPassword, true, null);
		}

		/// <summary>
		/// 의뢰 상태 정보 요청하고 Json으로 반환합니다.
		/// </summary>
		public string GetCurrentReferralStatusAsJson(string url, string senderCertPath, string senderCertPassword, bool logSaveEnable, string logPath)
		{
			MethodBase currentMethod = MethodBase.GetCurrentMethod();
			this.logSaveEnable = logSaveEnable;
			LogPath = logPath;

			string responseJson = string.Empty;
			string createdTransId = string.Empty;

			try
			{
                createdTransId = CommonMethod.GetNewTransactionID();
                // Returns the current-status body unparsed; failures are returned as the error
                // line.
                responseJson = RESTCall.RESTGetCall(url, senderCertPath, senderCertPassword, createdTransId);
			}
			catch (Exception e)
			{
				responseJson = MessagingBase.ExceptionHandling(e, currentMethod.ReflectedType.Name, currentMethod.Name, url, this.logSaveEnable, LogPath, createdTransId);
			}

			return responseJson;

		}
		#endregion // Get Referral Status
		#endregion // Get/Add Referral Status Data
	}
}
