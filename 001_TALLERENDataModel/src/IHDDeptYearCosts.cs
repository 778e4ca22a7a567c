/*
 * Holds one row of yearly charge statistics for a discharging department: the year, the department
 * name, reduced costs and total charges. Each value is a serialized get/set property over a
 * private field. IHDDeptYearCostsList collects such rows as a collection data contract. The shape
 * matches IHDDeptDischargeCosts, with the year added and no detail list.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 出院科室年度费用统计
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDDeptYearCosts : IHDBaseInfo
    {
        /// <summary>
        /// 年
        /// </summary>
        private string m_strYear;
        /// <summary>
        /// 出院科室名称
        /// </summary>
        private string m_strDeptDischargeFromName;
        /// <summary>
        /// 减免费用
        /// </summary>
        private Nullable<double> m_dReducedCosts;
        /// <summary>
        /// 收费总额
        /// </summary>
        private Nullable<double> m_dCharges;


        /// <summary>
        /// The year is kept as a string, so it compares and sorts as text rather than as a number.
        /// Nothing here checks its format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strYear
        {
            get { return m_strYear; }
            set { m_strYear = value; }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDeptDischargeFromName
        {
            get { return m_strDeptDischargeFromName; }
            set { m_strDeptDischargeFromName = value; }
        }
        /// <summary>
        /// Both amounts are double? with no initializer, so a row without figures serializes them
        /// as nil rather than as zero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> dReducedCosts
        {
            get { return m_dReducedCosts; }
            set { m_dReducedCosts = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }
    }

    /// <summary>
    /// 出院科室年度费用统计列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDDeptYearCostsList : IHDList<IHDDeptYearCosts>
    {

    }
}
