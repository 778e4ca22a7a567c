/*
 * Maps one clinic item to one charge item as a data contract. It pairs the clinic item class and
 * code with the charge item's class, code, sequence number, spec, per-use amount, unit, name and
 * two prices. Every member is a [DataMember] property over a private field with no logic, so the
 * class only transports what a caller fills in.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using TALLEREN.DataModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 诊置目录对费用目录的对照
    /// </summary>
    [DataContract]
    public class LANNEVELClinicVSCharge : LANNEVELBaseInfo
    {
        #region 自定义属性

        /// <summary>
        /// Both item classes are nullable enums, so null means the class is unknown. A value
        /// outside the enum's named members can still be assigned, because C# enums do not restrict
        /// their underlying integer.
        /// </summary>
        private Nullable<LANNEVELEnumClinicItemClass> m_eClinicItemClass;
        private string m_strClinicItemCode;
        private Nullable<int> m_nChargeItemNo;
        private Nullable<LANNEVELEnumChargeItemClass> m_eChargeItemClass;
        private string m_strChargeItemCode;
        private string m_strChargeItemSpec;
        /// <summary>
        /// The amount is a whole number per use, so fractional amounts cannot be held here.
        /// </summary>
        private Nullable<int> m_nAmount;
        private string m_strUnits;
        private string m_strItemName;
        /// <summary>
        /// Retail and cost prices are double?, so binary floating-point rounding applies: 0.1 plus
        /// 0.2 does not equal 0.3 exactly. Nothing here keeps cost below retail.
        /// </summary>
        private Nullable<double> m_dPriceout;
        private Nullable<double> m_dBasicPrice;
        /// <summary>
        ///  诊置目录类别
        /// </summary>
        [DataMember]
        public Nullable<LANNEVELEnumClinicItemClass> eClinicItemClass { get { return m_eClinicItemClass; } set { m_eClinicItemClass = value; } }
        /// <summary>
        ///  诊置目录代码
        /// </summary>
        [DataMember]
        public string strClinicItemCode { get { return m_strClinicItemCode; } set { m_strClinicItemCode = value; } }
        /// <summary>
        ///  收费序号
        /// </summary>
        [DataMember]
        public Nullable<int> nChargeItemNo { get { return m_nChargeItemNo; } set { m_nChargeItemNo = value; } }
        /// <summary>
        ///  费用目录类别
        /// </summary>
        [DataMember]
        public Nullable<LANNEVELEnumChargeItemClass> eChargeItemClass { get { return m_eChargeItemClass; } set { m_eChargeItemClass = value; } }
        /// <summary>
        ///  费用目录代码
        /// </summary>
        [DataMember]
        public string strChargeItemCode { get { return m_strChargeItemCode; } set { m_strChargeItemCode = value; } }
        /// <summary>
        ///  物价规格
        /// </summary>
        [DataMember]
        public string strChargeItemSpec { get { return m_strChargeItemSpec; } set { m_strChargeItemSpec = value; } }
        /// <summary>
        ///  每次用量
        /// </summary>
        [DataMember]
        public Nullable<int> nAmount { get { return m_nAmount; } set { m_nAmount = value; } }
        /// <summary>
        ///  单位
        /// </summary>
        [DataMember]
        public string strUnits { get { return m_strUnits; } set { m_strUnits = value; } }
        /// <summary>
        ///  收费名称
        /// </summary>
        [DataMember]
        public string strItemName { get { return m_strItemName; } set { m_strItemName = value; } }
        /// <summary>
        ///  零售价
        /// </summary>
        [DataMember]
        public Nullable<double> dPriceout { get { return m_dPriceout; } set { m_dPriceout = value; } }
        /// <summary>
        ///  成本价
        /// </summary>
        [DataMember]
        public Nullable<double> dBasicPrice { get { return m_dBasicPrice; } set { m_dBasicPrice = value; } }
        #endregion
    }
}
