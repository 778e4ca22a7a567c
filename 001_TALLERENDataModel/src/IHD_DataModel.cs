/*
 * Declares serializable data-contract types for medical-record quality-control messages, nursing
 * document submissions, DICOM connection settings and application update records, plus typed
 * collections of them. Each entity keeps its values in private fields behind plain get/set
 * properties, and the DataMember attribute sits on the property, so a data-contract serializer
 * reads and writes through those accessors. No accessor here validates, converts or defaults a
 * value, and nullable numeric, date and enum members let an absent value travel as null. The
 * extended quality-control message inherits every base message member and adds bed and
 * patient-name fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel {
    #region 病历质控消息

    /// <summary>
    ///病历质控消息类
    /// </summary>
    [DataContractAttribute]
    public class IHDMedicalQCMSG : IHDBaseInfo {

        /// <summary>
        /// WMedical_QA_IssueMSG_F35:审核事件类型
        /// </summary>
        private string m_strQAEventType;
        /// <summary>
        /// The data member name comes from the property, not from the private field, so renaming
        /// the property changes the serialized contract while renaming the field does not.
        /// </summary>
        [DataMemberAttribute]
        public string strQAEventType {
            // Returns the field unchanged; on a message where this was never set it yields null.
            get { return m_strQAEventType; }
            set { m_strQAEventType = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F41:审核提示
        /// </summary>
        private string m_strMessage;
        [DataMemberAttribute]
        public string strMessage {
            get { return m_strMessage; }
            set { m_strMessage = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F38:询问日期
        /// </summary>
        private DateTime? m_dtAskDateTime;
        /// <summary>
        /// Nullable, so a message with no ask date serializes as null rather than
        /// DateTime.MinValue, which a non-nullable DateTime would default to.
        /// </summary>
        [DataMemberAttribute]
        public DateTime? dtAskDateTime {
            get { return m_dtAskDateTime; }
            set { m_dtAskDateTime = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F29:签发时间
        /// </summary>
        private DateTime? m_dtIssuedDateTime;
        /// <summary>
        /// Independent of dtAskDateTime: nothing here orders the two times or requires one when the
        /// other is set.
        /// </summary>
        [DataMemberAttribute]
        public DateTime? dtIssuedDateTime {
            get { return m_dtIssuedDateTime; }
            set { m_dtIssuedDateTime = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F01:病人ID
        /// </summary>
        private string m_strPatientId;
        [DataMemberAttribute]
        public string strPatientId {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F02:就诊次
        /// </summary>
        private Nullable<int> m_nVisitId;
        /// <summary>
        /// Paired with strPatientId to identify a visit; null means no visit number was given,
        /// which stays distinct from a visit number of 0.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> nVisitId {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F12:消息代码
        /// </summary>
        private string m_strQCMSGCode;
        [DataMemberAttribute]
        public string strQCMSGCode {
            get { return m_strQCMSGCode; }
            set { m_strQCMSGCode = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F13:消息状态
        /// 1:签发/退回状态
        /// 2:询问/回复状态
        /// 3:提交新发现/退回状态
        /// 4:发出/记录
        /// 5:病案终止处理/结束
        /// 6:强制终止/结束
        /// 7:患者转科处理/转科结束
        /// 21:病人没诊断提示/结束
        /// </summary>
        private Nullable<int> m_nMSGStatus;
        /// <summary>
        /// The setter accepts any integer or null, so a value absent from the list above, such as
        /// 8, is stored and serialized unchanged, and code reading the status receives it as it is.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> nMSGStatus {
            get { return m_nMSGStatus; }
            set { m_nMSGStatus = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F32:所在科室
        /// </summary>
        private string m_strDeptStayed;
        [DataMemberAttribute]
        public string strDeptStayed {
            get { return m_strDeptStayed; }
            set { m_strDeptStayed = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F33:经治医生
        /// </summary>
        private string m_strDoctorInCharge;
        [DataMemberAttribute]
        public string strDoctorInCharge {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }

        /// <summary>
        /// WMedical_QA_IssueMSG_F28:签发人ID
        /// </summary>
        private string m_strIssuedBy;
        [DataMemberAttribute]
        public string strIssuedBy {
            get { return m_strIssuedBy; }
            set { m_strIssuedBy = value; }
        }
    }


    /// <summary>
    ///病历质控消息扩展类
    /// </summary>
    [DataContractAttribute]
    public class IHDMedicalQCMSGExp : IHDMedicalQCMSG {
        /// <summary>
        /// WBase_PatVisitInfo_F003:床号
        /// </summary>
        private Nullable<int> m_nBedNo;
        /// <summary>
        /// The class inherits the data contract of IHDMedicalQCMSG, so a serialized instance
        /// carries every base member plus these three, with the base members written before the
        /// derived ones.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> nBedNo {
            // Numeric bed number kept apart from the text label in strBedLabel; each is set on its
            // own and nothing keeps the two in agreement.
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }

        /// <summary>
        /// WBase_PatVisitInfo_F004:床位标签
        /// </summary>
        private string m_strBedLabel;
        [DataMemberAttribute]
        public string strBedLabel {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }

        /// <summary>
        /// WBase_PatVisitInfo_F001:姓名
        /// </summary>
        private string m_strName;
        /// <summary>
        /// Patient name held beside the inherited strPatientId; the class does not tie the two
        /// together or check either one.
        /// </summary>
        [DataMemberAttribute]
        public string strName {
            get { return m_strName; }
            set { m_strName = value; }
        }
    }

    /// <summary>
    /// 病历质控消息集合类
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDMedicalQCMSGExpList : IHDList<IHDMedicalQCMSGExp> {
    }
    #endregion

    #region 护理文档相关

    /// <summary>
    /// 护理文档提交表实体
    /// </summary>
    [DataContractAttribute]
    public class IHDCareReport : IHDBaseInfo {
        /// <summary>
        /// 病人ID
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// These properties are spelled strPatientID and nVisitID, unlike strPatientId and nVisitId
        /// in the message class, so their serialized member names differ as well.
        /// </summary>
        [DataMemberAttribute]
        public string strPatientID {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// 就诊次
        /// </summary>
        private Nullable<int> m_nVisitID;
        [DataMemberAttribute]
        public Nullable<int> nVisitID {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        /// <summary>
        /// 记录编号.
        /// </summary>
        private Nullable<int> m_nItemNo;
        /// <summary>
        /// Nullable record number: null and 0 are different values on the wire.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> nItemNo {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        /// <summary>
        /// 单据类型.
        /// </summary>
        private string m_strDocumentType;
        [DataMemberAttribute]
        public string strDocumentType {
            get { return m_strDocumentType; }
            set { m_strDocumentType = value; }
        }

        /// <summary>
        /// 第一媒体文件名称.
        /// </summary>
        private string m_strFirstMediaName;
        /// <summary>
        /// First and second media entries form two pairs of name and path; each of the four strings
        /// is set on its own, and none is checked for presence or format.
        /// </summary>
        [DataMemberAttribute]
        public string strFirstMediaName {
            get { return m_strFirstMediaName; }
            set { m_strFirstMediaName = value; }
        }

        /// <summary>
        /// 第一媒体文件URl.
        /// </summary>
        private string m_strFirstPath;
        [DataMemberAttribute]
        public string strFirstPath {
            get { return m_strFirstPath; }
            set { m_strFirstPath = value; }
        }

        /// <summary>
        /// 第二媒体文件名称.
        /// </summary>
        private string m_strSecondMediaName;
        [DataMemberAttribute]
        public string strSecondMediaName {
            get { return m_strSecondMediaName; }
            set { m_strSecondMediaName = value; }
        }

        /// <summary>
        /// 第二媒体文件URL.
        /// </summary>

        private string m_strSecondPath;
        [DataMemberAttribute]
        public string strSecondPath {
            get { return m_strSecondPath; }
            set { m_strSecondPath = value; }
        }
        /// <summary>
        /// 数据类型.
        /// </summary>
        private string m_strDataType;
        [DataMemberAttribute]
        public string strDataType {
            get { return m_strDataType; }
            set { m_strDataType = value; }
        }

        /// <summary>
        /// 单据唯一标识.
        /// </summary>
        private string m_strDocumentIdentify;
        /// <summary>
        /// Stored as an opaque string; the uniqueness its label describes is not enforced by this
        /// class.
        /// </summary>
        [DataMemberAttribute]
        public string strDocumentIdentify {
            get { return m_strDocumentIdentify; }
            set { m_strDocumentIdentify = value; }
        }
    }

    /// <summary>
    /// 护理文档提交表实体列表.
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDCareReportList : IHDList<IHDCareReport> {
    }
    #endregion

    #region DICOM URL配置信息
    /// <summary>
    /// URL配置信息实体
    /// </summary>
    [DataContractAttribute]
    public class IHDDicomSettingInfo {
        /// <summary>
        /// IP
        /// </summary>
        private string m_strIP;
        /// <summary>
        /// Unlike the other entities in this file, this class has no base class, so it serializes
        /// only its own four members.
        /// </summary>
        [DataMemberAttribute]
        public string strIP {
            get { return m_strIP; }
            set { m_strIP = value; }
        }

        /// <summary>
        /// AE名字
        /// </summary>
        private string m_strAEName;
        [DataMemberAttribute]
        public string strAEName {
            get { return m_strAEName; }
            set { m_strAEName = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        private Nullable<int> m_nPort;
        /// <summary>
        /// Nullable port with no range check: null or a value outside 0 to 65535 is stored as given
        /// and passed on to whatever code reads it.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> nPort {
            get { return m_nPort; }
            set { m_nPort = value; }
        }

        /// <summary>
        /// 传输方式
        /// </summary>
        private string m_strTransferSyntax;
        /// <summary>
        /// Kept as free text; nothing here maps it to a specific transfer syntax.
        /// </summary>
        [DataMemberAttribute]
        public string strTransferSyntax {
            get { return m_strTransferSyntax; }
            set { m_strTransferSyntax = value; }
        }
    }
    #endregion

    #region 应用更新程序

    /// <summary>
    /// 应用更新程序实体类
    /// </summary>
    [DataContractAttribute]
    public class IHDAppUpdateInfo : IHDBaseInfo {

        /// <summary>
        /// 应用程序名称
        /// </summary>
        private string m_strAppName;
        [DataMemberAttribute]
        public string strAppName {
            get { return m_strAppName; }
            set { m_strAppName = value; }
        }

        /// <summary>
        /// 角色分类
        /// </summary>
        private Nullable<IHDEnumRoleClass> m_eRoleClass;
        /// <summary>
        /// A nullable enum lets an update record leave the role class out; null stays distinct from
        /// the enum's default member.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<IHDEnumRoleClass> eRoleClass {
            get { return m_eRoleClass; }
            set { m_eRoleClass = value; }
        }

        /// <summary>
        /// 过期更新信息“XXXX”表示最新
        /// </summary>
        private string m_strUpdateInfo;
        /// <summary>
        /// Free text: this class never compares it against the marker value named above, so that
        /// meaning rests with the code that reads it.
        /// </summary>
        [DataMemberAttribute]
        public string strUpdateInfo {
            get { return m_strUpdateInfo; }
            set { m_strUpdateInfo = value; }
        }

    }

    /// <summary>
    /// 应用更新程序实体类列表
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDAppUpdateInfoList : IHDList<IHDAppUpdateInfo> {
    }
    #endregion

    #region 会诊发送方法
    /// <summary>
    /// 会诊发信心集合类
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDMROnLineList : IHDList<IHDMROnLine> {
    }
    #endregion

    /// <summary>
    /// 枚举类型-EnumEO_DoctorOrder_F15:医嘱执行类型
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDExecuteOrderTypeList : List<IHDEnumExecuteOrderType> {
    }
}
