/*
 * Describes one execution frequency dictionary entry as a data contract. It holds a display name,
 * a count, an interval and the interval's unit, each exposed through a [DataMember] property over
 * a private field.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 执行频度字典对象
    /// </summary>
    [DataContract]
    public class LANNEVELPerformFreq : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNo;
        private string m_strFreqDesc;
        /// <summary>
        /// Count, interval and unit are stored side by side with no arithmetic or checks here. Zero
        /// or null in either number is accepted, so any code that divides the count by the interval
        /// must guard against them.
        /// </summary>
        private Nullable<int> m_nFreqCounter;
        private Nullable<int> m_nFreqInterval;
        private string m_strFreqIntervalUnits;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// 频次名称
        /// </summary>
        [DataMember]
        public string strFreqDesc { get { return m_strFreqDesc; } set { m_strFreqDesc = value; } }
        /// <summary>
        /// 执行频次
        /// </summary>
        [DataMember]
        public Nullable<int> nFreqCounter { get { return m_nFreqCounter; } set { m_nFreqCounter = value; } }
        /// <summary>
        /// 频次间隔
        /// </summary>
        [DataMember]
        public Nullable<int> nFreqInterval { get { return m_nFreqInterval; } set { m_nFreqInterval = value; } }
        /// <summary>
        /// 间隔单位
        /// </summary>
        [DataMember]
        public string strFreqIntervalUnits { get { return m_strFreqIntervalUnits; } set { m_strFreqIntervalUnits = value; } }

        #endregion
    }
}
