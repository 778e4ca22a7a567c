/*
 * Describes one inpatient billing line as a data contract. It carries the item class, code, name
 * and spec, an amount with its unit, and two money values, dCharges and dCosts. Each property is
 * an independent get/set pair, so nothing here computes dCharges or dCosts from dAmount or checks
 * that they agree. Callers that need a total or a ratio must derive it themselves.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--住院自负比例
    /// </summary>
    [DataContract]
    public class IHDInpBillZfblQuyL : IHDBaseInfo
    {
        #region 私有成员
        /// <summary>
        /// The item class is a free string here, unlike the enum-typed charge class in IHDCurPrice,
        /// so values from the two types need converting before they can be compared.
        /// </summary>
        private string m_strItemClass;
        /// <summary>
        /// 项目类别
        /// </summary>
        [DataMember]
        public string strItemClass
        {
            get
            {
                return m_strItemClass;
            }
            set
            {
                m_strItemClass = value;
            }
        }
        private string m_strItemCode;
        /// <summary>
        /// 项目代码
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get
            {
                return m_strItemCode;
            }
            set
            {
                m_strItemCode = value;
            }
        }
        private string m_strItemName;
        /// <summary>
        /// 项目名称
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get
            {
                return m_strItemName;
            }
            set
            {
                m_strItemName = value;
            }
        }
        private string m_strItemSpec;
        /// <summary>
        /// 项目规格
        /// </summary>
        [DataMember]
        public string strItemSpec
        {
            get
            {
                return m_strItemSpec;
            }
            set
            {
                m_strItemSpec = value;
            }
        }
        /// <summary>
        /// The amount is a double?, so fractional quantities are allowed, and null means no amount
        /// was supplied rather than zero.
        /// </summary>
        private double? m_dAmount;
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public double? dAmount
        {
            get
            {
                return m_dAmount;
            }
            set
            {
                m_dAmount = value;
            }
        }
        private string m_strUnits;
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get
            {
                return m_strUnits;
            }
            set
            {
                m_strUnits = value;
            }
        }
        /// <summary>
        /// dCharges and dCosts are both nullable doubles and either may be null on its own. Lifted
        /// arithmetic on null gives null, so code taking their difference must handle that case.
        /// </summary>
        private double? m_dCharges;
        /// <summary>
        /// 记费
        /// </summary>
        [DataMember]
        public double? dCharges
        {
            get
            {
                return m_dCharges;
            }
            set
            {
                m_dCharges = value;
            }
        }
        private double? m_dCosts;
        /// <summary>
        /// 记账
        /// </summary>
        [DataMember]
        public double? dCosts
        {
            get
            {
                return m_dCosts;
            }
            set
            {
                m_dCosts = value;
            }
        }
        #endregion
    }
}
