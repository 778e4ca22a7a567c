/*
 * Carries one named check and its result from a transfusion request as a data contract.
 * strApplyNum ties it by value to the form, and IHDPatBloodTestList groups such rows. Values pass
 * through unchecked.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 申请单中的输血检验结果
    /// </summary>
    [DataContract]
    public class IHDPatBloodTest: IHDBaseInfo
    {
        private string m_strApplyNum;
        /// <summary>
        /// 申请单号(止血方案)
        /// </summary>
        [DataMember]
        public string strApplyNum
        {
            get { return m_strApplyNum; }
            set { m_strApplyNum = value; }
        }
        /// <summary>
        /// Has the same name as the property in IHDPatBloodApply, but nothing here checks that the
        /// two agree for the same strApplyNum.
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 注册号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        private string m_strCheckName;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        [DataMember]
        public string strCheckName
        {
            get { return m_strCheckName; }
            set { m_strCheckName = value; }
        }
        private string m_strCheckResult;
        /// <summary>
        /// 检验结果
        /// </summary>
        [DataMember]
        public string strCheckResult
        {
            get { return m_strCheckResult; }
            set { m_strCheckResult = value; }
        }
    }
}
