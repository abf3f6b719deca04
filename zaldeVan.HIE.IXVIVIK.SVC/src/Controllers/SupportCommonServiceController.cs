/*
 * Serves HTTPS Web API endpoints for shared lookups: institutions, departments, staff, common
 * codes, repositories, endpoints, notices, terminology and imaging data. It also accepts an SMS
 * request, and every action hands its real work to SupportCommonServiceBL. Each action follows one
 * sequence: create a transaction ID, capture the running method by reflection, make the start
 * call, query the business layer, optionally make the success calls, and turn any exception into
 * an HttpResponseException built by ControllerBase.ExceptionHandling. GET actions pass the raw
 * query text to the business layer rather than their bound parameters, while POST actions pass a
 * body object. The only shared state is one configuration string that gates the success calls of
 * every action.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.IO;
using System.Reflection;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService;
using zaldeVan.HIE.IXVIVIK.BIZ.OperationLogic;
using System.Net.Http;
using Newtonsoft.Json;
using zaldeVan.GLOBAL.COM.UTIL;
using zaldeVan.GLOBAL.Model.COM.CPX;
using zaldeVan.GLOBAL.Model.COM.CPX.SupportEndpointService;

namespace zaldeVan.HIE.IXVIVIK.SVC.Controllers
{
    /// <summary>
    ///  지원공통서비스 Contoller Class
    /// </summary>
    public class SupportCommonServiceController : ApiController
    {
        /// <summary>
        /// Read once, when the type is first used, so every request shares the same raw string for
        /// as long as the application stays loaded. Each action converts it with Convert.ToBoolean.
        /// A missing key yields null, which converts to false and skips the success calls. "true"
        /// or "FALSE", in any casing and with surrounding spaces, converts normally. Any other text
        /// throws FormatException inside the try block, after the business call has already run,
        /// and ends up in the general catch.
        /// </summary>
        private static readonly string SupportCommonLogEnable = ConfigurationManager.AppSettings["SupportCommonLogEnable"];
        #region 의료기관 조회 GetMedicalInstitution

        /// <summary>
        /// <para>개요 :  HP_의료기관 조회</para>
        /// <para>상세 :  의료기관 리스트를 조회합니다.</para>
        /// <para>  - 의료기관 코드 조건으로 검색결과에 포함시킴</para>
        /// <para>  - 의료기관 명칭 조건(Like)으로 검색결과에 포함시킴</para>
        /// <para>내부동작 </para>
        /// <para>1. 요청 URL의 Query 문자열을 업무로직에 전달하여 의료기관 목록을 조회</para>
        /// <para>2. 의료기관 목록 조회결과(성공) 전달</para>
        /// </summary>
        /// <param name="repositoryOid">Repository OID</param>
        /// <param name="classCode">의료기관분류코드</param>
        /// <param name="medicalInstitutionName">의료기관 명칭</param>
        /// <param name="medicalInstitutionOid">역핵심어: 의료기관조회; medical institution, facility -query</param>
        /// <returns>의료기관 리스트</returns>
        [RequireHttps]
        [HttpGet]
        public HealthProvider[] GetMedicalInstitution (string repositoryOid="", string classCode="", string medicalInstitutionName="", string medicalInstitutionOid="")
        {
            // Stays null if the business layer returns null, and that null is then returned as a
            // successful response with no list in it.
            HealthProvider[] result = null;
            // Created before the try block so both catch blocks can hand the same ID to
            // ExceptionHandling. This ties the start call, the success calls and any failure
            // handling of one request to a single value.
            string transactionId = ControllerBase.GetNewTransactionID();
            // The reflected method supplies two labels used by every ControllerBase call in this
            // action. mb.Name gives "GetMedicalInstitution". mb.ReflectedType.Name with
            // "Controller" removed turns "SupportCommonServiceController" into
            // "SupportCommonService". Because both are read at run time, they follow a rename of
            // the method or class with no further edits.
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                // For GET actions the absolute URI, query included, is the request context given
                // to the start call. The success and failure paths pass the same URI, so all calls
                // about one request describe it the same way.
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // The four bound parameters are never read here. The business layer receives
                // Request.RequestUri.Query, the escaped query text with its leading "?", and
                // parses the filters itself. A call ending in
                // ?classCode=11&medicalInstitutionName=A hands over
                // "?classCode=11&medicalInstitutionName=A", with non-ASCII values still
                // percent-encoded. A call with no query hands over an empty string. All four
                // parameters have defaults, so Web API selects this action even when none is
                // supplied. The last argument is taken from the request headers.
                result = SupportCommonServiceBL.GetMedicalInstitution(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                // Evaluated on every request from the cached string. When it converts to false,
                // neither success call runs, but the start call above has already run regardless
                // of the flag.
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // The first argument is the literal "Success" and the second is null. The
                    // request URI and the result object follow as the request and response
                    // payloads, then the method name.
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    // Receives the same transaction ID as the start call, so both refer to one
                    // request. The result is passed whole, exactly as the business layer returned
                    // it.
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // This catch must stay ahead of the general Exception catch, since C# rejects a
                // catch placed after one for its base type. ExceptionHandling returns the response
                // that the HttpResponseException carries, so Web API sends that response instead
                // of treating the exception as unhandled.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                // Receives every other failure, including errors from the business layer and a
                // FormatException from converting the flag. Throwing here ends the action, so the
                // return below is reached only when the try block completed.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            // Reached only when nothing escaped the try block; the caller then gets whatever the
            // business layer returned.
            return result;
        }
        /// <summary>
        /// Returns the request body as text. It is used when a bound body parameter came back null,
        /// and in GetPACSInfo, where no parameter is bound at all. Callers block on .Result, so the
        /// request thread waits until the whole body has been read.
        /// </summary>
        private async Task<string> GetRawPostData()
        {
            using (var inputStream = await Request.Content.ReadAsStreamAsync())
            {
                // Rewinds to the start because Web API may already have read the stream while
                // binding a body parameter. Without the seek, the read could begin at the end and
                // return an empty string.
                inputStream.Seek(0, System.IO.SeekOrigin.Begin);
                // A StreamReader with no explicit encoding honours a byte order mark and otherwise
                // decodes UTF-8. The using blocks dispose the reader and the stream once the text
                // is returned.
                using (StreamReader reader = new StreamReader(inputStream))
                    return reader.ReadToEnd();
            }

        }
        #endregion

        #region 진료과 조회 GetMedDept
        /// <summary>
        /// <para>개요 :  의료기관별 진료과 조회</para>
        /// <para>상세 : HP_의료기관별 진료과 조회합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료기관별 진료과 조회 request</para>
        /// <para>  - 진료과 명칭 조건(Like)으로 검색결과에 포함시킴</para>
        /// <para>2. 의료기관별 진료과 목록 조회결과(성공) 전달</para>
        /// <para>   deptCode - 진료과 코드</para>
        /// <para>   deptName - 진료과 명칭</para>
        /// <para>   mapDeptCode - 표준진료과 코드</para>
        /// <para>   mapDeptName - 표준진료과 명칭</para>
        /// </summary>
        /// <param name="medicalInstitutionOid">역핵심어: 진료과조회; medical department,facility -query</param>
        /// <param name="deptName">진료과명칭</param>
        /// <returns>진료과 리스트 반환</returns>
        [RequireHttps]
        [HttpGet]
        public MedDepartment[] GetMedDept (string medicalInstitutionOid, string deptName= "")
        {
            // Stays null when the business layer finds nothing or returns null.
            MedDepartment[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // medicalInstitutionOid has no default, so Web API selects this action only when
                // the query carries that name. deptName may be omitted: "?medicalInstitutionOid=X"
                // alone is accepted and passed on as exactly that text. Neither bound value is
                // read here; the business layer receives only the query text.
                result = SupportCommonServiceBL.GetMedDept(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                // The success calls sit inside the try block. If either one throws, the request is
                // reported through the failure path and the caller gets an error response, even
                // though result has already been filled.
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // The URI, not the result, is given as context on failure, because result may
                // still be null when the exception is raised.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            // Returned only after the success calls, when enabled, have run without throwing.
            return result;
        }
        #endregion

        #region 의료진 조회
        /// <summary>
        /// <para>개요 :  의료진 조회</para>
        /// <para>상세 :  소재 의료기관의 의료진을 조회합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료진 목록 request</para>
        /// <para>   { medicalInstitutionOid :string, deptCode :string}</para>
        /// <para>2. 의료진 목록 조회결과(성공) 전달</para>
        /// <para> deptCode - 담당 진료과</para>
        /// <para> hangulFullNm - 의료진 이름</para>
        /// <para> hpid - 의료진 ID</para>
        /// <para> imageData - 사용자 서명 이미지 파일 (base64 인코딩 값)</para>
        /// <para> licenseTypeDivCd - 면허소지종별구분 : “1:의사, 2:치과의사, 3:한방의사, 4:조산사, 5:간호사”</para>
        /// <para> personWideNo - 개인회원등록번호</para>
        /// <para> practOrg - 근무의료기관기호</para>
        /// </summary>
        /// <param name ="medicalInstitutionOid"> 역핵심어: 전문가조회 ; Health care professionals query</param>
        /// <param name="deptCode">deptCode 검색어</param>
        /// <returns>의료진 리스트반환</returns>
        [RequireHttps]
        [HttpGet]
        public Doctors[] GetMedicalStaff (string medicalInstitutionOid, string deptCode="")
        {
            // Filled only from the business layer's return value; nothing in this action changes
            // or filters the list.
            Doctors[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // medicalInstitutionOid must be in the query for this action to be chosen, while
                // deptCode may be left out. The institution OID read from the headers travels
                // separately from the query's medicalInstitutionOid, so the two may differ; how
                // they relate is decided by the business layer.
                result = SupportCommonServiceBL.GetMedicalStaff(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // The staff list is handed over as a single object, so the success calls see
                    // the same array that is returned to the caller.
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // The full absolute URI, including any deptCode filter, is what ExceptionHandling
                // receives as the request context.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }

        #endregion

        #region 공통코드상세조회  
        /// <summary>
        /// <para>개요 :  공통코드 조회</para>
        /// <para>상세 : 코드 테이블을 조회합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 코드테이블 조회 request</para>
        /// <para>   grpCode – 공통코드 그룹 코드</para>
        /// <para>2. 코드테이블 조회결과(성공) 전달</para>
        /// <para>   verSn - 버전일련번호</para>
        /// <para>   grpCode - 공통코드 그룹 코드</para>
        /// <para>   cSYSClfc - 시스템 구분 코드</para>
        /// <para>   verDqltyYN - 버전 미삭제여부</para>
        /// <para>   commCODEMgmtList - 복합IO의 세부정의 참조</para>
        /// <para>   reqITId - 요청정보 아이디</para>
        /// <para>   respITId - 응답정보 아이디</para>
        /// <para>   datstdHp - 데이터 추출 기준 일시</para>
        /// </summary>
        /// <param name="grpCode">역핵심어: 공통코드조회; common code - query</param>
        /// <returns>공통코드 리스트반환</returns>
        [RequireHttps]
        [HttpGet]
        public CommonCode[] GetCommonCode(string grpCode)
        {
            // Null until the business layer answers; an error response leaves it unreturned.
            CommonCode[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // grpCode is the only parameter and has no default, so requests without it in the
                // query do not reach this action. The business layer reads the value back out of
                // the raw query text.
                result = SupportCommonServiceBL.GetCommonCode(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));
            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // Runs only when the configuration flag converts to true; the request context
                    // here is the URI string, not a parsed group code.
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri, result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // Both catch blocks build the same call with the same arguments; the order matters
                // only because of the exception types.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }


        #endregion

        #region Repository 조회

        /// <summary>
        /// <para>개요 : Repository List 조회</para>
        /// <para>상세 : Document를 소유한 Repository의 OID 및 정보 조회 정보 제공</para>
        /// </summary>
        /// <param name="medicalInstitutionOid">의료기관 OID</param>
        /// <returns>Repository 리스트</returns>
        [RequireHttps]
        [HttpGet]
        public Repositories[] GetRepository (string medicalInstitutionOid="")
        {
            // Stays null when the business layer returns null.
            Repositories[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // medicalInstitutionOid defaults to an empty string, so a bare call with no query
                // is accepted. The business layer then receives an empty query string and decides
                // what an unfiltered lookup returns.
                result = SupportCommonServiceBL.GetRepository(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));
            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // The failure context is the URI, so a request without a query appears with no
                // filter values in it.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        #endregion

        #region Repository OID 별 의료기관 리스트 조회

        /// <summary>
        /// <para>개요 :  의료기관 리스트 조회</para>
        /// <para>상세 : reponsitory를 소유한 의료기관 리스트를 전달</para>
        /// <para>내부동작 </para>
        /// <para> 1. 의료기관 리스트 조회 request </para>
        /// <para>	- repositoryOid – Repository OID  (필수여부 : 필수) 		</para>
        /// <para> 2. 의료기관 리스트 조회결과(성공) 전달</para>
        /// <para> healthProviders  [{ displayYN : string  (의료기관 표출여부 ) ,</para>
        /// <para>facilityNm : string  (의료 기관명)  ,</para>
        /// <para>medicalInstitutionOid : string (의료 기관 OID) }]</para>
        /// </summary>
        /// <param name="repositoryOid">RepositoryOID</param>
        /// <returns>의료기관 리스트</returns>
	    [RequireHttps]      
        [HttpGet]
        public HealthProvider[] GetMedicalInstitutionByRepository (string repositoryOid)
        {
            // Null unless the business layer returns a list.
            HealthProvider[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // repositoryOid has no default and must be present in the query for Web API to
                // select this action; it reaches the business layer only inside the query text.
                result = SupportCommonServiceBL.GetMedicalInstitutionByRepository(Request.RequestUri.Query,
                    transactionId, 
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));
            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // Any ArgumentException raised while the business layer parses the query ends here
                // and is returned as the response built by ExceptionHandling.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        #endregion

        #region 영상조회 End Point 조회

        /// <summary>
        /// <para>개요 :  영상조회 End Point 조회</para>
        /// <para>상세 : Repository 별 영상조회 End Point 정보를 제공</para>
        /// </summary>
        /// <param name="repositoryOid">Repository OID</param>
        /// <returns>영상조회 End Point</returns>
        [RequireHttps]      
        [HttpGet]
        public string GetRepositoryEndpoint (string repositoryOid)
        {
            // Starts as an empty string rather than null, unlike the array-returning actions. Any
            // value the business layer returns, null included, replaces it.
            string result = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // repositoryOid is required for action selection; the endpoint string returned by
                // the business layer is passed back to the caller unchanged.
                result = SupportCommonServiceBL.GetRepositoryEndpoint(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));
            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // A string result is handed to the success calls the same way the array
                    // results of other actions are.
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }

        #endregion

        #region 외부 서비스 정보 조회

        /// <summary>
        /// <para>개요 :  서비스 EndPoint 조회</para>
        /// <para>상세 : 외부서비스의 endpoint 조회</para>
        /// </summary>
        /// <param name="serviceCode">서비스 코드</param>
        /// <returns>외부 서비스 정보 리스트</returns>
        [RequireHttps]      
        [HttpGet]
        public OuterServiceInfo[] GetServiceEndpoint (string serviceCode)
        {
            // Null until the business layer returns the list of outer service entries.
            OuterServiceInfo[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // serviceCode has no default, so a query without it does not match this action.
                // The header-derived institution OID is passed alongside the query text.
                result = SupportCommonServiceBL.GetServiceEndpoint(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));
            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // Failure handling receives the URI and the same transaction ID as the start call.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        #endregion

        #region 문자발송
        /// <summary>
        /// <para>개요 :  문자발송</para>
        /// <para>상세 : 문자발송을 요청한다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 문자발송 request</para>
        /// <para>   { appName :string, appAuth :string, appCode :string, transactionId :string, rqsSystemId :string, rqsUserId :string, rqsUserName :string, rcvid :string,</para>
        /// <para>             tmplId :string, smsMsg :string, shipping :Shipping}</para>
        /// <para>   appName - Application 명칭</para>
        /// <para>   appAuth - Application 인증id</para>
        /// <para>   appCode - Application 코드</para>
        /// <para>   transactionId - Transaction ID</para>
        /// <para>   rqsSystemId - 요청 시스템ID</para>
        /// <para>   rqsUserId - 요청 공급자 ID</para>
        /// <para>   rqsUserName - 요청 사용자명</para>
        /// <para>   rcvid -수신자ID</para>
        /// <para>   tmplId - 정의된 텍스트 템플릿 ID</para>
        /// <para>   smsMsg - SMS 메시지</para>
        /// <para>   shipping - Shipping data model</para>
        /// <para>2. 문자발송 request결과(성공) 전달</para>
        /// <para>   sendId - 처리ID</para>
        /// </summary>
        /// <param name="inObj">문자발송정보</param>
        /// <returns>처리ID</returns>
        [RequireHttps]
        [HttpPost]        
        public string AddSMSMessage (SMSMessageModel inObj)
        {
            // Stays empty if the business layer returns nothing, and is replaced by whatever
            // string it does return.
            string result = string.Empty;
            // Filled only when the bound object is null. In that case the catch blocks pass this
            // text as the failure context, because there is no object to pass.
            string rawPostData = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                // Web API leaves inObj null when the body is empty, has a content type it cannot
                // read, or cannot be deserialized into SMSMessageModel. The raw body is then read
                // back and put into the message: a body of {bad produces "InvalidRequest: Your
                // request is {bad". This throw goes to the ArgumentException catch below before
                // the start call has run.
                if (inObj == null)
                {
                    rawPostData = this.GetRawPostData().Result;

                    throw new ArgumentException("InvalidRequest: Your request is " + rawPostData);  
                }
                
                // The bound SMSMessageModel, not a URI, is the request context here and in the
                // success and failure calls that follow.
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    inObj);
                 // No field of inObj is checked before this call: a non-null object with empty
                 // fields still reaches the business layer, together with the header-derived
                 // institution OID.
                 result = SupportCommonServiceBL.AddSMSMessage(inObj, transactionId, 
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));
            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, inObj,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, inObj, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // inObj is never reassigned, so it is null here only when the body failed to bind.
                // rawPostData then holds the body text, unless reading the body was itself what
                // failed, in which case it is still empty.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                // The general catch keeps the same split. A failure while reading the raw body,
                // for instance, arrives here with inObj null and rawPostData still empty.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
            #endregion
            }
            // Returns the ID string produced by the business layer.
            return result;
        }
        #endregion

        #region 즐겨찾기 의료기관 조회
        /// <summary>
        /// <para>개요 :  즐겨찾기 의료기관 조회</para>
        /// <para>상세 : 즐겨찾기 의료기관 리스트를 조회합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료기관 목록조회 request</para>
        /// <para>2. 의료기관 목록 조회결과(성공) 전달</para>
        /// <para>   facilityNm - 의료기관명칭</para>
        /// <para>   facilityName - 의료기관명칭</para>
        /// <para>   hpId -의료기관코드</para>
        /// <para>   licenseType - 면허소지 종별구분 "1:의사,2:치과의사, 3:한방의사,4:조산사,5:간호사”</para>
        /// <para>   medicalInstitutionOid - 내부에서 사용하는 고유번호</para>
        /// <para>   selfOpenYn - 자가개설여부</para>
        /// </summary>
        /// <param name="medicalInstitutionOid">의료기관 OID</param>
        /// <returns>즐겨찾기 의료기관 리스트</returns>
        [RequireHttps]
        [HttpGet]
        public HealthProvider[] GetFavoriteMedicalInstitution(string medicalInstitutionOid)
        {
            HealthProvider[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                result = SupportCommonServiceBL.GetFavoriteMedicalInstitution(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }

        #endregion

        #region 용어찾기
        /// <summary>
        /// <para>개요 :  주상병 조회(KCD7)- 용어찾기</para>
        /// <para>상세 : 주상병 조회(KCD7)- 의료기관이 보유한 주상병코드 리스트를 조회합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 주상병 목록조회 request</para>
        /// <para>   {name :string, hpId :string, maxRows :int}</para>
        /// <para>   name - 조회할 주상병명, 부분일치로 조회</para>
        /// <para>   hpId - 약국에서 조회하는 경우에만 사용, 아닌 경우에는 “” 입력</para>
        /// <para>   maxRows - 조회할 최대 건수</para>
        /// <para>2. 주상병 목록 조회결과(성공) 전달</para>
        /// <para>   kostomCode : 주상병코드</para>
        /// <para>   kostomName : 주상병코드 명칭</para>
        /// </summary>
        /// <param name="inObj">용어찾기 조회조건</param>
        /// <returns>주상병 리스트</returns>
        [RequireHttps]
        [HttpPost]
        public KostomTerminologyModel[] GetKostomTerminology(KostomTerminologyQueryParam inObj)
        {
            // Null until the business layer answers with the matching terminology rows.
            KostomTerminologyModel[] result = null;
            string rawPostData = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                // Same test as the other POST actions: a null object means the body could not be
                // bound. The body text is captured before the throw so the failure path has
                // something to report.
                if (inObj == null)
                {
                    rawPostData = this.GetRawPostData().Result;

                    throw new ArgumentException("InvalidRequest: Your request is " + rawPostData);
                }

                // Runs only for a bound object, so a rejected body produces failure handling with
                // no preceding start call for this transaction ID.
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    inObj);

                // The query object and the header-derived institution OID go to the business
                // layer. Any limit or matching rule for its fields is applied there; this action
                // checks nothing beyond null.
                result = SupportCommonServiceBL.GetKostomTerminology(inObj, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, inObj,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, inObj, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
             #region 실패로그 남기기
                // rawPostData is reported only when the body never bound; otherwise the object
                // itself is the context.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
             #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                // Exceptions from the business layer reach this branch with inObj set, so the
                // bound object is what ExceptionHandling receives.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
            #endregion
            }
            // Returned unchanged from the business layer; a null result is returned as null.
            return result;
        }

        #region GetMedicalInstitutionForHiraIntf

        /// <summary>
        /// <para>개요 :  HP_심평원연계시스템 연결용 의료기관 정보 조회</para>
        /// <para>상세 : HP_심평원연계시스템 연결용 의료기관 정보를 조회합니다</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료기관 요청</para>
        /// <para>   {documentClassCode :string, recipientInstitutionOid :string, requestInstitutionOid :string}</para>
        /// <para>2. 의료기관 조회결과(성공) 전달</para>
        /// <para>   responseCode, responseMessage, healthProvider[deptCode, displayYN, facilityNm, medicalInstitutionOid, practOrg]</para>
        /// </summary>
        /// <param name="documentClassCode">문서클래스코드</param>
        /// <param name="requestInstitutionOid">요청기관기호</param>
        /// <param name="recipientInstitutionOid">요양기관기호</param>
        /// <returns>의료기관 정보</returns>
        [RequireHttps]
        [HttpGet]
        public HiraHealthProvider GetMedicalInstitutionForHiraIntf(string documentClassCode, string requestInstitutionOid, string recipientInstitutionOid)
        {
            // A single object rather than an array, and null if the business layer returns null.
            HiraHealthProvider result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);
                // All three parameters lack defaults, so documentClassCode, requestInstitutionOid
                // and recipientInstitutionOid must all be in the query for this action to be
                // selected. They then reach the business layer only as query text.
                result = SupportCommonServiceBL.GetMedicalInstitutionForHiraIntf(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // The URI with all three identifiers is the failure context.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        #endregion

        #region 영상조회 WebViewer

        /// <summary>
        /// <para>개요 :  영상조회 WebViewer 정보 조회</para>
        /// <para>상세 : 영상조회 WebViewer 반출건 권한 있는 문서에 대한 정보 조회합니다</para>
        /// <para>내부동작 </para>
        /// <para>1. multipart 요청이면 각 part의 내용을 cdaXml로, 아니면 본문 JSON을 요청정보로 읽음</para>
        /// <para>2. 영상조회 정보 조회결과(성공) 전달</para>
        /// </summary>
        /// <returns>영상조회 정보 리스트</returns>
        [RequireHttps]
        [HttpPost]
        public GetPACSInfoResponseObject[] GetPACSInfo ()
        {
            // Built by hand from the body, because the action declares no parameter. It stays null
            // if a multipart request has no parts or the JSON body is empty.
            GetPACSInfoRequestObject inObj = null;
            GetPACSInfoResponseObject[] result = null;
            // Only the JSON branch fills this. After a multipart request it stays empty, so
            // failure handling with a null inObj then receives an empty string as context.
            string rawPostData = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                if(Request.Content.IsMimeMultipartContent())
                {
                    // ReadAsMultipartAsync with no provider argument buffers every part in memory,
                    // and .Result blocks the request thread until all parts are read.
                    var multipartMemoryStreamProvider = Request.Content.ReadAsMultipartAsync().Result;

                    // Each part replaces inObj, so with several parts only the last part's text
                    // becomes cdaXml; earlier parts are read and discarded. With parts A, B and C
                    // the request object ends up with cdaXml set to C's text.
                    foreach (var content in multipartMemoryStreamProvider.Contents)
                    {
                        var cdaDataMultipartContent = content.ReadAsStringAsync().Result;
                        inObj = new GetPACSInfoRequestObject {cdaXml = cdaDataMultipartContent};                        
                    }  
                }
                else
                {
                    // No bound parameter has consumed the body, so the rewind inside
                    // GetRawPostData starts from a stream that has not been read.
                    rawPostData = this.GetRawPostData().Result;
                    // Newtonsoft returns null for an empty body, which leaves inObj null.
                    // Malformed JSON throws JsonReaderException, which is not an
                    // ArgumentException, so it goes to the general catch, where rawPostData
                    // already holds the raw text.
                    inObj = JsonConvert.DeserializeObject<GetPACSInfoRequestObject>(rawPostData);
                }
                            
                // Runs only after parsing succeeded, so a parse failure reaches the catch blocks
                // without this start call.
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    inObj);

                // Unlike most actions here, no header-derived institution OID is passed: only the
                // request object and the transaction ID. A null inObj from an empty body or a
                // partless multipart request is passed through as null.
                result = SupportCommonServiceBL.GetPACSInfo(inObj, transactionId);

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, inObj,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, inObj, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
             #region 실패로그 남기기
                // A null inObj at this point can come from the JSON branch, where rawPostData
                // holds the body, or from the multipart branch, where it is empty.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
             #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
            #endregion
            }
            return result;
        }


        /// <summary>
        /// <para>개요 :  영상조회 WebViewer 토큰 정보 조회</para>
        /// <para>상세 : 영상조회 WebViewer 토큰을 조회합니다</para>
        /// <para>내부동작 </para>
        /// <para>1. 영상조회 WebViewer 토큰 정보 조회요청</para>
        /// <para>   {hpId :string, medicalInstitutionOid :string, medicalPersonnelOid :string, personClusterID :string, personLicenseType :string,</para>
        /// <para>    licensePublicYN :string, depCode :string}</para>
        /// <para>   hpId - 면허번호</para>
        /// <para>   medicalInstitutionOid - 요양기관기호</para>
        /// <para>   medicalPersonnelOid - 의료진 기호</para>
        /// <para>   personClusterID - 인적조직ID</para>
        /// <para>   personLicenseType - 면허종류</para>
        /// <para>   licensePublicYN - 면허공개여부</para>
        /// <para>   depCode - 진료과</para>
        /// <para>2. 영상조회 WebViewer 토큰 정보 (성공) 전달</para>
        /// <para>   {stampedPersonTokenBlob :string}</para>
        /// </summary>
        /// <param name="inObj">WebViewer 사용자정보</param>
        /// <returns>WebViewer 토큰 정보</returns>
        [RequireHttps]
        [HttpPost]
        public GetPACSViewerTokenResponseObject GetPACSViewerToken(GetPACSViewerTokenRequestObject inObj)
        {

            // Null until the business layer returns the token object.
            GetPACSViewerTokenResponseObject result = null;
            string rawPostData = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                // A null bound object means the body gave Web API nothing usable. The body text is
                // kept for the failure context before the throw.
                if (inObj == null)
                {
                    rawPostData = this.GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + rawPostData);
                }

                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    inObj);

                // As in GetPACSInfo, no institution OID is read from the headers; the token
                // request rests only on the fields of inObj and the transaction ID.
                result = SupportCommonServiceBL.GetPACSViewerToken(inObj, transactionId);

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, inObj,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, inObj, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
             #region 실패로그 남기기
                // When the body never bound, the raw text is the only record of what was sent, so
                // it is what ExceptionHandling receives.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
             #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
            #endregion
            }
            // Returned as produced by the business layer, null included.
            return result;
        }


        #endregion

        #region EdiAtcMapping 대분류

        /// <summary>
        /// <para>개요 :  EDI ATC 대분류</para>
        /// <para>상세 : EDI ATC Mapping 정보 조회합니다</para>
        /// <para>내부동작 </para>
        /// <para>1. EdiAtcMapping 대분류 request</para>
        /// <para>   { ediCode :string, ediname :string, keyword1 :string, keyword2 :string, keyword3 :string}</para>
        /// <para>   예) {"ediCode": "111101430","ediname": "","keyword1": "아스피린","keyword2": "아스피린","keyword3": "N02BA01"}</para>
        /// <para>2. EDI ATC 대분류 리스트 조회결과(성공) 전달</para>
        /// <para>   ediCode, registDate, keyword1, keyword2, keyword3, atcCode, registTime, kcdCode, ediname</para>
        /// </summary>
        /// <param name="inObj">EdiAtcMapping 조회조건</param>
        /// <returns>EDI ATC 매핑 리스트</returns>
        [RequireHttps]
        [HttpPost]
        public EdiAtcMappingCodeModel[] GetEdiAtcMappingCode(EdiAtcMappingCodeQueryParam inObj)
        {
            // Null until the business layer returns the mapping rows.
            EdiAtcMappingCodeModel[] result = null;
            string rawPostData = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                // The guard runs before any other step, so an unusable body never reaches the
                // start call or the business layer.
                if (inObj == null)
                {
                    rawPostData = this.GetRawPostData().Result;
                    throw new ArgumentException("InvalidRequest: Your request is " + rawPostData);
                }

                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    inObj);

                // The bound query object is passed with the header-derived institution OID. Its
                // fields are not checked here, so empty keyword values reach the business layer as
                // sent.
                result = SupportCommonServiceBL.GetEdiAtcMappingCode(inObj, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, inObj,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, inObj, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
             #region 실패로그 남기기
                // The failure context again switches between raw body text and bound object,
                // depending on whether binding succeeded.
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
             #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                if (inObj == null)
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, rawPostData));
                }
                else
                {
                    throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true,
                        transactionId,
                        mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, inObj));
                }
            #endregion
            }
            // Reached only when the business call and any enabled success calls completed without
            // an exception.
            return result;
        }
        #endregion            

        #endregion

        #region 의료기관고지사항 

        /// <summary>
        /// <para>개요 :  의료기관고지사항 조회</para>
        /// <para>상세 : 의료기관고지사항 조회(병원용 고지사항)합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료기관고지사항 리스트 request</para>
        /// <para>   mdinsOid - 요양기관기호  필수</para>
        /// <para>   userId - 의료진면허번호  필수</para>
        /// <para>2. 의료기관고지사항 리스트 조회결과(성공) 전달</para>
        /// <para>   {boardId :string, title :string, regDateTime :string}</para>
        /// </summary>
        /// <param name="mdinsOid">요양기관기호</param>
        /// <param name="userId">의료진면허번호</param>
        /// <param name="searchType">검색구분</param>
        /// <param name="searchKeyword">검색어</param>
        /// <returns>고지사항 리스트</returns>
        [RequireHttps]
        [HttpGet]
        public NoticeForHospitalHeaderModel[] GetNoticeListForHospital(string mdinsOid, string userId, string searchType = "", string searchKeyword = "")
        {
            // Null unless the business layer returns notices.
            NoticeForHospitalHeaderModel[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);

                // mdinsOid and userId have no defaults and must be in the query, while searchType
                // and searchKeyword may be omitted. All four reach the business layer only inside
                // the query text, together with the header-derived institution OID.
                result = SupportCommonServiceBL.GetNoticeListForHospital(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // The query, including the user value, is part of the URI given as failure
                // context.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        
        /// <summary>
        /// <para>개요 :  의료기관고지사항 상세 조회</para>
        /// <para>상세 : 의료기관고지사항 상세 조회(병원용 고지사항)합니다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료기관고지사항 상세 request</para>
        /// <para>   noticeId – 공지사항 아이디 필수</para>
        /// <para>   mdinsOid - 요양기관기호  필수</para>
        /// <para>   userId - 의료진면허번호  필수</para>
        /// <para>2. 의료기관고지사항 상세 조회결과(성공) 전달</para>
        /// <para>   {boardId :string, title :string, contents :string}</para>
        /// </summary>
        /// <param name="noticeId">공지사항 아이디</param>
        /// <param name="mdinsOid">요양기관기호</param>
        /// <param name="userId">의료진면허번호</param>
        /// <returns>고지사항 상세</returns>
        [RequireHttps]
        [HttpGet]
        public NoticeForHospitalModel GetNoticeDetailForHospital(string noticeId, string mdinsOid, string userId)
        {
            // A single notice object, null if the business layer returns none.
            NoticeForHospitalModel result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);

                // noticeId, mdinsOid and userId all lack defaults, so a query missing any of them
                // does not select this action.
                result = SupportCommonServiceBL.GetNoticeDetailForHospital(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }

        /// <summary>
        /// <para>개요 :  의료기관고지사항-열람이력관리</para>
        /// <para>상세 : 의료기관고지사항에 대한 열람이력을 남긴다.</para>
        /// <para>내부동작 </para>
        /// <para>1. 의료기관고지사항-열람이력관리 request</para>
        /// <para>   noticeId – 공지사항 아이디 필수</para>
        /// <para>   mdinsOid - 요양기관기호  필수</para>
        /// <para>   userId - 의료진면허번호  필수</para>
        /// <para>2. 의료기관고지사항 열람이력관리 결과(성공) 전달</para>
        /// </summary>
        /// <param name="noticeId">공지사항 아이디</param>
        /// <param name="mdinsOid">요양기관기호</param>
        /// <param name="userId">의료진면허번호</param>
        /// <returns>처리결과</returns>
        [RequireHttps]
        [HttpGet]
        public string  AddNoticeForHospitalHistory(string noticeId, string mdinsOid, string userId)
        {
            // Empty until the business layer returns its result string.
            string result = string.Empty;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);

                // Runs on HttpGet. Each request that reaches it, repeats included, makes one call
                // to AddNoticeForHospitalHistory with the query text, and nothing here compares it
                // with earlier requests.
                result = SupportCommonServiceBL.AddNoticeForHospitalHistory(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // An error raised while the viewing history is being recorded is returned as the
                // response built by ExceptionHandling.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        #endregion

        #region 강점질환

        /// <summary>
        /// <para>개요 :  강점질환 리스트 조회</para>
        /// <para>상세 : 강점질환 리스트를 조회합니다</para>
        /// <para>내부동작 </para>
        /// <para>1. 강점질환 리스트 request</para>
        /// <para>   locationSido - 시도</para>
        /// <para>2. 강점질환 리스트 조회결과(성공) 전달</para>
        /// <para>   {sickId :int, sickName :string, medicalInstitutionOid :string}</para>
        /// </summary>
        /// <param name="locationSido">시도</param>
        /// <returns>강점질환 리스트</returns>
        [RequireHttps]
        [HttpGet]
        public StrongPointModel[] GetStrongPointList(string locationSido = "")
        {
            // Null until the business layer returns the list.
            StrongPointModel[] result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name,
                    Request.RequestUri.AbsoluteUri);

                // locationSido defaults to an empty string, so a call with no query is accepted
                // and the business layer receives an empty query string.
                result = SupportCommonServiceBL.GetStrongPointList(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // Failure context is the URI, with or without a locationSido filter.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            return result;
        }
        #endregion

        #region 병원리스트
        /// <summary>
        /// <para>개요 :  의료기관 조회(병원리스트)</para>
        /// <para>상세 : 의료기관 리스트를 조회합니다.(병원리스트)</para>
        /// <para>■ context 값</para>
        /// <para>classCode : 의료기관분류코드</para>
        /// <para> * : 전체,  11 : 상급종합,  21 : 종합병원,  41 : 병원,  31 : 요양병원,  51 : 의원,  91 : 치과병원,  92 : 치과의원,  93 : 한방병원,  94 : 한의원,  81 : 보건소,  99 : 비의료기관</para>
        /// <para>medicalInstitutionName : 의료기관 명칭</para>
        /// <para>locationSido : 지역시도</para>
        /// <para>isHieSubscribeYn : HIE참여여부  Y	N	null</para>
        /// <para>isEmergencyYn : 응급의료기관코드  Y	N	null</para>
        /// <para>pageNo : 페이지번호</para>
        /// <para>numOfRows : 조회할 최대 건수</para>
        /// <para>2. 의료기관 목록 조회결과(성공) 전달</para>
        /// <para> { header :Header, body : {items : { item : array[medicalFacilities] , numOfRows : string , pageNo : string , totalCount : string}}}         </para>
        /// </summary>
        /// <param name="strongPointMedicalInstitutionOid">강점질환 의료기관 OID</param>
        /// <param name="classCode">의료기관분류코드</param>
        /// <param name="medicalInstitutionName">의료기관 명칭</param>
        /// <param name="medicalInstitutionOid">역핵심어: 의료기관조회; medical institution, facility -query</param>
        /// <param name="locationSido">지역시도</param>
        /// <param name="isHieSubscribeYn">HIE참여여부</param>
        /// <param name="isEmergencyYn">응급의료기관여부</param>
        /// <param name="pageNo">페이지번호</param>
        /// <param name="numOfRows">조회할 최대 건수</param>
        /// <returns>의료기관 리스트</returns>
        [RequireHttps]
        [HttpGet]
        public MedicalInstitutionResponseModel GetMedicalInstitution2 (string strongPointMedicalInstitutionOid="", string classCode="", string medicalInstitutionName="", string medicalInstitutionOid="",string locationSido="",string isHieSubscribeYn="",string isEmergencyYn="",string pageNo="",string numOfRows="")
        {
            // A single response object wrapping the paged list, null if the business layer returns
            // null.
            MedicalInstitutionResponseModel result = null;
            string transactionId = ControllerBase.GetNewTransactionID();
            var mb = MethodBase.GetCurrentMethod();
            try
            {
                ControllerBase.TransLogBizStart(transactionId, mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri);
                // All nine parameters default to empty strings, so any combination, or none,
                // selects this action. pageNo and numOfRows are plain strings and are never parsed
                // here: "?pageNo=2&numOfRows=10" and "?pageNo=abc" both reach the business layer
                // unchanged, and any numeric check happens there.
                result = SupportCommonServiceBL.GetMedicalInstitution2(Request.RequestUri.Query, transactionId,
                    ControllerBase.GetInstitutionOidInHttpHeader(Request));

            #region 성공로그 남기기
                if (Convert.ToBoolean(SupportCommonLogEnable))
                {
                    // The paged response object is handed over whole as the response payload.
                    ControllerBase.TransLogFileWrite("Success", null, Request.RequestUri.AbsoluteUri,
                        result, mb.Name);
                    ControllerBase.TransLogSUCCESS(true, transactionId, mb.ReflectedType.Name.Replace("Controller",
                        ""), mb.Name, Request.RequestUri.AbsoluteUri, result);
                }
            #endregion
            }
            catch (ArgumentException exception)
            {
            #region 실패로그 남기기
                // Any parsing error the business layer raises for the paging values comes through
                // this catch if it is an ArgumentException, and through the next one otherwise.
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            catch (Exception exception)
            {
            #region 실패로그 남기기
                throw new HttpResponseException(ControllerBase.ExceptionHandling(exception, true, transactionId,
                    mb.ReflectedType.Name.Replace("Controller", ""), mb.Name, Request.RequestUri.AbsoluteUri));
            #endregion
            }
            // Returned exactly as the business layer built it.
            return result;
        }
        #endregion                   
    }

}
