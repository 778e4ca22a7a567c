/*
 * Describes the current price of one chargeable item as a data contract, adding item class, code,
 * unit, specification and a nullable special price to what IHDBaseInfo carries.
 * IHDCurrentPriceList wraps several of them as a collection contract. The properties only pass
 * values to and from their private fields.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 当前价格的封装类
    /// </summary>
    [DataContract]
    public class IHDCurrentPrice : IHDBaseInfo
    {
        /// <summary>
        /// The serialized names come from the property names, because DataMember sets no Name, so
        /// renaming a property changes the contract.
        /// </summary>
        private string m_strItemClass;       //项目类别
        private string m_strItemCode;        //项目代码
        private string m_strUnits;           //单位：药品的价格单位与配药单位、发药单位不是一个概念，配药单位与药房的存药单位关联
        private string m_strItemSpec;        //规格
        /// <summary>
        /// Nullable, so an item without this price is sent as null rather than as a price of 0.
        /// </summary>
        private Nullable<Double> m_dPriceOut;         //门特价

        /// <summary>
        /// 项目类别 
        /// </summary>
        [DataMember]
        public string strItemClass
        {
            get { return m_strItemClass; }
            set { m_strItemClass = value; }
        }
        /// <summary>
        /// 项目代码 
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        /// <summary>
        /// 单位：药品的价格单位与配药单位、发药单位不是一个概念，配药单位与药房的存药单位关联 
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        /// <summary>
        /// 门诊特价 
        /// </summary>
        [DataMember]
        public Nullable<Double> dPriceOut
        {
            get { return m_dPriceOut; }
            set { m_dPriceOut = value; }
        }
    }

    /// <summary>
    /// 当前价格的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDCurrentPriceList : IHDList<IHDCurrentPrice>
    {
    }
}
