/*
 * Holds one current price entry for an orderable item as a data contract. It carries the charge
 * class, item code, input code, name, spec and units, three nullable prices, the performing
 * department as both a code and a name, and a fee-type mask. Every property is a plain get/set
 * over its own backing field, with no validation, defaulting or cross-field check, so whatever a
 * caller or the deserializer stores is what comes back out. Each property carries [DataMember], so
 * its exact name becomes the element name on the wire, and renaming one breaks agreement with the
 * other end. IHDCurPriceList carries these entries in bulk.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--医嘱当前价列表
    /// </summary>
    [DataContract]
    public class IHDCurPrice : IHDBaseInfo
    {
        #region 私有成员
        /// <summary>
        /// Nullable, so a missing charge class stays null instead of taking the enum's zero member;
        /// code that switches on it must handle null first.
        /// </summary>
        private IHDEnumChargeItemClass? m_eChargeItemClass;
        /// <summary>
        /// 收费项目类别
        /// </summary>
        [DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get
            {
                return m_eChargeItemClass;
            }
            set
            {
                m_eChargeItemClass = value;
            }
        }
        /// <summary>
        /// The item code is stored exactly as given; nothing here trims it, changes its case or
        /// checks uniqueness, so duplicate codes in an IHDCurPriceList are kept as they arrive.
        /// </summary>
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
        private string m_strInputCode;
        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get
            {
                return m_strInputCode;
            }
            set
            {
                m_strInputCode = value;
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
        /// The three prices are independent nullable doubles. Null means no value was supplied,
        /// which is not the same as 0.0, and no rule ties the preferential or foreign price to this
        /// one.
        /// </summary>
        private double? m_dPrice;
        /// <summary>
        /// 单价
        /// </summary>
        [DataMember]
        public double? dPrice
        {
            get
            {
                return m_dPrice;
            }
            set
            {
                m_dPrice = value;
            }
        }
        private double? m_dPreferPrice;/// <summary>
        /// 优惠价
        /// </summary>
        [DataMember]
        public double? dPreferPrice
        {
            get
            {
                return m_dPreferPrice;
            }
            set
            {
                m_dPreferPrice = value;
            }
        }
        private double? m_dForeignerPrice;/// <summary>
        /// 外宾价
        /// </summary>
        [DataMember]
        public double? dForeignerPrice
        {
            get
            {
                return m_dForeignerPrice;
            }
            set
            {
                m_dForeignerPrice = value;
            }
        }
        /// <summary>
        /// The department appears twice, as this code and as the display name in
        /// strPerformedByName; the two are set separately and nothing keeps them in step.
        /// </summary>
        private string m_strPerformedBy; /// <summary>
        /// 执行科室
        /// </summary>
        [DataMember]
        public string strPerformedBy
        {
            get
            {
                return m_strPerformedBy;
            }
            set
            {
                m_strPerformedBy = value;
            }
        }
        /// <summary>
        /// Kept as a plain nullable int; this class does no bit testing on it, so any meaning given
        /// to single bits lies with the code that reads it.
        /// </summary>
        private int? m_nFeeTypeMask; /// <summary>
        /// 费用分类掩码
        /// </summary>
        [DataMember]
        public int? nFeeTypeMask
        {
            get
            {
                return m_nFeeTypeMask;
            }
            set
            {
                m_nFeeTypeMask = value;
            }
        }
        private string m_strPerformedByName;
        /// <summary>
        /// 执行科室名称
        /// </summary>
         [DataMember]
        public string strPerformedByName
        {
            get
            {
                return m_strPerformedByName;
            }
            set
            {
                m_strPerformedByName = value;
            }
        }
        #endregion
    }
}
