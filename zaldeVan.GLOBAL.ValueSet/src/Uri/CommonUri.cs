using System;

using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.Uri
{
    /// <summary>
    /// Library와 API의 서비스 URI의 Common 인터페이스
    /// </summary>
    [ComVisible(false)]
    public class CommonUri
    {
        #region zaldeVan.GLOBAL.ValueSet.Uri.LibraryType.ILibraryTypeUri_Layer

        /// <summary>
        /// Method suffixes that start with "/" so they can be appended directly to a service path
        /// without adding a separator.
        /// </summary>
        protected class Method_NotificationService
        {
            /// <summary>
            /// 의뢰회신을 할 경우
            /// </summary>
            public const string AddReferralStatus = "/AddReferralStatus";

            /// <summary>
            /// 알림 서비스에서 알림 조회
            /// </summary>
            public const string GetNotificationInfo = "/GetNotificationInfo";

            /// <summary>
            /// 알림 첨부파일 조회
            /// </summary>
            public const string GetAttachment = "/GetAttachment";

            /// <summary>
            /// 알림등록(알림톡 or 단문)
            /// </summary>
            public const string AddNotificationInfo = "/AddNotificationInfo";

            /// <summary>
            /// 알림 상태코드 조회
            /// </summary>
            public const string GetCurrentReferralStatus = "/GetCurrentReferralStatus";

            /// <summary>
            /// 알림 이력 상태코드 조회
            /// </summary>
            public const string GetReferralStatusHistory = "/GetReferralStatusHistory";
        }

        /// <summary>
        /// Suffixes for "/api/SupportCommon"; GetPACSViewerToken appears here but not in
        /// LibraryTypeUri.SupportCommonServiceUri.
        /// </summary>
        protected class Method_SupportCommonService
        {
            /// <summary>
            /// 의료기관 조회
            /// </summary>
            public const string GetMedicalInstitution = "/GetMedicalInstitution";

            /// <summary>
            /// 진료과 조회
            /// </summary>
            public const string GetMedDept = "/GetMedDept";

            /// <summary>
            /// 의료진 조회
            /// </summary>
            public const string GetMedicalStaff = "/GetMedicalStaff";

            /// <summary>
            /// 공통코드 조회
            /// </summary>
            public const string GetCommonCode = "/GetCommonCode";

            /// <summary>
            /// emi_repository 조회
            /// </summary>
            public const string GetRepository = "/GetRepository";

            /// <summary>
            /// 문서저장소에 mapping된 병원 리스트 조회
            /// </summary>
            public const string GetMedicalInstitutionByRepository = "/GetMedicalInstitutionByRepository";

            /// <summary>
            /// 의료원 아이디 조회(HTTPS package)
            /// </summary>
            public const string GetRepositoryEndpoint = "/GetRepositoryEndpoint";

            /// <summary>
            /// 게이트웨이 URI반환
            /// </summary>
            public const string GetServiceEndpoint = "/GetServiceEndpoint";

            /// <summary>
            /// 단문 메시지 전송 요청
            /// </summary>
            public const string AddSMSMessage = "/AddSMSMessage";

            /// <summary>
            /// 게이트웨이 URI반환
            /// </summary>
            public const string GetGatewayEndpoint = "/GetGatewayEndpoint";

            /// <summary>
            /// 자주방문하는 의료원 조회
            /// </summary>
            public const string GetFavoriteMedicalInstitution = "/GetFavoriteMedicalInstitution";

            /// <summary>
            /// 보건의료용어 조회
            /// </summary>
            public const string GetKostomTerminology = "/GetKostomTerminology";

            /// <summary>
            /// HIRA인터페이스용 의료기관조회
            /// </summary>
            public const string GetMedicalInstitutionForHiraIntf = "/GetMedicalInstitutionForHiraIntf";

            /// <summary>
            /// PACS 서버 정보 조회
            /// </summary>
            public const string GetPACSInfo = "/GetPACSInfo";

            /// <summary>
            /// ISO MAPPING COE 조회
            /// </summary>
            public const string GetEdiAtcMappingCode = "/GetEdiAtcMappingCode";

            /// <summary>
            /// 전문 진료 영역 마스터 데이터 가져오기
            /// </summary>
            public const string GetStrongPointList = "/GetStrongPointList";

            /// <summary>
            /// 공지사항리스트 조회 API
            /// </summary>
            public const string GetNoticeListForHospital = "/GetNoticeListForHospital";

            /// <summary>
            /// 공지사항리스트 상세조회 API
            /// </summary>
            public const string GetNoticeDetailForHospital = "/GetNoticeDetailForHospital";

            /// <summary>
            /// 공지사항리스트 상세조회 공지사항확인 API
            /// </summary>
            public const string AddNoticeForHospitalHistory = "/AddNoticeForHospitalHistory";

            /// <summary>
            /// PACSViewerToken 조회
            /// </summary>
            public const string GetPACSViewerToken = "/GetPACSViewerToken";

            /// <summary>
            /// 의료기관 조회
            /// </summary>
            public const string GetMedicalInstitution2 = "/GetMedicalInstitution2";

            /// <summary>
            /// 응급의료센터기관리스트
            /// </summary>
            public const string GetEgytListInfoInqire = "/ErmctInfoInqire/GetEgytListInfoInqire";
        }

#endregion
    }
}
