using System;

using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.Uri
{
    /// <summary>
    /// API의 서비스 URI
    /// </summary>
    [ComVisible(false)]
    public class APITypeUri : CommonUri
    {
        /// <summary>
        /// Empty constructor; every path lives in nested classes as const strings, so callers never
        /// need an instance to read them.
        /// </summary>
        public APITypeUri()
        {
            
        }

        #region 서비스별 API

        /// <summary>
        /// 서비스 URI
        /// </summary>
        [ComVisible(false)]
        public class ServiceUri
        {
            /// <summary>
            /// 환자정보 서비스
            /// </summary>
            public const string PatientInfoService = "/api/xave/PatientInfoService";

            /// <summary>
            /// 동의이력 서비스
            /// </summary>
            public const string ConsentService = "/api/xave/ConsentService";

            /// <summary>
            /// 의료기록 서비스
            /// </summary>
            public const string DocumentExchangeService = "/api/xave/DocumentExchangeService";

            /// <summary>
            /// 병원간 의뢰/회신, 알림톡/단문 서비스
            /// </summary>
            public const string NotificationService = "/api/xave/NotificationService";

            /// <summary>
            /// 공통지원 서비스
            /// </summary>
            public const string SupportCommonService = "/api/xave/SupportCommonService";

            /// <summary>
            /// CDA 생성, 병합 등의 기능 제공
            /// </summary>
            public const string DocumentSummaryService = "/api/xave/DocumentSummaryService";

            /// <summary>
            /// 응급의료정보 교환 서비스
            /// </summary>
            public const string EmergencyExchangeService = "/api/xave/EmergencyExchangeService";
        }

        /// <summary>
        /// 환자식별자 관리 Service
        /// </summary>
        [ComVisible(false)]
        public class PatientInfoServiceUri
        {
            /// <summary>
            /// 환자식별자 조회
            /// </summary>
            public const string GetMPIId = "/api/xave/PatientInfoService/GetMPIId";
            /// <summary>
            /// 환자식별자 조회 for Web
            /// </summary>
            public const string GetMPIIdBySSN = "/api/xave/PatientInfoService/GetMPIIdBySSN";
            /// <summary>
            /// 환자주민번호 조회
            /// </summary>
            public const string GetSSN = "/api/xave/PatientInfoService/GetSSN";
        }

        /// <summary>
        /// 동의 관리 서비스
        /// </summary>
        [ComVisible(false)]
        public class ConsentServiceUri
        {
            /// <summary>
            /// 동의여부 조회
            /// </summary>
            public const string GetConsentStatus = "/api/xave/ConsentService/GetConsentStatus";

            /// <summary>
            /// 동의 등록
            /// </summary>
            public const string AddConsent = "/api/xave/ConsentService/AddConsent";            
        }

        /// <summary>
        /// 서류함관리 서비스
        /// </summary>
        [ComVisible(false)]
        public class DocumentExchangeServiceUri
        {
            /// <summary>
            /// CDA생성
            /// </summary>
            public const string GenerateCDA = "/api/xave/DocumentExchangeService/GenerateCDA";
            /// <summary>
            /// 메타정보 조회
            /// </summary>
            public const string GetDocumentMetaInfo = "/api/xave/DocumentExchangeService/GetDocumentMetaInfo";
            /// <summary>
            /// 의료기록등록
            /// </summary>
            public const string AddDocument = "/api/xave/DocumentExchangeService/AddDocument";
            /// <summary>
            /// 의료기록조회
            /// </summary>
            public const string GetDocument = "/api/xave/DocumentExchangeService/GetDocument";
            /// <summary>
            /// 첨부파일조회
            /// </summary>
            public const string GetAttachment = "/api/xave/DocumentExchangeService/GetAttachment";
            /// <summary>
            /// 의료기록삭제
            /// </summary>
            public const string CancelDocument = "/api/xave/DocumentExchangeService/CancelDocument";
	    }

        /// <summary>
        /// 서류함관리 서비스
        /// </summary>
        [ComVisible(false)]
        public class DocumentSummaryServiceUri
        {
            /// <summary>
            /// 진료요약CDA조회
            /// </summary>
            public const string GetMedicalHistory = "/api/xave/DocumentSummaryService/GetMedicalHistory";
        }

        /// <summary>
        /// 알림 서비스
        /// </summary>
        [ComVisible(false)]
        public class NotificationServiceUri
        {
            /// <summary>
            /// 의뢰, 회신
            /// </summary>
            public const string AddReferralStatus = "/api/xave/NotificationService/AddReferralStatus";
            /// <summary>
            /// 알림 조회
            /// </summary>
            public const string GetNotificationInfo = "/api/xave/NotificationService/GetNotificationInfo";
            /// <summary>
            /// 첨부파일 조회
            /// </summary>
            public const string GetAttachment = "/api/xave/NotificationService/GetAttachment";
            /// <summary>
            /// 알림톡 등록
            /// </summary>
            public const string AddNotificationInfo = "/api/xave/NotificationService/AddNotificationInfo";
            /// <summary>
            /// 알림 상태코드 조회
            /// </summary>
            public const string GetCurrentReferralStatus = "/api/xave/NotificationService/GetCurrentReferralStatus";
            /// <summary>
            /// 알림 이력 상태코드 조회
            /// </summary>
            public const string GetReferralStatusHistory = "/api/xave/NotificationService/GetReferralStatusHistory";
        }

        /// <summary>
        /// 공통지원 서비스
        /// </summary>
        [ComVisible(false)]
        public class SupportCommonServiceUri
        {
            /// <summary>
            /// 의료기관 조회
            /// </summary>
            public const string GetMedicalInstitution = "/api/xave/SupportCommonService/GetMedicalInstitution";
            /// <summary>
            /// 진료과 조회
            /// </summary>
            public const string GetMedDept = "/api/xave/SupportCommonService/GetMedDept";
            /// <summary>
            /// 의료진 조회
            /// </summary>
            public const string GetMedicalStaff = "/api/xave/SupportCommonService/GetMedicalStaff";
            /// <summary>
            /// 공통코드 조회
            /// </summary>
            public const string GetCommonCode = "/api/xave/SupportCommonService/GetCommonCode";
            /// <summary>
            /// 문서저장소 조회
            /// </summary>
            public const string GetRepository = "/api/xave/SupportCommonService/GetRepository";
            /// <summary>
            /// 의료기관 By 문서저장소 조회
            /// </summary>
            public const string GetMedicalInstitutionByRepository = "/api/xave/SupportCommonService/GetMedicalInstitutionByRepository";
            /// <summary>
            /// 문서저장소 EndPoint 조회
            /// </summary>
            public const string GetRepositoryEndpoint = "/api/xave/SupportCommonService/GetRepositoryEndpoint";
            /// <summary>
            /// 단문 메시지 전송 요청
            /// </summary>
            public const string AddSMSMessage = "/api/xave/SupportCommonService/AddSMSMessage";
            /// <summary>
            /// 자주 방문하는 의료기관 조회
            /// </summary>
            public const string GetFavoriteMedicalInstitution = "/api/xave/SupportCommonService/GetFavoriteMedicalInstitution";
            /// <summary>
            /// 보건의료용어 조회
            /// </summary>
            public const string GetKostomTerminology = "/api/xave/SupportCommonService/GetKostomTerminology";
            /// <summary>
            /// HIRA인터페이스용 의료기관조회
            /// </summary>
            public const string GetMedicalInstitutionForHiraIntf = "/api/xave/SupportCommonService/GetMedicalInstitutionForHiraIntf";
            /// <summary>
            /// PACS 서버 정보 조회
            /// </summary>
            public const string GetPACSInfo= "/api/xave/SupportCommonService/GetPACSInfo";
            /// <summary>
            /// ISO MAPPING COE 조회
            /// </summary>
            public const string GetEdiAtcMappingCode= "/api/xave/SupportCommonService/GetEdiAtcMappingCode";
            /// <summary>
            /// 전문 진료 영역 마스터 데이터 가져오기
            /// </summary>
            public const string GetStrongPointList = "/api/xave/SupportCommonService/GetStrongPointList";
            /// <summary>
            /// 공지사항리스트 조회 API
            /// </summary>
            public const string GetNoticeListForHospital = "/api/xave/SupportCommonService/GetNoticeListForHospital";
            /// <summary>
            /// 공지사항리스트 상세조회 API
            /// </summary>
            public const string GetNoticeDetailForHospital = "/api/xave/SupportCommonService/GetNoticeDetailForHospital";
            /// <summary>
            /// 공지사항리스트 상세조회 공지사항확인 API
            /// </summary>
            public const string AddNoticeForHospitalHistory = "/api/xave/SupportCommonService/AddNoticeForHospitalHistory";
            /// <summary>
            /// PACSViewerToken 조회
            /// </summary>
            public const string GetPACSViewerToken = "/api/xave/SupportCommonService/GetPACSViewerToken";
            /// <summary>
            /// 의료기관 조회
            /// </summary>
            public const string GetMedicalInstitution2 = "/api/xave/SupportCommonService/GetMedicalInstitution2";
        }

        /// <summary>
        /// 응급의료정보 서비스
        /// </summary>
        [ComVisible(false)]
        public class EmergencyExchangeServiceUri
        {
            /// <summary>
            /// 서류함EMR 전송
            /// </summary>
            public const string AddDocumentER = "/api/xave/EmergencyExchangeService/AddDocumentER";
            /// <summary>
            /// 응급의료연계 대상정보 가져오기
            /// </summary>
            public const string GetNotificationInfoER = "/api/xave/EmergencyExchangeService/GetNotificationInfoER";
            /// <summary>
            /// 응급의료센터리스트인터페이스
            /// </summary>
            public const string GetEgytListInfoInqire = "/api/xave/EmergencyExchangeService/GetEgytListInfoInqire";
        }

        #endregion




    }




}
