/*
 * Rules layer for mapped charge items. Both methods require strExamItemCode through m_clsValidate,
 * then defer to IHDExamBillItemsListDAO and return its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDExamInfo
{
    /// <summary>
    /// IHDExamBillItemsListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDExamBillItemsListRules : RulesBase<IHDExamBillItemsListDAO, IHDExamBillItemsListValidate>
    {
        public IHDExamBillItemsListRules(IHDExamBillItemsListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 检查项目对照的收费项目，项目代码必填
        /// </summary>
        public int SearchPatExamBillItemsByItemCode(string strExamItemCode, ref IHDExamBillItemsList clsList)
        {
            m_clsValidate.CheckRequired(strExamItemCode, "strExamItemCode");
            // The list goes on by value, so the DAO fills the caller's existing list object.
            return m_clsDAO.SearchPatExamBillItemsByItemCode(strExamItemCode, clsList);
        }

        /// <summary>
        /// 检查项目的费用，项目代码必填
        /// </summary>
        public int GetExamBillItemsCostsByItemCode(string strExamItemCode, ref double? dCosts)
        {
            m_clsValidate.CheckRequired(strExamItemCode, "strExamItemCode");
            // The return value is the number of mapped charge items, and the price total comes
            // back in dCosts.
            return m_clsDAO.GetExamBillItemsCostsByItemCode(strExamItemCode, ref dCosts);
        }
    }
}
