/*
 * Holds one drug within a combination as a data contract: its pricing and stock specifications,
 * maker, units at several levels, retail price, quantity, packaging data and department name.
 * Every property simply reads or writes its private field. No value is computed or checked, so
 * whoever fills the object must keep the unit fields and the package amount consistent.
 * IHDDrugMixedInfoList carries several entries as a collection contract.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 药品组合信息的封装类
    /// </summary>
    [DataContract]
    public class IHDDrugMixedInfo : IHDBaseInfo
    {
        /// <summary>
        /// Two specifications are kept, one for pricing here and one for stock in
        /// m_strStockDrugSpec, and the class never reconciles them.
        /// </summary>
        private string m_strPriceDrugSpec; //计价药品规格

        /// <summary>
        /// 计价药品规格 
        /// </summary>
        [DataMember]
        public string strPriceDrugSpec
        {
            get { return m_strPriceDrugSpec; }
            set { m_strPriceDrugSpec = value; }
        }

        private string m_strFirmID; //药品厂家

        /// <summary>
        /// 药品厂家 
        /// </summary>
        [DataMember]
        public string strFirmID
        {
            get { return m_strFirmID; }
            set { m_strFirmID = value; }
        }

        private string m_strUnits; //单位：药品的价格单位与配药单位、发药单位不是一个概念，配药单位与药房的存药单位关联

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
        /// Retail price and quantity are nullable doubles, so null marks an unknown value rather
        /// than zero; no total of the two is stored here.
        /// </summary>
        private Nullable<double> m_dRetailPrice; //零售价

        /// <summary>
        /// 零售价 
        /// </summary>
        [DataMember]
        public Nullable<double> dRetailPrice
        {
            get { return m_dRetailPrice; }
            set { m_dRetailPrice = value; }
        }

        private Nullable<double> m_dQuantity; //数量

        /// <summary>
        /// 数量 
        /// </summary>
        [DataMember]
        public Nullable<double> dQuantity
        {
            get { return m_dQuantity; }
            set { m_dQuantity = value; }
        }

        private string m_strPackageUnits; //包装单位

        /// <summary>
        /// 包装单位 
        /// </summary>
        [DataMember]
        public string strPackageUnits
        {
            get { return m_strPackageUnits; }
            set { m_strPackageUnits = value; }
        }

        private string m_strPackageSpec; //包装规格
        /// <summary>
        /// 包装规格
        /// </summary>
        [DataMember]
        public string strPackageSpec
        {
            get { return m_strPackageSpec; }
            set { m_strPackageSpec = value; }
        }

        /// <summary>
        /// Decimal rather than double, unlike the price and quantity fields, so combining it with
        /// them needs an explicit cast.
        /// </summary>
        private Nullable<decimal> m_nPackageAmount; //包装含药量
        /// <summary>
        /// 包装含药量
        /// </summary>
        [DataMember]
        public Nullable<decimal> nPackageAmount
        {
            get { return m_nPackageAmount; }
            set { m_nPackageAmount = value; }
        }

        /// <summary>
        /// The department is carried by name only; no department code field accompanies it in this
        /// class.
        /// </summary>
        private string m_strDeptName; //科室名称
        /// <summary>
        /// 科室名称 
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        /// <summary>
        /// The minimum unit and its specification sit beside the package unit and specification,
        /// and the class stores both levels without linking them.
        /// </summary>
        private string m_strMinUnits; //最小单位
        /// <summary>
        /// 最小单位 
        /// </summary>
        [DataMember]
        public string strMinUnits
        {
            get { return m_strMinUnits; }
            set { m_strMinUnits = value; }
        }

        private string m_strMinSpec; //最小单位规格
        /// <summary>
        /// 最小单位规格
        /// </summary>
        [DataMember]
        public string strMinSpec
        {
            get { return m_strMinSpec; }
            set { m_strMinSpec = value; }
        }

        private string m_strStockDrugSpec; //库存药品规格
        /// <summary>
        /// 库存药品规格
        /// </summary>
        [DataMember]
        public string strStockDrugSpec
        {
            get { return m_strStockDrugSpec; }
            set { m_strStockDrugSpec = value; }
        }
    }

    /// <summary>
    /// 药品组合信息的List封装类
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugMixedInfoList : IHDList<IHDDrugMixedInfo>
    {
    }
}
