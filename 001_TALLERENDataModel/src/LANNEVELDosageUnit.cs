/*
 * Describes one entry of the order dosage unit dictionary as a data contract. It links a dosage
 * unit to a base unit through a conversion ratio and also carries a serial number and an input
 * code.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱剂量单位字典对象
    /// </summary>
    [DataContract]
    public class LANNEVELDosageUnit : LANNEVELBaseInfo
    {
        #region 自定义私有成员变量

        private Nullable<int> m_nSerialNO;
        private string m_strInputCode;
        private string m_strDosageUnits;
        /// <summary>
        /// The ratio is a decimal?, so values such as 0.1 are held exactly. This class applies no
        /// conversion itself, and null means no ratio is known.
        /// </summary>
        private Nullable<decimal> m_decConversionRatio;
        /// <summary>
        /// The lowercase "b" here is repeated in the property strbaseUnit, and the serializer
        /// writes that name exactly as spelled.
        /// </summary>
        private string m_strbaseUnit;

        #endregion


        #region 自定义属性

        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNO { get { return m_nSerialNO; } set { m_nSerialNO = value; } }
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode { get { return m_strInputCode; } set { m_strInputCode = value; } }
        /// <summary>
        /// 剂量单位
        /// </summary>
        [DataMember]
        public string strDosageUnits { get { return m_strDosageUnits; } set { m_strDosageUnits = value; } }
        /// <summary>
        /// 单位转换比例
        /// </summary>
        [DataMember]
        public Nullable<decimal> decConversionRatio { get { return m_decConversionRatio; } set { m_decConversionRatio = value; } }
        /// <summary>
        /// 基本单位
        /// </summary>
        [DataMember]
        public string strbaseUnit { get { return m_strbaseUnit; } set { m_strbaseUnit = value; } }

        #endregion
    }
}
