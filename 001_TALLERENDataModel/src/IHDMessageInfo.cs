/*
 * Carries one message entry tied to an examination: the exam number, patient id and name, exam
 * class and subclass, a status string and an optional scheduled time. Each private field has a
 * matching data-member property that passes values straight through. IHDMessageInfoList gathers
 * these entries as a collection data contract.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 消息信息
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDMessageInfo:IHDBaseInfo
    {
      
        /// <summary>
        /// 检查申请号
        /// </summary>
        private string m_strExamNo;

        /// <summary>
        /// 病例号
        /// </summary>
        private string m_strPatientId;
       
        /// <summary>
        /// 病人姓名
        /// </summary>
        private string m_strPatientName;
       
        /// <summary>
        /// 其它类型
        /// </summary>
        private string m_strExamClass; 

        /// <summary>
        /// 其它类型子类
        /// </summary>
        private string m_strExamSubClass;

        /// <summary>
        /// 状态
        /// </summary>
        private string m_strStatus;
       
        /// <summary>
        /// 预约检查时间
        /// </summary>
        private Nullable<DateTime> m_dtScheduledDate;

        /// <summary>
        /// No field has an initializer, so each string is null and dtScheduledDate has no value
        /// until set. The status is free text, and no fixed set of values is defined here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }

        /// <summary>
        /// The serialized member name defaults to the property name, strPatientId. Other classes in
        /// this namespace use strPatientID, and because XML names are case-sensitive, the exact
        /// spelling matters to any client that matches members by name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }



        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strStatus
        {
            get { return m_strStatus; }
            set { m_strStatus = value; }
        }


        /// <summary>
        /// Nullable, so an entry with no scheduled time serializes as nil rather than as a default
        /// date.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtScheduledDate
        {
            get { return m_dtScheduledDate; }
            set { m_dtScheduledDate = value; }
        }
      
    }
    /// <summary>
    /// 消息信息列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDMessageInfoList : IHDList<IHDMessageInfo>
    {

    }
}
