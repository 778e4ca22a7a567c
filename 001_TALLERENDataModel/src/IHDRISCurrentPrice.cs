/*
 * Holds one current-price entry as a data contract: the enum-typed charge class, the item code,
 * name, spec and units, one nullable price, a memo, an input code and three dates. The properties
 * are plain get/set pairs. Nothing here compares the dates with each other or with the current
 * time, so choosing which entry's price is in force is left to callers.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 摘要：项目当前价 基础字典
    /// </summary>
    [DataContract]
    public class IHDRISCurrentPrice : IHDBaseInfo
    {
        #region 公共字段
        #region 私有成员
        private IHDEnumChargeItemClass? m_eChargeItemClass;
        [DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get { return m_eChargeItemClass; }
            set { m_eChargeItemClass = value; }
        }
        private string m_strItemCode;
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        private string m_strItemName;
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }
        private string m_strItemSpec;
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        private string m_strUnits;
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        /// <summary>
        /// A single nullable price. Unlike IHDCurPrice there is no preferential or foreign price,
        /// so code moving data between the two types must drop those values or fill them in.
        /// </summary>
        private double? m_dPrice;
        [DataMember]
        public double? dPrice
        {
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }
        private string m_strMemo;
        [DataMember]
        public string strMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }

        private string m_strInputCode;
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
        /// <summary>
        /// The three dates are nullable and independent: a null start or end is stored as it is,
        /// and no check keeps the start before the end.
        /// </summary>
        private DateTime? m_dtStartDate;
        [DataMember]
        public DateTime? dtStartDate
        {
            get { return m_dtStartDate; }
            set { m_dtStartDate = value; }
        }
        private DateTime? m_dtEndDate;
        [DataMember]
        public DateTime? dtEndDate
        {
            get { return m_dtEndDate; }
            set { m_dtEndDate = value; }
        }
        private DateTime? m_dtEnterDate;
        [DataMember]
        public DateTime? dtEnterDate
        {
            get { return m_dtEnterDate; }
            set { m_dtEnterDate = value; }
        }
        #endregion
        #endregion
    }
}
