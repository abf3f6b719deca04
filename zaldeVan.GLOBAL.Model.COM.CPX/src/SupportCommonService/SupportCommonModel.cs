/*
 * Shared reference data contracts for a common support service: departments with mapped codes,
 * common code groups, doctors, repositories, SMS messages, Kostom terminology and EdiAtc mapping
 * queries and results, and StrongPointModel entries. All sit in no XML namespace and set no Order,
 * so DataContractSerializer writes members in ordinal alphabetical order, which in each class here
 * matches declaration order. The two query parameter classes pair a hospital OID with an array of
 * parameter objects. Several classes have no members and serialize as empty elements.
 */
namespace zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// A department's own code and name alongside a mapped code and name; no mapping is done here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MedDepartment", Namespace="")]
    [System.SerializableAttribute()]
    public class MedDepartment {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string deptCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string deptName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mapDeptCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mapDeptName { get; set; }
    }
    
    /// <summary>
    /// A common code group header with version and interface id fields; its entries are in
    /// commCODEMgmtList. Ordinal ordering puts cSYSClfc before commCODEMgmtList because upper-case
    /// S sorts before lower-case o.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CommonCode", Namespace="")]
    [System.SerializableAttribute()]
    public class CommonCode {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cSYSClfc { get; set; }
        
        /// <summary>
        /// DataContractSerializer writes a wrapper element with one CommonCodeMgmt child per entry,
        /// and a nil element when the array is null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.CommonCodeMgmt[] commCODEMgmtList { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string datstdHp { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string grpCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reqITId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string respITId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string verDqltyYN { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string verSn { get; set; }
    }
    
    /// <summary>
    /// One code entry: code, code name and two option values, whose upper-case property names are
    /// also the element names.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CommonCodeMgmt", Namespace="")]
    [System.SerializableAttribute()]
    public class CommonCodeMgmt {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COMN_CD { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COMN_CD_NM { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPT_1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPT_2 { get; set; }
    }
    
    /// <summary>
    /// A doctor record; members follow ordinal order, e.g. hangulFullNm before hpid since a
    /// precedes p, and personWideNo before practOrg since e precedes r. imageData is a string, so
    /// its content is not checked here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Doctors", Namespace="")]
    [System.SerializableAttribute()]
    public class Doctors {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string deptCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hangulFullNm { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string hpid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string imageData { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string licenseTypeDivCd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string personWideNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string practOrg { get; set; }
    }
    
    /// <summary>
    /// No members: serialized, only the Registries element is written, and on reading any child
    /// content is ignored.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Registries", Namespace="")]
    [System.SerializableAttribute()]
    public class Registries {
    }
    
    /// <summary>
    /// A repository's id and name; RPG_ID precedes RPST_NM as G sorts before S.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Repositories", Namespace="")]
    [System.SerializableAttribute()]
    public class Repositories {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RPG_ID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RPST_NM { get; set; }
    }
    
    /// <summary>
    /// Memberless like Registries: it writes an empty Community element and keeps no data read.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Community", Namespace="")]
    [System.SerializableAttribute()]
    public class Community {
    }
    
    /// <summary>
    /// Memberless contract; a UserAuth element's content is dropped on reading.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAuth", Namespace="")]
    [System.SerializableAttribute()]
    public class UserAuth {
    }
    
    /// <summary>
    /// An SMS message as CALL_TO, MSG_ID and PARAM strings plus SMSAcceptance, a string also found
    /// on ITI41GenerateRequestObject.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SMSMessageModel", Namespace="")]
    [System.SerializableAttribute()]
    public class SMSMessageModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CALL_TO { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSG_ID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PARAM { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMSAcceptance { get; set; }
    }
    
    /// <summary>
    /// Kostom terminology query: a hospital OID and an array of KostomTerminologyParam, each an
    /// English name and a KCD code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="KostomTerminologyQueryParam", Namespace="")]
    [System.SerializableAttribute()]
    public class KostomTerminologyQueryParam {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HospitalOid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.KostomTerminologyParam[] ParamArray { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KostomTerminologyParam", Namespace="")]
    [System.SerializableAttribute()]
    public class KostomTerminologyParam {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EngName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KcdCode { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="KostomTerminologyModel", Namespace="")]
    [System.SerializableAttribute()]
    public class KostomTerminologyModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kostomCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kostomName { get; set; }
    }
    
    /// <summary>
    /// EdiAtc mapping query: a hospital OID and an array of EdiAtcMappingCodeParam, each holding
    /// one EDI code.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EdiAtcMappingCodeQueryParam", Namespace="")]
    [System.SerializableAttribute()]
    public class EdiAtcMappingCodeQueryParam {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HospitalOid { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public zaldeVan.GLOBAL.Model.COM.CPX.SupportCommonService.EdiAtcMappingCodeParam[] ParamArray { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EdiAtcMappingCodeParam", Namespace="")]
    [System.SerializableAttribute()]
    public class EdiAtcMappingCodeParam {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EdiCode { get; set; }
    }
    
    /// <summary>
    /// One mapping row: ATC, EDI and KCD codes, the EDI name, three keywords and a registration
    /// date and time, all strings. Ordinal sort puts ediCode before ediname (C before n) and
    /// kcdCode before keyword1 (c before e).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EdiAtcMappingCodeModel", Namespace="")]
    [System.SerializableAttribute()]
    public class EdiAtcMappingCodeModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string atcCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ediCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ediname { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string kcdCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string keyword1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string keyword2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string keyword3 { get; set; }
        
        /// <summary>
        /// Date and time are separate strings; nothing here parses or combines them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string registDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string registTime { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StrongPointModel", Namespace="")]
    [System.SerializableAttribute()]
    public class StrongPointModel {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string medicalInstitutionOid { get; set; }
        
        /// <summary>
        /// An int, unlike the string members: it is always written, as 0 when unset, and a missing
        /// element leaves it 0 on reading.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int sickId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sickName { get; set; }
    }
    
    /// <summary>
    /// Header model with no members; it writes only its element name, as does
    /// DpiResponseHeaderModel below.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="DpiRequestHeaderModel", Namespace="")]
    [System.SerializableAttribute()]
    public class DpiRequestHeaderModel {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="DpiResponseHeaderModel", Namespace="")]
    [System.SerializableAttribute()]
    public class DpiResponseHeaderModel {
    }
}
