/*
 * Carries one charge item's price data for data contract serialization, each value in a private
 * field behind a [DataMember] property. Members are written alphabetically by property name:
 * dBasicPrice, dPriceOut, eChargeItemClass, strItemCode, strItemSpec, strUnits.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDChargeItemPrice : IHDBaseInfo
    {
        /// <summary>
        /// The JSON serializer writes an enum as its numeric value, so renumbering
        /// IHDEnumChargeItemClass would change what stored values of this member mean.
        /// </summary>
        private Nullable<IHDEnumChargeItemClass> m_eChargeItemClass;
        /// <summary>
        /// 收费项目类别
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumChargeItemClass> eChargeItemClass { get { return m_eChargeItemClass; } set { m_eChargeItemClass = value; } }
        private string m_strItemCode;
        /// <summary>
        /// 收费项目编码
        /// </summary>
        [DataMember()]
        public string strItemCode { get { return m_strItemCode; } set { m_strItemCode = value; } }
        private string m_strUnits;
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember()]
        public string strUnits { get { return m_strUnits; } set { m_strUnits = value; } }
        private string m_strItemSpec;
        /// <summary>
        /// 收费项目规格
        /// </summary>
        [DataMember()]
        public string strItemSpec { get { return m_strItemSpec; } set { m_strItemSpec = value; } }
        /// <summary>
        /// Both prices are nullable doubles; a null price is written as null rather than as 0.
        /// </summary>
        private Nullable<double> m_dBasicPrice;
        /// <summary>
        /// 药品零售价
        /// </summary>
        [DataMember()]
        public Nullable<double> dBasicPrice { get { return m_dBasicPrice; } set { m_dBasicPrice = value; } }
        private Nullable<double> m_dPriceOut;
        /// <summary>
        /// 药品零售金额
        /// </summary>
        [DataMember()]
        public Nullable<double> dPriceOut { get { return m_dPriceOut; } set { m_dPriceOut = value; } }
    }
}
