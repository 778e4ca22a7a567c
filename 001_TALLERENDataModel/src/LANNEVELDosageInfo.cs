/*
 * Carries dosage details for one item as a data contract: a dosage unit name, a per-unit dose, a
 * unit and a price spec. Each is a [DataMember] property over a private field with no checks.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 用量信息对象
    /// </summary>
    [DataContract]
    public class LANNEVELDosageInfo : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private string m_strDosageUnits;
        /// <summary>
        /// Written as double? rather than Nullable&lt;double&gt;, which is the same type; null
        /// means the dose per unit is not known.
        /// </summary>
        private double? m_dDosePerUnits;
        private string m_strUnits;
        private string m_strChargeItemSpec;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 剂量单位
        /// </summary>
        [DataMember]
        public string strDosageUnits { get { return m_strDosageUnits; } set { m_strDosageUnits = value; } }
        /// <summary>
        /// 每单位用量
        /// </summary>
        [DataMember]
        public double? dDosePerUnits { get { return m_dDosePerUnits; } set { m_dDosePerUnits = value; } }
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string strUnits { get { return m_strUnits; } set { m_strUnits = value; } }
        /// <summary>
        /// 物价规格
        /// </summary>
        [DataMember]
        public string strChargeItemSpec { get { return m_strChargeItemSpec; } set { m_strChargeItemSpec = value; } }

        #endregion
    }
}
