/*
 * Holds query conditions for a patient's lab tests: patient ID, visit ID and visit number, a
 * report-time range and a test number, serialized as data members. Every member is nullable or a
 * reference type, and the class does no checking, so any combination of conditions can be left
 * unset.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{   
    /// <summary>
    /// 患者检验查询条件类
    /// </summary>
    [DataContract]
    public class IHDPatLabTestMasterQry
    {
        private string m_strPatientId;
        /// <summary>
        /// 唯一病人号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
          set { m_strPatientId = value; }
          get { return m_strPatientId; }
        }

        /// <summary>
        /// Two separate visit numbers are carried; nothing here requires both or makes them agree.
        /// </summary>
        private System.Nullable<int> m_nVisitID;
        /// <summary>
        /// 就诊序号
        /// </summary>
        [DataMember]
        public System.Nullable<int> nVisitID
        {
            set { m_nVisitID = value; }
            get { return m_nVisitID; }
        }

        private System.Nullable<int> m_nVisitNo;
        /// <summary>
        /// 就诊号
        /// </summary>
        [DataMember]
        public System.Nullable<int> nVisitNo
        {
            set { m_nVisitNo = value; }
            get { return m_nVisitNo; }
        }

        /// <summary>
        /// From and To are independent nullables, so a range can be open on either end, and nothing
        /// checks that From is not later than To.
        /// </summary>
        private System.Nullable<DateTime> m_dtResultRPTDateTimeFrom;
        /// <summary>
        /// 检验结果报告时间从
        /// </summary>
        [DataMember]
        public System.Nullable<DateTime> dtResultRPTDateTimeFrom
        {
            set { m_dtResultRPTDateTimeFrom = value; }
            get { return m_dtResultRPTDateTimeFrom; }
        }

        private System.Nullable<DateTime> m_dtResultRPTDateTimeTo;
        /// <summary>
        /// 检验结果报告时间到
        /// </summary>
        [DataMember]
        public System.Nullable<DateTime> dtResultRPTDateTimeTo
        {
            set { m_dtResultRPTDateTimeTo = value; }
            get { return m_dtResultRPTDateTimeTo; }
        }

        /// <summary>
        /// The test number is a string and may be null.
        /// </summary>
        private string m_strTestNo;
        /// <summary>
        /// 病人检验唯一号
        /// </summary>
        [DataMember]
        public string strTestNo
        {
          set { m_strTestNo = value; }
          get { return m_strTestNo; }
        }
    }
}
