/*
 * Exposes a set of SOAP operations, each wrapping one static SupportCommonServiceBL call in the
 * same logging and error envelope. Every operation creates a fresh transaction ID and captures its
 * own MethodBase. It logs the start with the raw input, passes the input and ID to the business
 * call, and writes a file log and a success log only when the SupportCommonLogEnable setting
 * parses as true. Any failure goes to ControllerBase.ExceptionHandling and is rethrown as an
 * HttpResponseException. Operations taking a body object first reject a null body and record the
 * raw request message instead.
 */
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using zaldeVan.HIE.IXVIVIK.SVC.Controllers;
using System;
using System.ServiceModel;
using System.Reflection;
using System.Configuration;
using zaldeVan.GLOBAL.Model.COM.CPX;
using System.ServiceModel.Web;

namespace zaldeVan.HIE.IXVIVIK.SVC.SoapServices
{
    /// <summary>
    /// 지원 공통업무
    /// </summary>
    public class SupportCommonService : ISupportCommonService
    {
        /// <summary>
        /// Read from appSettings once, when the type is first used, so a later change to the
        /// setting is not seen until the type is loaded again. If the key is absent the value is
        /// null, and Convert.ToBoolean(null) returns false, so success logging is off; "true" in
        /// any letter case turns it on. A value that is not a Boolean word makes Convert.ToBoolean
        /// throw FormatException inside each operation's try block, after the business call has
        /// already run.
        /// </summary>
        private static readonly string SupportCommonLogEnable = ConfigurationManager.AppSettings["SupportCommonLogEnable"];

        /// <summary>
        /// 의료기관 리스트 조회(상급종합 제외)
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public HealthProvider[] GetMedicalInstitution(string reqQuery)
        {
            // The null is only a placeholder: every catch below rethrows, so the value returned is
            // always what the business call produced, which may itself be null.
            HealthProvider[] resObj = null;

            // Created before the try block so the start log, the business call, the success logs
            // and the error handler all carry the same ID for this one request.
            string sTransID = ControllerBase.GetNewTransactionID();
            // Reflection on the running method supplies the class name, here
            // "SupportCommonService", and the operation name, here "GetMedicalInstitution", used
            // as log keys. This lets the logging lines be copied between operations without
            // editing the names.
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                // The start entry is written before the business call, so a request that fails
                // still leaves a trace under its transaction ID. The query string is logged as
                // received, not parsed.
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The query string is forwarded without any check here. Parsing it and rejecting
                // bad values are left to the business layer, whose exceptions reach the catch
                // blocks below.
                resObj = SupportCommonServiceBL.GetMedicalInstitution(reqQuery, sTransID);
                // With the setting off, a successful call leaves only the start entry; the result
                // itself is never logged.
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // The file log takes the status word "Success", null, the input, the result
                    // and the operation name. The success log then records the same input and
                    // result under the transaction ID and class name.
                    ControllerBase.TransLogFileWrite<string, HealthProvider[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, HealthProvider[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                // ArgumentException has its own catch, but it passes ExceptionHandling the same
                // arguments as the general catch. Both paths therefore build the
                // HttpResponseException from the handler's result in the same way.
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                // Any other failure reaches this catch, including a FormatException from a
                // malformed log setting. The original exception, the transaction ID, the class and
                // method names and the raw query all go to the handler.
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            // Reached only when nothing was thrown, because both catches rethrow.
            return resObj;
        }

        /// <summary>
        /// 진료과 목록 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public MedDepartment[] GetMedDept(string reqQuery)
        {
            MedDepartment[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // Same envelope as GetMedicalInstitution. Only the business call and the logged
                // result type, MedDepartment[], differ, and reflection supplies "GetMedDept" as
                // the operation name.
                resObj = SupportCommonServiceBL.GetMedDept(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, MedDepartment[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, MedDepartment[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            // An empty array from the business layer comes back as is. A null comes back as null,
            // because nothing here replaces it.
            return resObj;
        }

        /// <summary>
        /// 의료인 리스트 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public Doctors[] GetMedicalStaff(string reqQuery)
        {
            Doctors[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The Doctors[] result passes through unchanged. On failure the raw query string
                // is the only input value the handler receives, since no parsed form exists at
                // this level.
                resObj = SupportCommonServiceBL.GetMedicalStaff(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, Doctors[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, Doctors[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 공통코드 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public CommonCode[] GetCommonCode(string reqQuery)
        {
            CommonCode[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The generic arguments on the log calls below must match the input and result
                // types, here <string, CommonCode[]>. Change them together with the return type,
                // or the calls no longer compile.
                resObj = SupportCommonServiceBL.GetCommonCode(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, CommonCode[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, CommonCode[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 저장소 대분류 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public Repositories[] GetRepository(string reqQuery)
        {
            Repositories[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // Repositories[] is returned exactly as the business layer built it; this method
                // adds no filtering or ordering.
                resObj = SupportCommonServiceBL.GetRepository(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, Repositories[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, Repositories[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 저장소 대분류에 속한 의료기관 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public HealthProvider[] GetMedicalInstitutionByRepository(string reqQuery)
        {
            HealthProvider[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // Shares the HealthProvider[] result type with GetMedicalInstitution, so the log
                // calls are identical apart from the operation name that reflection supplies.
                resObj = SupportCommonServiceBL.GetMedicalInstitutionByRepository(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, HealthProvider[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, HealthProvider[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 저장소 엔드포인트 URI를 가져온다.
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public string GetRepositoryEndpoint(string reqQuery)
        {
            // Starts as an empty string rather than null. It is returned only after a successful
            // business call overwrites it, so a caller never sees this initial value unless the
            // business layer returns it.
            string ret = string.Empty;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                ret = SupportCommonServiceBL.GetRepositoryEndpoint(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // Both generic parameters are string here, so the endpoint text is written to
                    // both logs verbatim when logging is on.
                    ControllerBase.TransLogFileWrite<string, string>("Success", null, reqQuery, ret, m.Name);
                    ControllerBase.TransLogSUCCESS<string, string>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, ret);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return ret;
        }

        /// <summary>
        /// 서비스 엔드포인트 URI를 가져온다.
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public OuterServiceInfo[] GetServiceEndpoint(string reqQuery)
        {
            OuterServiceInfo[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The OuterServiceInfo[] result is forwarded unchanged; any lookup of the
                // endpoints from the query string happens in the business layer.
                resObj = SupportCommonServiceBL.GetServiceEndpoint(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, OuterServiceInfo[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, OuterServiceInfo[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// SMS 메세지 생성 API
        /// </summary>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public string AddSMSMessage(SMSMessageModel inObj)
        {
            // An empty string, as in GetRepositoryEndpoint; only the business call's result is
            // ever returned.
            string resObj = string.Empty;

            // Holds the raw request text only when the deserialized body is null. Otherwise it
            // stays empty and is never logged.
            string tmp = string.Empty;
            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                // A null model is rejected before the start log, so TransLogBizStart and the
                // business call never receive a null SMSMessageModel.
                if (inObj == null)
                {
                    // The raw message from the WCF operation context is turned into text, so the
                    // error path can record what the caller actually sent. If reading it throws,
                    // tmp stays empty and that exception goes to the general catch instead.
                    tmp = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    // Thrown inside the try on purpose, so it flows through the ArgumentException
                    // catch below. It gets the same transaction ID and response conversion as any
                    // other failure.
                    throw new ArgumentException("InvalidRequest: Your request is " + tmp);
                }

                // The model object, not a string, is logged as the start input, so the generic
                // type argument is SMSMessageModel.
                ControllerBase.TransLogBizStart<SMSMessageModel>(sTransID, m.ReflectedType.Name, m.Name, inObj);
                // The string result is whatever the business layer returns for the created
                // message; it is logged and returned unchanged.
                resObj = SupportCommonServiceBL.AddSMSMessage(inObj, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<SMSMessageModel, string>("Success", null, inObj, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<SMSMessageModel, string>(true, sTransID, m.ReflectedType.Name, m.Name, inObj, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                // inObj is tested again because this catch serves both the null-body case and
                // ArgumentExceptions from the business layer. With no body, the raw text in tmp is
                // logged; otherwise the model object is.
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, inObj));
            } 
            catch (Exception ex)
            {
                // Same split for every other exception. If the body was null and reading the raw
                // message threw, tmp is still empty, so an empty string is what gets logged as the
                // input.
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, inObj));
            }

            return resObj;
        }

        /// <summary>
        /// 즐겨찾기한 의료기관 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public HealthProvider[] GetFavoriteMedicalInstitution(string reqQuery)
        {
            HealthProvider[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The whole favourites query travels in the query string; this layer attaches no
                // caller identity of its own.
                resObj = SupportCommonServiceBL.GetFavoriteMedicalInstitution(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, HealthProvider[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, HealthProvider[]>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 개인맞춤 용어사전 조회
        /// </summary>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public KostomTerminologyModel[] GetKostomTerminology(KostomTerminologyQueryParam inObj)
        {
            KostomTerminologyModel[] resObj = null;

            string tmp = string.Empty;
            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                // Same null-body guard as AddSMSMessage. A missing KostomTerminologyQueryParam
                // becomes an ArgumentException that carries the raw request text.
                if (inObj == null)
                {
                    tmp = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + tmp);
                }

                // Logged with KostomTerminologyQueryParam as the input type. This is the typed
                // object the business call receives, so the logs show exactly what was queried.
                ControllerBase.TransLogBizStart<KostomTerminologyQueryParam>(sTransID, m.ReflectedType.Name, m.Name, inObj);
                resObj = SupportCommonServiceBL.GetKostomTerminology(inObj, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<KostomTerminologyQueryParam, KostomTerminologyModel[]>("Success", null, inObj, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<KostomTerminologyQueryParam, KostomTerminologyModel[]>(true, sTransID, m.ReflectedType.Name, m.Name, inObj, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                // As in AddSMSMessage, the raw text is logged only when no body arrived; otherwise
                // the parameter object is passed to the handler.
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, inObj));
            }
            catch (Exception ex)
            {
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, inObj));
            }

            return resObj;
        }

        /// <summary>
        /// 헤더 또는 바디로 hira 인터페이스ID 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public HiraHealthProvider GetMedicalInstitutionForHiraIntf(string reqQuery)
        {
            // A single object rather than an array. A lookup that finds nothing returns whatever
            // the business layer gives, null included.
            HiraHealthProvider resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // Only the query string is passed on; this layer reads neither the message headers
                // nor the body for the interface ID.
                resObj = SupportCommonServiceBL.GetMedicalInstitutionForHiraIntf(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, HiraHealthProvider>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, HiraHealthProvider>(true, sTransID, m.ReflectedType.Name, m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// PACS 반출 정보 조회
        /// </summary>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public GetPACSInfoResponseObject[] GetPACSInfo(GetPACSInfoRequestObject inObj)
        {
            GetPACSInfoResponseObject[] resObj = null;

            string tmp = string.Empty;
            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                // Same null-body guard, so GetPACSInfoRequestObject is never null past this point.
                if (inObj == null)
                {
                    tmp = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + tmp);
                }

                // Replace("Controller", "") leaves the class name unchanged, because
                // "SupportCommonService" contains no "Controller". The start entry therefore
                // carries the same class name as in operations that skip the Replace.
                ControllerBase.TransLogBizStart<GetPACSInfoRequestObject>(sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj);
                resObj = SupportCommonServiceBL.GetPACSInfo(inObj, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<GetPACSInfoRequestObject, GetPACSInfoResponseObject[]>("Success", null, inObj, resObj, m.Name);
                    // This success log uses the class name without Replace. For the reason above,
                    // start and success entries still match.
                    ControllerBase.TransLogSUCCESS<GetPACSInfoRequestObject, GetPACSInfoResponseObject[]>(true, sTransID, m.ReflectedType.Name, m.Name, inObj, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, inObj));
            }
            catch (Exception ex)
            {
                // The handler gets the raw text when the body was missing and the request object
                // otherwise, in both catches alike.
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, inObj));
            }

            return resObj;
        }

        /// <summary>
        /// EDI 사무국 기호 조회
        /// </summary>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public EdiAtcMappingCodeModel[] GetEdiAtcMappingCode(EdiAtcMappingCodeQueryParam inObj)
        {
            EdiAtcMappingCodeModel[] resObj = null;

            string tmp = string.Empty;
            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                if (inObj == null)
                {
                    tmp = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + tmp);
                }

                // Replace is also applied in the success log and the handlers of this operation.
                // It changes nothing for this class name, so all entries for one transaction ID
                // share one class name.
                ControllerBase.TransLogBizStart<EdiAtcMappingCodeQueryParam>(sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj);
                resObj = SupportCommonServiceBL.GetEdiAtcMappingCode(inObj, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<EdiAtcMappingCodeQueryParam, EdiAtcMappingCodeModel[]>("Success", null, inObj, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<EdiAtcMappingCodeQueryParam, EdiAtcMappingCodeModel[]>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                // With a null body, tmp holds the raw request text captured just before the
                // ArgumentException was thrown.
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj));
            }
            catch (Exception ex)
            {
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj));
            }

            return resObj;
        }

        /// <summary>
        /// 주요 의료기관 리스트 조회
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public StrongPointModel[] GetStrongPointList(string reqQuery)
        {
            StrongPointModel[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The list comes back in whatever order the business layer produced it.
                resObj = SupportCommonServiceBL.GetStrongPointList(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, StrongPointModel[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, StrongPointModel[]>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                // This catch passes the unmodified class name while the general catch applies
                // Replace. For this class both yield "SupportCommonService".
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 의료기관 리스트 조회(상급종합, 법정시설 포함, 종합병원은 요양병원 제외)
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public MedicalInstitutionResponseModel GetMedicalInstitution2(string reqQuery)
        {
            // A single response model rather than an array, so an empty result is represented
            // however the business layer builds that model.
            MedicalInstitutionResponseModel resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // The differences between this call and GetMedicalInstitution lie entirely in the
                // business methods; both wrappers pass just the query string and transaction ID.
                resObj = SupportCommonServiceBL.GetMedicalInstitution2(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, MedicalInstitutionResponseModel>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, MedicalInstitutionResponseModel>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 의료원 공지사항 리스트를 조회한다.
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public NoticeForHospitalHeaderModel[] GetNoticeListForHospital(string reqQuery)
        {
            NoticeForHospitalHeaderModel[] resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // List entries are returned as the business layer built them; this layer selects
                // no fields.
                resObj = SupportCommonServiceBL.GetNoticeListForHospital(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, NoticeForHospitalHeaderModel[]>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, NoticeForHospitalHeaderModel[]>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 의료원 공지사항 상세를 조회한다.
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public NoticeForHospitalModel GetNoticeDetailForHospital(string reqQuery)
        {
            NoticeForHospitalModel resObj = null;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // Returns a single detail model; if the business layer returns null for an unknown
                // notice, so does this call.
                resObj = SupportCommonServiceBL.GetNoticeDetailForHospital(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, NoticeForHospitalModel>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, NoticeForHospitalModel>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// 의료원 공지사항 히스토리를 등록한다.
        /// </summary>
        /// <param name="reqQuery"></param>
        /// <returns></returns>
        public string AddNoticeForHospitalHistory(string reqQuery)
        {
            // Starts empty and is only returned after a successful business call replaces it.
            string resObj = string.Empty;

            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                ControllerBase.TransLogBizStart<string>(sTransID, m.ReflectedType.Name, m.Name, reqQuery);
                // Unlike AddSMSMessage, this write takes a plain query string, so there is no
                // null-body check. A null or empty string goes straight to the business layer.
                resObj = SupportCommonServiceBL.AddNoticeForHospitalHistory(reqQuery, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite<string, string>("Success", null, reqQuery, resObj, m.Name);
                    ControllerBase.TransLogSUCCESS<string, string>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery, resObj);
                }
            }
            catch (ArgumentException ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name, m.Name, reqQuery));
            }
            catch (Exception ex)
            {
                throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, reqQuery));
            }

            return resObj;
        }

        /// <summary>
        /// PACS Viewer 임시 토큰 조회
        /// </summary>
        /// <param name="inObj"></param>
        /// <returns></returns>
        public GetPACSViewerTokenResponseObject GetPACSViewerToken(GetPACSViewerTokenRequestObject inObj)
        {
            GetPACSViewerTokenResponseObject resObj = null;

            string tmp = string.Empty;
            string sTransID = ControllerBase.GetNewTransactionID();
            MethodBase m = MethodBase.GetCurrentMethod();

            try
            {
                // Same null-body guard; the raw request text is captured only on this path.
                if (inObj == null)
                {
                    tmp = OperationContext.Current.RequestContext.RequestMessage.ToString();
                    throw new ArgumentException("InvalidRequest: Your request is " + tmp);
                }

                // The request object is logged in full at the start; only the response is trimmed
                // before logging.
                ControllerBase.TransLogBizStart<GetPACSViewerTokenRequestObject>(sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj);
                // The token returned by the business layer is a credential: the log entries get the
                // response without it.
                resObj = SupportCommonServiceBL.GetPACSViewerToken(inObj, sTransID);
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // The log copy keeps only token_type and expires_in, and every other property
                    // is left at its default. A null result stays null in the logs.
                    GetPACSViewerTokenResponseObject logObj = resObj == null ? null : new GetPACSViewerTokenResponseObject { token_type = resObj.token_type, expires_in = resObj.expires_in };
                    ControllerBase.TransLogFileWrite<GetPACSViewerTokenRequestObject, GetPACSViewerTokenResponseObject>("Success", null, inObj, logObj, m.Name);
                    ControllerBase.TransLogSUCCESS<GetPACSViewerTokenRequestObject, GetPACSViewerTokenResponseObject>(true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj, logObj);
                }
            }
            catch (ArgumentException ex)
            {
                // Replace is used throughout this operation's error paths too, which for this
                // class name still logs "SupportCommonService".
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj));
            }
            catch (Exception ex)
            {
                if (inObj == null)
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, tmp));
                else
                    throw new System.Web.Http.HttpResponseException(ControllerBase.ExceptionHandling(ex, true, sTransID, m.ReflectedType.Name.Replace("Controller", ""), m.Name, inObj));
            }

            // Returns the original object, not logObj, so the caller still receives the full
            // response, token included.
            return resObj;
        }
    }
}
