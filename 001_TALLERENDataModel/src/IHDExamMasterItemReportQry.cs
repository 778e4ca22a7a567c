/*
 * Carries an exam number and an optional report number as the criteria of an exam report query,
 * both serialized as data members.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病人医技检查报告结果时使用数据模型
    /// </summary>
    [DataContract]
    public class IHDExamMasterItemReportQry : IHDBaseInfo
    {
        public IHDExamMasterItemReportQry() {
           
        }
        /// <summary>
        /// 检验编号
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        /// <summary>
        /// 报告编号
        /// </summary>
        [DataMember]
        public long? lReportNo
        {
            // The report number is a nullable long, so "not set" (null) stays separate from every
            // real value, including 0.
            get { return m_lReportNo; }
            set { m_lReportNo = value; }
        }

        /// <summary>
        /// 检验编号
        /// </summary>
        private string m_strExamNo;
        /// <summary>
        /// 报告编号
        /// </summary>
        private long? m_lReportNo;

    }
}
