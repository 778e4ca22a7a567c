/*
 * Holds one outpatient medical record as a data contract: visit number, patient ID, visit date,
 * sex, the free-text sections of the record (illness, histories, body exam, diagnosis, advice),
 * the doctor, an ordinal, an operation record and the record assembled as HTML. IHDOutpMRList
 * serializes several records as a collection. Every property stores and returns its value
 * unchanged, so no section is checked, trimmed or combined here. Nothing in this class builds
 * strMedicalRecord from the separate sections, so the HTML and the individual fields can disagree.
 * Property names are the serialized member names, so renaming any of them breaks existing
 * payloads.
 */
using System;
using System.Runtime.Serialization;
using TALLEREN.DataModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 门诊-门诊病历业务类(包含两表:MR_MEDICALREC, MR_MEDICALRECSTD)
    /// </summary>
    [DataContract]
    public class IHDOutpMR : IHDBaseInfo
    {
        /// <summary>
        /// Nullable, so an unset visit number stays distinct from visit 0.
        /// </summary>
        private int? m_nVisitNO;
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        private string m_strPatientID;
        /// <summary>
        /// 病人唯一号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// Null means no visit date. DataContractSerializer writes a DateTime together with its
        /// Kind, so producer and reader should agree on local or UTC time.
        /// </summary>
        private DateTime? m_dtVisitDate;
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// The illness and history sections are independent free-text strings; any of them may be
        /// null or empty.
        /// </summary>
        private string m_strIllnessDesc;
        /// <summary>
        /// 病情描述
        /// </summary>
        [DataMember]
        public string strIllnessDesc
        {
            get { return m_strIllnessDesc; }
            set { m_strIllnessDesc = value; }
        }

        private string m_strAnamnesis;
        /// <summary>
        /// 病史信息
        /// </summary>
        [DataMember]
        public string strAnamnesis
        {
            get { return m_strAnamnesis; }
            set { m_strAnamnesis = value; }
        }

        /// <summary>
        /// Sex is a plain string, not an enum, so whatever coding the caller uses passes through.
        /// </summary>
        private string m_strSex;
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        private string m_strFamilyIll;
        /// <summary>
        /// 家族疾病
        /// </summary>
        [DataMember]
        public string strFamilyIll
        {
            get { return m_strFamilyIll; }
            set { m_strFamilyIll = value; }
        }

        private string m_strMarrital;
        /// <summary>
        /// 婚姻状况
        /// </summary>
        [DataMember]
        public string strMarrital
        {
            get { return m_strMarrital; }
            set { m_strMarrital = value; }
        }

        private string m_strIndividual;
        /// <summary>
        /// 个人史
        /// </summary>
        [DataMember]
        public string strIndividual
        {
            get { return m_strIndividual; }
            set { m_strIndividual = value; }
        }

        private string m_strMenses;
        /// <summary>
        /// 月经史
        /// </summary>
        [DataMember]
        public string strMenses
        {
            get { return m_strMenses; }
            set { m_strMenses = value; }
        }

        private string m_strHistory;
        /// <summary>
        /// 既往史
        /// </summary>
        [DataMember]
        public string strHistory
        {
            get { return m_strHistory; }
            set { m_strHistory = value; }
        }

        /// <summary>
        /// Body exam, diagnosis and advice are also plain strings with no length or format limit
        /// here.
        /// </summary>
        private string m_strBodyExam;
        /// <summary>
        /// 体格检查
        /// </summary>
        [DataMember]
        public string strBodyExam
        {
            get { return m_strBodyExam; }
            set { m_strBodyExam = value; }
        }

        private string m_strDiagDesc;
        /// <summary>
        /// 诊断描述
        /// </summary>
        [DataMember]
        public string strDiagDesc
        {
            get { return m_strDiagDesc; }
            set { m_strDiagDesc = value; }
        }

        private string m_strAdvice;
        /// <summary>
        /// 建议
        /// </summary>
        [DataMember]
        public string strAdvice
        {
            get { return m_strAdvice; }
            set { m_strAdvice = value; }
        }

        private string m_strDoctor;
        /// <summary>
        /// 医生
        /// </summary>
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        /// <summary>
        /// Nullable ordinal; nothing here enforces uniqueness or ordering among records.
        /// </summary>
        private int? m_nOrdinal;
        /// <summary>
        /// 次序
        /// </summary>
        [DataMember]
        public int? nOrdinal
        {
            get { return m_nOrdinal; }
            set { m_nOrdinal = value; }
        }

        private string m_strOperationRecord;
        /// <summary>
        /// 操作记录
        /// </summary>
        [DataMember]
        public string strOperationRecord
        {
            get { return m_strOperationRecord; }
            set { m_strOperationRecord = value; }
        }

        /// <summary>
        /// Stored as a plain string: this class neither validates nor rewrites the HTML, so
        /// whatever markup is set is serialized as-is.
        /// </summary>
        private string m_strMedicalRecord;
        /// <summary>
        /// 病历记录合成Html
        /// </summary>
        [DataMember]
        public string strMedicalRecord
        {
            get { return m_strMedicalRecord; }
            set { m_strMedicalRecord = value; }
        }
    }

    /// <summary>
    /// 门诊-门诊病历业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpMRList : IHDList<IHDOutpMR>
    {
    }
}
