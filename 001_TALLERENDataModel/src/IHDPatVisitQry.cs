/*
 * Collects patient visit query criteria: a patient ID, a visit number and a discharge-date range.
 * Each is a property over a private field and all four are data members. The number and dates are
 * nullable, so each can be left null on its own.
 */
using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人就诊查询条件
    /// </summary>
    [DataContract]
   public class IHDPatVisitQry : IHDBaseInfo
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor, so only objects built in code run
        /// it.
        /// </summary>
        public IHDPatVisitQry() { }

        /// <summary>
        /// 病人Id
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitID
        {
            // The visit number is nullable, so null stays distinct from visit 0.
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 出院日期（开始日期）
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTimeFrom
        {
            // The two discharge bounds are independent nullable values; either can be null alone,
            // and this class does not compare them.
            get { return m_dtDischargeDateTimeFrom; }
            set { m_dtDischargeDateTimeFrom = value; }
        }

        /// <summary>
        /// 出院日期（结束日期）
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTimeTo
        {
            get { return m_dtDischargeDateTimeTo; }
            set { m_dtDischargeDateTimeTo = value; }
        }
       
       
        /// <summary>
        /// 病人Id
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 就诊次数
        /// </summary>
        private int? m_nVisitID;
        /// <summary>
        /// 出院日期（开始日期）
        /// </summary>
        private DateTime? m_dtDischargeDateTimeFrom;
        /// <summary>
        /// 出院日期（结束日期）
        /// </summary>
        private DateTime? m_dtDischargeDateTimeTo;
    }
}
