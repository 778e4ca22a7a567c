/*
 * Gathers one patient examination into a single data contract. It holds patient and visit
 * identity, a login name and password, request details and clinical background, scheduling,
 * execution and report data, and three collections: ECG report paths, imaging data paths and exam
 * items. Most members are properties over private fields, but clsListExamDataPath, strDataType and
 * strMedia are public fields serialized directly. The class performs no validation or computation,
 * and IHDExamInfoList carries several exams as a collection contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// IHD_MED_病人检查项目的封装类
    /// </summary>
    [DataContract]
    public class IHDPatExam : IHDBaseInfo
    {
        /// <summary>
        /// Ecg检查报告路径集合
        /// </summary>
        private IHDExamEcgPathList m_clsListExamEcgPath = new IHDExamEcgPathList();

        /// <summary>
        /// Ecg检查报告路径集合
        /// </summary>
         [DataMember]
        public IHDExamEcgPathList clsListExamEcgPath
        {
            // The getter returns the live list, so callers can add or remove paths in place; the
            // setter replaces the list and accepts null without a check.
            get { return m_clsListExamEcgPath; }
            set { m_clsListExamEcgPath = value; }
        }
        /// <summary>
        /// 病人影像学检查数据信息列表
        /// </summary>
        [DataMember]
        public List<String> clsListExamDataPath = new List<string>();

        /// <summary>
        /// 数据类型,主要区分检查报告图像数据，1新增，2删除
        /// </summary>
        [DataMember]
        public string strDataType;
        /// <summary>
        /// 数据介质类型，主要区分数据库、文件类型，1数据库，2文件
        /// </summary>
        [DataMember]
        public string strMedia;

        /// <summary>
        /// Patient name, login name and password each have their own property, and all three carry
        /// DataMember, so each is written whenever the object is serialized.
        /// </summary>
        private string m_strName;//病人姓名
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            set { m_strName = value; }
            get { return m_strName; }
        }

        private string m_strUserName;//登录名
        /// <summary>
        /// 登录名
        /// </summary>
        [DataMember]
        public string strUserName
        {
            set { m_strUserName = value; }
            get { return m_strUserName; }
        }
        /// <summary>
        /// Because DataMember gives no Name, the serialized member is called strPwd, after the
        /// property, not after this field.
        /// </summary>
        private string m_strPassword;//登录密码
        /// <summary>
        /// 登录密码
        /// </summary>
        [DataMember]
        public string strPwd
        {
            set { m_strPassword = value; }
            get { return m_strPassword; }
        }
        private string m_strPatientID; //病人ID 
        /// <summary>
        /// 病人ID 
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// nVistiID holds the visit count and nVistiNO the visit serial number; both are nullable
        /// ints, so either may be absent independently of the other.
        /// </summary>
        private Nullable<int> m_nVistiID; //就诊次数 
        /// <summary>
        /// 就诊次数 
        /// </summary>
        [DataMember]
        public Nullable<int> nVistiID
        {
            get { return m_nVistiID; }
            set { m_nVistiID = value; }
        }
        /// <summary>
        /// As Nullable&lt;int&gt;, it can carry only whole numbers within the Int32 range.
        /// </summary>
        private Nullable<int> m_nVistiNO;//就诊流水号 就诊流水号匹配的HIS中间表OUTP_PATFEEDETAIL中的REGISTER_NO字段，
        /// <summary>
        /// 就诊流水号 就诊流水号匹配的HIS中间表OUTP_PATFEEDETAIL中的REGISTER_NO字段，
        /// </summary>
        [DataMember]
        public Nullable<int> nVistiNO
        {
            get { return m_nVistiNO; }
            set { m_nVistiNO = value; }
        }
        /// <summary>
        /// The visit date is separate from the request and exam times and may be null on its own.
        /// </summary>
        private Nullable<DateTime> m_dtVisitDate; //就诊日期
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }


        /// <summary>
        /// Kept as a string, so the Study UID is carried unchanged, with no format check.
        /// </summary>
        private string m_strStudyUID;   //StudyUID (用于记录检查的StudyUID)
        /// <summary>
        /// Study UID
        /// </summary>
        [DataMember]
        public string strStudyUID
        {
            get { return m_strStudyUID; }
            set { m_strStudyUID = value; }
        }
        /// <summary>
        /// Class and subclass are plain strings; the class does not check that the subclass belongs
        /// to the class.
        /// </summary>
        private string m_strExamClass; //检查类型
        /// <summary>
        /// 检查类型
        /// </summary>
        [DataMember]
        public string strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }
        private string m_strReqPhysician; //申请医生
        /// <summary>
        /// 申请医生
        /// </summary>
        [DataMember]
        public string strReqPhysician
        {
            get { return m_strReqPhysician; }
            set { m_strReqPhysician = value; }
        }
        /// <summary>
        /// The request, scheduled, exam and report times are separate nullable DateTime members;
        /// the class neither orders nor compares them.
        /// </summary>
        private Nullable<DateTime> m_dtReqDateTime; //申请时间
        /// <summary>
        /// 申请时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtReqDateTime
        {
            get { return m_dtReqDateTime; }
            set { m_dtReqDateTime = value; }
        }

        /// <summary>
        /// The exam number is a string, unlike the integer visit fields, so leading zeros or
        /// letters are kept.
        /// </summary>
        private string m_strExamNo;   //检查号

        /// <summary>
        /// 检查号 
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        private string m_strExamSubClass; //检查子类型
        /// <summary>
        /// 检查子类型
        /// </summary>
        [DataMember]
        public string strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }

        /// <summary>
        /// Null means no report status is given; otherwise the value is one member of
        /// IHDEnumResultStatus.
        /// </summary>
        private Nullable<IHDEnumResultStatus> m_eResultStatus; //状态：报告状态
        /// <summary>
        /// 状态：报告状态
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumResultStatus> eResultStatus
        {
            get { return m_eResultStatus; }
            set { m_eResultStatus = value; }
        }
        /// <summary>
        /// Reporter and technician are free strings; this type does not fix whether they hold codes
        /// or names.
        /// </summary>
        private string m_strReporter; //报告医生 (报告人)
        /// <summary>
        /// 报告医生 (报告人)
        /// </summary>
        [DataMember]
        public string strReporter
        {
            get { return m_strReporter; }
            set { m_strReporter = value; }
        }
        private Nullable<DateTime> m_dtReportDateTime; //报告时间
        /// <summary>
        /// 报告时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtReportDateTime
        {
            get { return m_dtReportDateTime; }
            set { m_dtReportDateTime = value; }
        }
        private string m_strTechnician; //技师 
        /// <summary>
        /// 技师 
        /// </summary>
        [DataMember]
        public string strTechnician
        {
            get { return m_strTechnician; }
            set { m_strTechnician = value; }
        }
        private Nullable<DateTime> m_dtExamDateTime; //检查时间
        /// <summary>
        /// 检查时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtExamDateTime
        {
            get { return m_dtExamDateTime; }
            set { m_dtExamDateTime = value; }
        }
        /// <summary>
        /// 检查序列
        /// </summary>
        private IHDPatExamItemList m_clsListPatExamItem = new IHDPatExamItemList();

        /// <summary>
        /// 申请序列
        /// </summary>
        [DataMember]
        public IHDPatExamItemList clsListPatExamItem
        {
            // Like clsListExamEcgPath, this list is created for each new instance, but after
            // deserialization it is present only if the payload carried it.
            get { return m_clsListPatExamItem; }
            set { m_clsListPatExamItem = value; }
        }
        /// <summary>
        /// The request background fields from here down to m_strReqMemo are free text, with no
        /// length or content checks.
        /// </summary>
        private string m_strExamReason;
        /// <summary>
        /// 检查理由
        /// </summary>
        [DataMember]
        public string strExamReason
        {
            get { return m_strExamReason; }
            set { m_strExamReason = value; }
        }
        private string m_strClinSymp;
        /// <summary>
        /// 临床症状
        /// </summary>
        [DataMember]
        public string strClinSymp
        {
            get { return m_strClinSymp; }
            set { m_strClinSymp = value; }
        }
        private string m_strPhysSign;
        /// <summary>
        /// 体征
        /// </summary>
        [DataMember]
        public string strPhysSign
        {
            get { return m_strPhysSign; }
            set { m_strPhysSign = value; }
        }
        private string m_strRelevantLabTest;
        /// <summary>
        /// 相关化验
        /// </summary>
        [DataMember]
        public string strRelevantLabTest
        {
            get { return m_strRelevantLabTest; }
            set { m_strRelevantLabTest = value; }
        }
        private string m_strRelevantDiag;
        /// <summary>
        /// 相关辅助检查
        /// </summary>
        [DataMember]
        public string strRelevantDiag
        {
            get { return m_strRelevantDiag; }
            set { m_strRelevantDiag = value; }
        }
        private string m_strClinDiag;
        /// <summary>
        /// 初步诊断
        /// </summary>
        [DataMember]
        public string strClinDiag
        {
            get { return m_strClinDiag; }
            set { m_strClinDiag = value; }
        }

        private string m_strReqMemo; //申请备注
        /// <summary>
        /// 申请备注
        /// </summary>
        [DataMember]
        public string strReqMemo
        {
            get { return m_strReqMemo; }
            set { m_strReqMemo = value; }
        }  
        /// <summary>
        /// The executor's code and name are stored separately and can disagree; nothing here keeps
        /// them in step.
        /// </summary>
        private string m_strPerformedBy;   //检查执行人 (检查执行人员编码)

        /// <summary>
        /// 检查执行人 (检查执行人员编码)
        /// </summary>
        [DataMember]
        public string strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }
        private string m_strPerformedByName;   //检查执行人姓名

        /// <summary>
        /// 检查执行人姓名
        /// </summary>
        [DataMember]
        public string strPerformedByName
        {
            get { return m_strPerformedByName; }
            set { m_strPerformedByName = value; }
        }

        /// <summary>
        /// Nullable enums for priority and exam mode let a request leave them unset instead of
        /// falling back to the enum's 0 member.
        /// </summary>
        private Nullable<IHDEnumPatExamAppoPriIndi> m_ePriorityIndicator;
        /// <summary>
        /// 优先指征
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumPatExamAppoPriIndi> ePriorityIndicator
        {
            get { return m_ePriorityIndicator; }
            set { m_ePriorityIndicator = value; }
        }  
        private string m_strTreatProcess;
        /// <summary>
        /// 诊疗过程
        /// </summary>
        [DataMember]
        public string strTreatProcess
        {
            get { return m_strTreatProcess; }
            set { m_strTreatProcess = value; }
        }
        private Nullable<IHDEnumExamMode> m_eExamMode;
        /// <summary>
        /// 检查方式
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumExamMode> eExamMode
        {
            get { return m_eExamMode; }
            set { m_eExamMode = value; }
        }
        /// <summary>
        /// The device is a plain string; no link to a device record is kept here.
        /// </summary>
        private string m_strFacility;
        /// <summary>
        /// 检查设备
        /// </summary>
        [DataMember]
        public string strFacility
        {
            get { return m_strFacility; }
            set { m_strFacility = value; }
        }
        private Nullable<DateTime> m_dtScheculedDateTime;
        /// <summary>
        /// 预约时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtScheculedDateTime
        {
            get { return m_dtScheculedDateTime; }
            set { m_dtScheculedDateTime = value; }
        }

        /// <summary>
        /// The exam group holds a dictionary entry as text; the class does not look it up.
        /// </summary>
        private string m_strExamGroup;   //检查类型组 (关联字典检查类型组字典项)
        /// <summary>
        /// 检查类型组 (关联字典检查类型组字典项)
        /// </summary>
        [DataMember]
        public string strExamGroup 
        {
            get { return m_strExamGroup; }
            set { m_strExamGroup = value; }
        }
        /// <summary>
        /// The requesting department is kept as both a name and a code, and each is filled
        /// independently.
        /// </summary>
        private string m_strReqDeptName;   //申请科室名称

        /// <summary>
        /// 申请科室名称
        /// </summary>
        [DataMember]
        public string strReqDeptName
        {
            get { return m_strReqDeptName; }
            set { m_strReqDeptName = value; }
        }
        /// <summary>
        /// No DataMember here sets Order, so DataContractSerializer writes members alphabetically,
        /// not in declaration order.
        /// </summary>
        private string m_strReqDeptCode;   //申请科室代码

        /// <summary>
        /// 申请科室代码
        /// </summary>
        [DataMember]
        public string strReqDeptCode
        {
            get { return m_strReqDeptCode; }
            set { m_strReqDeptCode = value; }
        }
    }

    /// <summary>
    /// IHD_MED_病人检查项目的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDExamInfoList : IHDList<IHDPatExam>
    {
    }
}
