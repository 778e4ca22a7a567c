/*
 * Records one past blood use of a patient as a data contract: request number, cross-match number,
 * handling state, date, volume, blood type and operator. IHDPatBloodCapacityList holds the history
 * as a list. Properties pass their private fields through unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    /// <summary>
    /// 病人用血历史
    /// </summary>
    public class IHDPatBloodCapacity: IHDBaseInfo
    {
        private string m_strApplyNum;
        /// <summary>
        /// 申请单号
        /// </summary>
        [DataMember]
        public string strApplyNum
        {
            get { return m_strApplyNum; }
            set { m_strApplyNum = value; }
        }
        private string m_strMatchSubNum;
        /// <summary>
        /// 交叉试验单号
        /// </summary>
        [DataMember]
        public string strMatchSubNum
        {
            get { return m_strMatchSubNum; }
            set { m_strMatchSubNum = value; }
        }
        /// <summary>
        /// Nullable, so a missing state serializes as null. A non-null value is written using the
        /// enum member's name, so renaming a member of IHDEnumBloodUsingState breaks matching with
        /// the other side.
        /// </summary>
        private IHDEnumBloodUsingState? m_eBloodUsingState;
        /// <summary>
        /// 用血处理状态
        /// </summary>
        [DataMember]
        public IHDEnumBloodUsingState? eBloodUsingState
        {
            get { return m_eBloodUsingState; }
            set { m_eBloodUsingState = value; }
        }
        private DateTime? m_dtTransDate;
        /// <summary>
        /// 使用日期
        /// </summary>
        [DataMember]
        public DateTime? dtTransDate
        {
            get { return m_dtTransDate; }
            set { m_dtTransDate = value; }
        }
        /// <summary>
        /// Volume in mL per the summary, with one row per use. A patient's total is the sum over
        /// rows, for example 200 and 400 give 600, and this class does not compute it.
        /// </summary>
        private double? m_dTransCapacity;
        /// <summary>
        /// 历史血量mL
        /// </summary>
        [DataMember]
        public double? dTransCapacity
        {
            get { return m_dTransCapacity; }
            set { m_dTransCapacity = value; }
        }
        private string m_strBloodType;
        /// <summary>
        /// 血型
        /// </summary>
        [DataMember]
        public string strBloodType
        {
            get { return m_strBloodType; }
            set { m_strBloodType = value; }
        }
        private string m_strOperator;
        /// <summary>
        /// 操作人
        /// </summary>
        [DataMember]
        public string strOperator
        {
            get { return m_strOperator; }
            set { m_strOperator = value; }
        }
    }
}
