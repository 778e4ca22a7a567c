/*
 * Describes charge totals for one discharging department: its name, a reduced-cost amount, a total
 * charge and a nested breakdown. IHDDeptDischargeCosts holds an IHDDeptDischargeCostsDetailList,
 * whose items are IHDDeptDischargeCostsDetail entries that each pair a fee class name with a
 * payment. One serialized department object therefore carries its own breakdown. All amounts are
 * double?, so a missing figure stays distinct from zero.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 出院科室费用统计
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDDeptDischargeCosts : IHDBaseInfo
    {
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
        /// 费用结算详细
        /// </summary>
        private IHDDeptDischargeCostsDetailList m_clsListDeptCostsDetail;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDeptDischargeFromName
        {
            get { return m_strDeptDischargeFromName; }
            set { m_strDeptDischargeFromName = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> dReducedCosts
        {
            get { return m_dReducedCosts; }
            set { m_dReducedCosts = value; }
        }
        /// <summary>
        /// Nothing here sums the detail payments into dCharges or checks that they agree. Both
        /// totals are stored exactly as supplied.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }
        /// <summary>
        /// The detail list field has no initializer, so it is null until it is assigned or read
        /// from a payload that includes it. Code that iterates it has to handle null first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IHDDeptDischargeCostsDetailList clsListDeptCostsDetail
        {
            get { return m_clsListDeptCostsDetail; }
            set { m_clsListDeptCostsDetail = value; }
        }
    }

    /// <summary>
    /// 费用结算详细
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDDeptDischargeCostsDetail : IHDBaseInfo
    {
        /// <summary>
        /// Each detail row is a flat pair of a name and an amount. A null dPayments means no amount
        /// was given for that fee class.
        /// </summary>
        private string m_strFeeClassName;
        private Nullable<double> m_dPayments;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strFeeClassName
        {
            get { return m_strFeeClassName; }
            set { m_strFeeClassName = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<double> dPayments
        {
            get { return m_dPayments; }
            set { m_dPayments = value; }
        }
    }

    /// <summary>
    /// 费用结算详细
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDDeptDischargeCostsDetailList : IHDList<IHDDeptDischargeCostsDetail>
    {

    }
}
