/*
 * Carries the filter values for looking up registered events as a serializable data contract: a
 * time window given by two nullable dates, plus five optional code or keyword strings. It holds no
 * logic. Each property reads and writes its own private field, and only members marked DataMember
 * are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 事件登记查询条件的封装类
    /// </summary>
    [DataContract]
    public class IHDActDetailQuery
    {
        /// <summary>
        /// Nullable, so an absent lower bound is a value distinct from every date; the class does
        /// not check that it lies before dtActTimeTo.
        /// </summary>
        private Nullable<DateTime> m_dtActTimeFrom;
        /// <summary>
        /// 事件时间――起
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtActTimeFrom
        {
            get { return m_dtActTimeFrom; }
            set { m_dtActTimeFrom = value; }
        }

        private Nullable<DateTime> m_dtActTimeTo;
        /// <summary>
        /// 事件时间――止
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtActTimeTo
        {
            get { return m_dtActTimeTo; }
            set { m_dtActTimeTo = value; }
        }

        /// <summary>
        /// All string criteria start as null, and nothing here trims or validates them before they
        /// are serialized.
        /// </summary>
        private string m_strActSubClassCode;
        /// <summary>
        /// 事件子类型代码
        /// </summary>
        [DataMember]
        public string strActSubClassCode
        {
            get { return m_strActSubClassCode; }
            set { m_strActSubClassCode = value; }
        }

        private string m_strActCode;
        /// <summary>
        /// 事件名称代码
        /// </summary>
        [DataMember]
        public string strActCode
        {
            get { return m_strActCode; }
            set { m_strActCode = value; }
        }

        private string m_strActStatusCode;
        /// <summary>
        /// 事件分类代码
        /// </summary>
        [DataMember]
        public string strActStatusCode
        {
            get { return m_strActStatusCode; }
            set { m_strActStatusCode = value; }
        }

        private string m_strObjectID;
        /// <summary>
        /// 登记人代码
        /// </summary>
        [DataMember]
        public string strObjectID
        {
            get { return m_strObjectID; }
            set { m_strObjectID = value; }
        }

        private string m_strActKeyWord;
        /// <summary>
        /// 事件执行关键字
        /// </summary>
        [DataMember]
        public string strActKeyWord
        {
            get { return m_strActKeyWord; }
            set { m_strActKeyWord = value; }
        }
    }
}
