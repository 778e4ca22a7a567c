/*
 * Carries the two lookup values for a blood test query, a specimen batch number and a patient
 * number, as a data contract. Each value is a string property that reads and writes one private
 * field with no checks. Both are serialized under their property names.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病人血液检查结果时使用数据模型
    /// </summary>
    [DataContract]
    public class IHDBloodTestQry : IHDBaseInfo
    {
        /// <summary>
        /// The empty constructor sets nothing, so both strings start as null until a caller assigns
        /// them.
        /// </summary>
        public IHDBloodTestQry() {
          
        }
        /// <summary>
        /// 批号（标本编号）
        /// </summary>
        [DataMember]
        public string strApplyNum
        {
            get { return m_strApplyNum; }
            set { m_strApplyNum = value; }
        }
      /// <summary>
        /// 批号（标本编号）
        /// </summary>
        private string m_strApplyNum;
        /// <summary>
        /// 病人编号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// 病人编号
        /// </summary>
        private string m_strPatientID;
    }
}
