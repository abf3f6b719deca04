/*
 * Supplies gateway start addresses, service names and relative service paths, exposing each set to
 * COM through a property that returns a new instance of a nested class. Each nested class stores
 * const strings and repeats them through instance properties, since COM reaches only interface
 * members. StartUri holds complete addresses ending in a query parameter that awaits an
 * institution OID. ServiceName holds bare names, and ServiceUri holds path prefixes.
 * NotificationServiceUri and SupportCommonServiceUri hold full method paths, each a ServiceUri
 * prefix joined with a method segment named as in CommonUri.
 */
using System;

using System.Runtime.InteropServices;

using zaldeVan.GLOBAL.ValueSet.Uri.LibraryType;

namespace zaldeVan.GLOBAL.ValueSet.Uri
{
    /// <summary>
    /// Library의 서비스 URI
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class LibraryTypeUri : CommonUri, LibraryType.ILibraryTypeUri
    {
        /// <summary>
        /// A fresh StartUri is created on each read. It has no state, so every instance returns the
        /// same two addresses.
        /// </summary>
        public LibraryTypeUri.StartUri pStartUri
        {
            get
            {
                return new LibraryTypeUri.StartUri();
            }
        }

        #region 서비스별 API


        /// <summary>
        /// ServiceName and ServiceUri are separate sets. Names are plain words with no slash while
        /// paths start with a slash, so a name cannot stand in for a path.
        /// </summary>
        public LibraryTypeUri.ServiceName pServiceName
        {
            get
            {
                return new LibraryTypeUri.ServiceName();
            }
        }

        /// <summary>
        /// Only five services have a path here. The other eight names in ServiceName have no
        /// matching entry in ServiceUri.
        /// </summary>
        public LibraryTypeUri.ServiceUri pServiceUri
        {
            get
            {
                return new LibraryTypeUri.ServiceUri();
            }
        }


        /// <summary>
        /// Each path in the returned object begins with one of the ServiceUri prefixes, so together
        /// they describe complete method routes relative to an endpoint.
        /// </summary>
        public LibraryTypeUri.NotificationServiceUri pNotificationServiceUri
        {
            get
            {
                return new LibraryTypeUri.NotificationServiceUri();
            }
        }

        /// <summary>
        /// Every path in the returned object begins with /api/SupportCommon, the value of
        /// ServiceUri.SupportCommonService.
        /// </summary>
        public LibraryTypeUri.SupportCommonServiceUri pSupportCommonServiceUri
        {
            get
            {
                return new LibraryTypeUri.SupportCommonServiceUri();
            }
        }

        #endregion




        /// <summary>
        /// Each nested type is marked ComVisible with ClassInterfaceType.None on its own, so COM
        /// sees it only through its LibraryType interface and the members declared there.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class StartUri : LibraryType.IStartUri
        {
            /// <summary>
            /// 개발용
            /// </summary>
            public const string SIM = @"https://gateway.example/apisim/GetGatewayEndpoint?medicalInstitutionOid=";

            /// <summary>
            /// 실제용
            /// </summary>
            public const string REAL = @"https://gateway.example/api/GetGatewayEndpoint?medicalInstitutionOid=";

            /// <summary>
            /// Returns an address ending in medicalInstitutionOid=, so the caller appends the
            /// institution's OID to complete the query string. SIM and REAL differ only in the path
            /// segment before GetGatewayEndpoint.
            /// </summary>
            public string pSIM
            {
                get
                {
                    return StartUri.SIM;
                }
            }

            /// <summary>
            /// Choosing REAL over SIM changes only that one path segment. The same OID is appended
            /// in both cases.
            /// </summary>
            public string pREAL
            {
                get
                {
                    return StartUri.REAL;
                }
            }
        }

        /// <summary>
        /// Holds thirteen service names, each repeated by a property in the region below. In every
        /// case the string equals the constant's own identifier, so a member's name is also the
        /// value it returns.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class ServiceName : LibraryType.IServiceName
        {
            /// <summary>
            /// 환자ID현행화 서비스
            /// </summary>
            public const string PIXManagerService = @"PIXManagerService";

            /// <summary>
            /// 환자식별자조회 서비스
            /// </summary>
            public const string RegistryStoredQueryService = @"RegistryStoredQueryService";

            /// <summary>
            /// 의료정보등록 서비스
            /// </summary>
            public const string ProvideAndRegisterDocumentSetService = @"ProvideAndRegisterDocumentSetService";

            /// <summary>
            /// 의료정보조회 서비스
            /// </summary>
            public const string RetrieveDocumentSetService = @"RetrieveDocumentSetService";

            /// <summary>
            /// 동의이력등록 서비스
            /// </summary>
            public const string ProvideAndRegisterConsentService = @"ProvideAndRegisterConsentService";

            /// <summary>
            /// 동의이력조회 서비스
            /// </summary>
            public const string RegistryStoredQueryConsentService = @"RegistryStoredQueryConsentService";

            /// <summary>
            /// 동의이력첨부문서조회 서비스
            /// </summary>
            public const string RetrieveConsentService = @"RetrieveConsentService";

            /// <summary>
            /// 알림 서비스에서 알림 조회
            /// </summary>
            public const string PullerService = @"PullerService";

            /// <summary>
            /// 의뢰회신할 경우
            /// </summary>
            public const string ReferralStatusService = @"ReferralStatusService";

            /// <summary>
            /// 알림등록 API
            /// </summary>
            public const string AddNotificationInfoService = @"AddNotificationInfoService";

            /// <summary>
            /// 공통지원 서비스
            /// </summary>
            public const string SupportCommonService = @"SupportCommonService";

            /// <summary>
            /// 자원갱신 서비스
            /// </summary>
            public const string UpdateDocumentSetService = @"UpdateDocumentSetService";

            /// <summary>
            /// CDA 생성 등의 기능 제공
            /// </summary>
            public const string DocumentSummaryService = @"DocumentSummaryService";

#region zaldeVan.GLOBAL.ValueSet.Uri.LibraryType.IServiceName_Layer

            /// <summary>
            /// Each getter in this region returns the constant of the same name unchanged. Adding a
            /// name means adding both the constant and a property, and declaring the property on
            /// IServiceName for COM callers.
            /// </summary>
            public string pPIXManagerService
            {
                get
                {
                    return ServiceName.PIXManagerService;
                }
            }

            public string pRegistryStoredQueryService
            {
                get
                {
                    return ServiceName.RegistryStoredQueryService;
                }
            }

            public string pProvideAndRegisterDocumentSetService
            {
                get
                {
                    return ServiceName.ProvideAndRegisterDocumentSetService;
                }
            }

            public string pRetrieveDocumentSetService
            {
                get
                {
                    return ServiceName.RetrieveDocumentSetService;
                }
            }

            public string pProvideAndRegisterConsentService
            {
                get
                {
                    return ServiceName.ProvideAndRegisterConsentService;
                }
            }

            public string pRegistryStoredQueryConsentService
            {
                get
                {
                    return ServiceName.RegistryStoredQueryConsentService;
                }
            }

            public string pRetrieveConsentService
            {
                get
                {
                    return ServiceName.RetrieveConsentService;
                }
            }

            /// <summary>
            /// PullerService, ReferralStatusService, AddNotificationInfoService,
            /// SupportCommonService and DocumentSummaryService are the five names that also have a
            /// path in ServiceUri.
            /// </summary>
            public string pPullerService
            {
                get
                {
                    return ServiceName.PullerService;
                }
            }

            public string pReferralStatusService
            {
                get
                {
                    return ServiceName.ReferralStatusService;
                }
            }

            public string pAddNotificationInfoService
            {
                get
                {
                    return ServiceName.AddNotificationInfoService;
                }
            }

            public string pSupportCommonService
            {
                get
                {
                    return ServiceName.SupportCommonService;
                }
            }

            public string pUpdateDocumentSetService
            {
                get
                {
                    return ServiceName.UpdateDocumentSetService;
                }
            }

            public string pDocumentSummaryService
            {
                get
                {
                    // The name DocumentSummaryService differs from its path in ServiceUri, which
                    // is /api/CdaMergerService, so the path cannot be built from the name.
                    return ServiceName.DocumentSummaryService;
                }
            }

#endregion
        }

        /// <summary>
        /// Paths here begin with a slash and end without one, so a method segment that starts with
        /// a slash joins cleanly. For example, /api/SupportCommon plus /GetMedDept from CommonUri
        /// gives /api/SupportCommon/GetMedDept.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class ServiceUri : LibraryType.IServiceUri
        {
            /// <summary>
            /// 알림 서비스에서 알림 조회
            /// </summary>
            public const string PullerService = @"/PullerService/Puller";

            /// <summary>
            /// 의뢰회신할 경우
            /// </summary>
            public const string ReferralStatusService = @"/ReferralStatusService/ReferralStatus";

            /// <summary>
            /// 알림등록 API
            /// </summary>
            public const string AddNotificationInfoService = @"/RegisterService/Register/AddNotificationInfo";

            /// <summary>
            /// 공통지원 서비스
            /// </summary>
            public const string SupportCommonService = @"/api/SupportCommon";

            /// <summary>
            /// CDA 생성, 병합등의 기능 제공
            /// </summary>
            public const string DocumentSummaryService = @"/api/CdaMergerService";

#region zaldeVan.GLOBAL.ValueSet.Uri.LibraryType.IServiceUri_Layer

            /// <summary>
            /// Returns /PullerService/Puller. Appending /GetNotificationInfo gives the path stored
            /// in NotificationServiceUri.GetNotificationInfo.
            /// </summary>
            public string pPullerService
            {
                get
                {
                    return ServiceUri.PullerService;
                }
            }

            /// <summary>
            /// Returns /ReferralStatusService/ReferralStatus, the prefix of AddReferralStatus,
            /// GetCurrentReferralStatus and GetReferralStatusHistory in NotificationServiceUri.
            /// </summary>
            public string pReferralStatusService
            {
                get
                {
                    return ServiceUri.ReferralStatusService;
                }
            }

            /// <summary>
            /// Unlike the other prefixes, this path already ends with the method segment
            /// AddNotificationInfo. NotificationServiceUri.AddNotificationInfo holds the identical
            /// string.
            /// </summary>
            public string pAddNotificationInfoService
            {
                get
                {
                    return ServiceUri.AddNotificationInfoService;
                }
            }

            public string pSupportCommonService
            {
                get
                {
                    return ServiceUri.SupportCommonService;
                }
            }

            /// <summary>
            /// The path segment is CdaMergerService, while the constant and property are named
            /// DocumentSummaryService.
            /// </summary>
            public string pDocumentSummaryService
            {
                get
                {
                    return ServiceUri.DocumentSummaryService;
                }
            }

#endregion
        }

        /// <summary>
        /// Holds full method paths. The Puller and ReferralStatus ones are ServiceUri prefixes
        /// joined with the matching CommonUri.Method_NotificationService segment, written out as
        /// literals. Changing a prefix in ServiceUri therefore does not update them.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class NotificationServiceUri : LibraryType.INotificationServiceUri
        {
            /// <summary>
            /// 의뢰회신을 할 경우
            /// </summary>
            public const string AddReferralStatus = "/ReferralStatusService/ReferralStatus/AddReferralStatus";

            /// <summary>
            /// 알림 서비스에서 알림 조회
            /// </summary>
            public const string GetNotificationInfo = "/PullerService/Puller/GetNotificationInfo";

            /// <summary>
            /// 알림 첨부파일 조회
            /// </summary>
            public const string GetAttachment = "/PullerService/Puller/GetAttachment";

            /// <summary>
            /// 알림등록(알림톡 or 단문)
            /// </summary>
            public const string AddNotificationInfo = "/RegisterService/Register/AddNotificationInfo";

            /// <summary>
            /// 알림 상태코드 조회
            /// </summary>
            public const string GetCurrentReferralStatus = "/ReferralStatusService/ReferralStatus/GetCurrentReferralStatus";

            /// <summary>
            /// 알림 이력 상태코드 조회
            /// </summary>
            public const string GetReferralStatusHistory = "/ReferralStatusService/ReferralStatus/GetReferralStatusHistory";

#region zaldeVan.GLOBAL.ValueSet.Uri.LibraryType.INotificationServiceUri_Layer

            /// <summary>
            /// Returns the ServiceUri.ReferralStatusService prefix followed by /AddReferralStatus.
            /// </summary>
            public string pAddReferralStatus
            {
                get
                {
                    return NotificationServiceUri.AddReferralStatus;
                }
            }

            public string pGetNotificationInfo
            {
                get
                {
                    return NotificationServiceUri.GetNotificationInfo;
                }
            }

            /// <summary>
            /// The program has more than one GetAttachment path. This one sits under
            /// /PullerService/Puller, while APITypeUri keeps its own under /api/xave.
            /// </summary>
            public string pGetAttachment
            {
                get
                {
                    return NotificationServiceUri.GetAttachment;
                }
            }

            /// <summary>
            /// Returns the same string as ServiceUri.AddNotificationInfoService, since that prefix
            /// already names the method.
            /// </summary>
            public string pAddNotificationInfo
            {
                get
                {
                    return NotificationServiceUri.AddNotificationInfo;
                }
            }

            /// <summary>
            /// Returns the current-status path under the ReferralStatus prefix. The next property
            /// gives the history path under the same prefix.
            /// </summary>
            public string pGetCurrentReferralStatus
            {
                get
                {
                    return NotificationServiceUri.GetCurrentReferralStatus;
                }
            }

            /// <summary>
            /// Differs from the current-status path only in its last segment,
            /// GetReferralStatusHistory.
            /// </summary>
            public string pGetReferralStatusHistory
            {
                get
                {
                    return NotificationServiceUri.GetReferralStatusHistory;
                }
            }

#endregion
        }

        /// <summary>
        /// Each path is /api/SupportCommon followed by the segment
        /// CommonUri.Method_SupportCommonService holds under the same name, for example
        /// /api/SupportCommon plus /GetPACSInfo. Each is a literal, so a prefix change has to be
        /// made in every constant here and in ServiceUri.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class SupportCommonServiceUri : LibraryType.ISupportCommonServiceUri
        {
            /// <summary>
            /// 의료기관 조회
            /// </summary>
            public const string GetMedicalInstitution = "/api/SupportCommon/GetMedicalInstitution";

            /// <summary>
            /// 진료과 조회
            /// </summary>
            public const string GetMedDept = "/api/SupportCommon/GetMedDept";

            /// <summary>
            /// 의료진 조회
            /// </summary>
            public const string GetMedicalStaff = "/api/SupportCommon/GetMedicalStaff";

            /// <summary>
            /// 공통코드 조회
            /// </summary>
            public const string GetCommonCode = "/api/SupportCommon/GetCommonCode";

            /// <summary>
            /// emi_repository 조회
            /// </summary>
            public const string GetRepository = "/api/SupportCommon/GetRepository";

            /// <summary>
            /// 문서저장소에 mapping된 병원 리스트 조회
            /// </summary>
            public const string GetMedicalInstitutionByRepository = "/api/SupportCommon/GetMedicalInstitutionByRepository";

            /// <summary>
            /// 의료원 아이디 조회(HTTPS package)
            /// </summary>
            public const string GetRepositoryEndpoint = "/api/SupportCommon/GetRepositoryEndpoint";

            /// <summary>
            /// 게이트웨이 URI반환
            /// </summary>
            public const string GetServiceEndpoint = "/api/SupportCommon/GetServiceEndpoint";

            /// <summary>
            /// 단문 메시지 전송 요청
            /// </summary>
            public const string AddSMSMessage = "/api/SupportCommon/AddSMSMessage";

            /// <summary>
            /// 게이트웨이 URI반환
            /// </summary>
            public const string GetGatewayEndpoint = "/api/SupportCommon/GetGatewayEndpoint";

            /// <summary>
            /// 자주 방문하는 의료기관 조회
            /// </summary>
            public const string GetFavoriteMedicalInstitution = "/api/SupportCommon/GetFavoriteMedicalInstitution";

            /// <summary>
            /// 보건의료용어 조회
            /// </summary>
            public const string GetKostomTerminology = "/api/SupportCommon/GetKostomTerminology";

            /// <summary>
            /// HIRA인터페이스용 의료기관조회
            /// </summary>
            public const string GetMedicalInstitutionForHiraIntf = "/api/SupportCommon/GetMedicalInstitutionForHiraIntf";

            /// <summary>
            /// PACS 서버 정보 조회
            /// </summary>
            public const string GetPACSInfo = "/api/SupportCommon/GetPACSInfo";

            /// <summary>
            /// ISO MAPPING COE 조회
            /// </summary>
            public const string GetEdiAtcMappingCode = "/api/SupportCommon/GetEdiAtcMappingCode";

            /// <summary>
            /// 전문 진료 영역 마스터 데이터 가져오기
            /// </summary>
            public const string GetStrongPointList = "/api/SupportCommon/GetStrongPointList";

            /// <summary>
            /// 공지사항리스트 조회 API
            /// </summary>
            public const string GetNoticeListForHospital = "/api/SupportCommon/GetNoticeListForHospital";

            /// <summary>
            /// 공지사항리스트 상세조회 API
            /// </summary>
            public const string GetNoticeDetailForHospital = "/api/SupportCommon/GetNoticeDetailForHospital";

            /// <summary>
            /// 공지사항리스트 상세조회 공지사항확인 API
            /// </summary>
            public const string AddNoticeForHospitalHistory = "/api/SupportCommon/AddNoticeForHospitalHistory";

            /// <summary>
            /// 의료기관 조회
            /// </summary>
            public const string GetMedicalInstitution2 = "/api/SupportCommon/GetMedicalInstitution2";
			
			
			/// <summary>
            /// 응급의료센터기관리스트조회
            /// </summary>
            public const string GetEgytListInfoInqire = "/api/SupportCommon/ErmctInfoInqire/GetEgytListInfoInqire";


#region zaldeVan.GLOBAL.ValueSet.Uri.LibraryType.ISupportCommonServiceUri_Layer

            /// <summary>
            /// Each getter below returns its constant unchanged. A new endpoint needs the constant,
            /// a property here and a matching declaration on ISupportCommonServiceUri before COM
            /// callers can reach it.
            /// </summary>
            public string pGetMedicalInstitution
            {
                get
                {
                    return SupportCommonServiceUri.GetMedicalInstitution;
                }
            }

            public string pGetMedDept
            {
                get
                {
                    return SupportCommonServiceUri.GetMedDept;
                }
            }

            public string pGetMedicalStaff
            {
                get
                {
                    return SupportCommonServiceUri.GetMedicalStaff;
                }
            }

            public string pGetCommonCode
            {
                get
                {
                    return SupportCommonServiceUri.GetCommonCode;
                }
            }

            public string pGetRepository
            {
                get
                {
                    // GetRepository, GetRepositoryEndpoint and GetMedicalInstitutionByRepository
                    // share the Repository wording but are three separate routes.
                    return SupportCommonServiceUri.GetRepository;
                }
            }

            public string pGetMedicalInstitutionByRepository
            {
                get
                {
                    return SupportCommonServiceUri.GetMedicalInstitutionByRepository;
                }
            }

            public string pGetRepositoryEndpoint
            {
                get
                {
                    return SupportCommonServiceUri.GetRepositoryEndpoint;
                }
            }

            /// <summary>
            /// GetServiceEndpoint and GetGatewayEndpoint are distinct paths even though their
            /// summaries describe the same result, so choose by path, not by summary.
            /// </summary>
            public string pGetServiceEndpoint
            {
                get
                {
                    return SupportCommonServiceUri.GetServiceEndpoint;
                }
            }

            /// <summary>
            /// Returns the SMS request path under /api/SupportCommon. It is separate from
            /// NotificationServiceUri.AddNotificationInfo, which sits under the RegisterService
            /// prefix.
            /// </summary>
            public string pAddSMSMessage
            {
                get
                {
                    return SupportCommonServiceUri.AddSMSMessage;
                }
            }

            /// <summary>
            /// Returns the relative path /api/SupportCommon/GetGatewayEndpoint. StartUri's values
            /// also contain GetGatewayEndpoint, but they are complete addresses.
            /// </summary>
            public string pGetGatewayEndpoint
            {
                get
                {
                    return SupportCommonServiceUri.GetGatewayEndpoint;
                }
            }

            public string pGetFavoriteMedicalInstitution
            {
                get
                {
                    return SupportCommonServiceUri.GetFavoriteMedicalInstitution;
                }
            }

            public string pGetKostomTerminology
            {
                get
                {
                    return SupportCommonServiceUri.GetKostomTerminology;
                }
            }

            public string pGetMedicalInstitutionForHiraIntf
            {
                get
                {
                    return SupportCommonServiceUri.GetMedicalInstitutionForHiraIntf;
                }
            }

            public string pGetPACSInfo
            {
                get
                {
                    return SupportCommonServiceUri.GetPACSInfo;
                }
            }

            public string pGetEdiAtcMappingCode
            {
                get
                {
                    return SupportCommonServiceUri.GetEdiAtcMappingCode;
                }
            }

            public string pGetStrongPointList
            {
                get
                {
                    return SupportCommonServiceUri.GetStrongPointList;
                }
            }

            public string pGetNoticeListForHospital
            {
                get
                {
                    return SupportCommonServiceUri.GetNoticeListForHospital;
                }
            }

            public string pGetNoticeDetailForHospital
            {
                get
                {
                    return SupportCommonServiceUri.GetNoticeDetailForHospital;
                }
            }

            public string pAddNoticeForHospitalHistory
            {
                get
                {
                    return SupportCommonServiceUri.AddNoticeForHospitalHistory;
                }
            }

            /// <summary>
            /// GetMedicalInstitution2 is a separate route from GetMedicalInstitution, differing
            /// only by the trailing 2.
            /// </summary>
            public string pGetMedicalInstitution2
            {
                get
                {
                    return SupportCommonServiceUri.GetMedicalInstitution2;
                }
            }
			
			/// <summary>
			/// Unlike the other paths, this one has an extra segment: /api/SupportCommon plus
			/// /ErmctInfoInqire/GetEgytListInfoInqire, matching the two-level segment in CommonUri.
			/// </summary>
			public string pGetEgytListInfoInqire
            {
                get
                {
                    return SupportCommonServiceUri.GetEgytListInfoInqire;
                }
            }

#endregion
        }
    }

}
