/*
 * Checks that the fee class list is present, then lets InpRcptFeeDictDAO fill it and returns the
 * DAO's count. The check carries the label clsInpRcptFeeList.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// InpRcptFeeDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InpRcptFeeDictRules : RulesBase<InpRcptFeeDictDAO, InpRcptFeeDictValidate>
    {
        public InpRcptFeeDictRules(InpRcptFeeDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 住院收据费用类别字典，列表必填
        /// </summary>
        public int GetInpRcptFeeList(ref IHDInpRcptFeeList clsList)
        {
            m_clsValidate.CheckRequired(clsList, "clsInpRcptFeeList");
            return m_clsDAO.GetInpRcptFeeList(ref clsList);
        }
    }
}
