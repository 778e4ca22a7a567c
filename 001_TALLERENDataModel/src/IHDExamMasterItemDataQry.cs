/*
 * Describes a query for the requested items of a medical exam by exam number, patient local ID and
 * a date-range choice. The two strings are pass-through properties; the date range is an enum
 * value, and every member is serialized under its property name.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病人医学检查数据申请项目查询数据时使用数据模型
    /// </summary>
    [DataContract]
    public class IHDExamMasterItemDataQry : IHDBaseInfo
    {
        public IHDExamMasterItemDataQry()
        {
        }
        /// <summary>
        /// 检验编码
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        /// <summary>
        /// 病人编码
        /// </summary>
        [DataMember]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }
        /// <summary>
        /// 时间范围
        /// </summary>
        [DataMember]
        public IHDEnumQryDate eQryDate
        {
            // This enum property is not nullable, so when it is never set it holds the enum's zero
            // value rather than null, and it is always written to the message; unlike the strings,
            // it cannot be left out.
            get { return m_eQryDate; }
            set { m_eQryDate = value; }
        }
        /// <summary>
        /// 检验编码
        /// </summary>
        private string m_strExamNo;
        /// <summary>
        /// 病人编码
        /// </summary>
        private string m_strPatientLocalID;
        /// <summary>
        /// 时间范围
        /// </summary>
        private IHDEnumQryDate m_eQryDate;
    }
}
