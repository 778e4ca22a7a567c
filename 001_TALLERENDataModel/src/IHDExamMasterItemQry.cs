/*
 * Describes a query for exam request forms by request number, patient local ID and exam-site item
 * code. Each is a string property that reads and writes its own private field, with no trimming or
 * validation, and all three are data members.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病人医学检查申请单查询数据时使用数据模型
    /// </summary>
    [DataContract]
    public class IHDExamMasterItemQry : IHDBaseInfo
    {
        public IHDExamMasterItemQry() {
        }
        /// <summary>
        /// 申请单号码（就诊唯一号）
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            // The getter returns the stored string as given, so a blank or whitespace request
            // number is passed on exactly as the caller set it.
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
        /// 检查部位编码
        /// </summary>
       [DataMember]
       public string strItemID
        {
            get { return m_strItemID; }
            set { m_strItemID = value; }
        }

        /// <summary>
        /// 申请单号码（就诊唯一号）
        /// </summary>
        private string m_strExamNo;
        /// <summary>
        /// 病人编码
        /// </summary>
        private string m_strPatientLocalID;
        /// <summary>
        /// 检查部位编码
        /// </summary>
        private string m_strItemID;
    }
}
