/*
 * Describes one surgical request for a patient as a data contract. It holds patient and visit
 * identifiers, an operation number, description and code, wound grade and healing, the date, the
 * anaesthesia method, and the names of the surgeon, assistants and anaesthetist. Each property is
 * a plain pass-through to its private field. IHDPatOperationInfoList wraps several such records as
 * a collection contract.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人手术申请信息的封装类
    /// </summary>
    [DataContract]
    public class IHDPatOperationInfo : IHDBaseInfo
    {
        /// <summary>
        /// Spelled strPatientID and nVisitID here, whereas IHDMRIndex and IHDPatExam use nVistiID,
        /// so the serialized names differ between these contracts.
        /// </summary>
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

        private Nullable<int> m_nVisitID; //就诊ID

        /// <summary>
        /// 就诊ID 
        /// </summary>
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        /// <summary>
        /// Nullable int; nothing here keeps operation numbers unique within a visit.
        /// </summary>
        private Nullable<int> m_nOperationNo; //手术编号

        /// <summary>
        /// 手术编号 
        /// </summary>
        [DataMember]
        public Nullable<int> nOperationNo
        {
            get { return m_nOperationNo; }
            set { m_nOperationNo = value; }
        }

        private string m_strOperationDesc; //手术描述

        /// <summary>
        /// 手术描述 
        /// </summary>
        [DataMember]
        public string strOperationDesc
        {
            get { return m_strOperationDesc; }
            set { m_strOperationDesc = value; }
        }

        /// <summary>
        /// Code and description are independent strings; changing one does not update the other.
        /// </summary>
        private string m_strOperationCode; //手术代码

        /// <summary>
        /// 手术代码 
        /// </summary>
        [DataMember]
        public string strOperationCode
        {
            get { return m_strOperationCode; }
            set { m_strOperationCode = value; }
        }

        /// <summary>
        /// Wound grade and healing are strings, so any grading text is accepted unchecked.
        /// </summary>
        private string m_strWoundGrade; //伤口等级

        /// <summary>
        /// 伤口等级 
        /// </summary>
        [DataMember]
        public string strWoundGrade
        {
            get { return m_strWoundGrade; }
            set { m_strWoundGrade = value; }
        }

        private string m_strHeal; //愈合情况

        /// <summary>
        /// 愈合情况 
        /// </summary>
        [DataMember]
        public string strHeal
        {
            get { return m_strHeal; }
            set { m_strHeal = value; }
        }

        /// <summary>
        /// A nullable DateTime holds the date and time together; this type does not strip any time
        /// of day.
        /// </summary>
        private Nullable<DateTime> m_dtOperationDate; //手术日期

        /// <summary>
        /// 手术日期 
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtOperationDate
        {
            get { return m_dtOperationDate; }
            set { m_dtOperationDate = value; }
        }

        /// <summary>
        /// The method is stored by name, with no code field beside it.
        /// </summary>
        private string m_strAnaesthesiaMethod; //麻醉方式名称

        /// <summary>
        /// 麻醉方式名称 
        /// </summary>
        [DataMember]
        public string strAnaesthesiaMethod
        {
            get { return m_strAnaesthesiaMethod; }
            set { m_strAnaesthesiaMethod = value; }
        }

        /// <summary>
        /// Staff are held as names, unlike strPerformedBy in IHDPatExam, which carries a code.
        /// </summary>
        private string m_strOperator; //主刀医生姓名

        /// <summary>
        /// 主刀医生姓名 
        /// </summary>
        [DataMember]
        public string strOperator
        {
            get { return m_strOperator; }
            set { m_strOperator = value; }
        }

        private string m_strFirstAssistant; //第一助手姓名

        /// <summary>
        /// 第一助手姓名 
        /// </summary>
        [DataMember]
        public string strFirstAssistant
        {
            get { return m_strFirstAssistant; }
            set { m_strFirstAssistant = value; }
        }

        private string m_strSecondAssistant; //第二助手姓名

        /// <summary>
        /// 第二助手姓名 
        /// </summary>
        [DataMember]
        public string strSecondAssistant
        {
            get { return m_strSecondAssistant; }
            set { m_strSecondAssistant = value; }
        }

        /// <summary>
        /// This member is spelled Anesthesia, while strAnaesthesiaMethod is spelled Anaesthesia.
        /// Keep each exactly as is, since the property name is the serialized name.
        /// </summary>
        private string m_strAnesthesiaDoctor; //麻醉医生姓名

        /// <summary>
        /// 麻醉医生姓名
        /// </summary>
        [DataMember]
        public string strAnesthesiaDoctor
        {
            get { return m_strAnesthesiaDoctor; }
            set { m_strAnesthesiaDoctor = value; }
        }
    }

    /// <summary>
    /// 病人手术申请信息的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDPatOperationInfoList : IHDList<IHDPatOperationInfo>
    {
    }
}
