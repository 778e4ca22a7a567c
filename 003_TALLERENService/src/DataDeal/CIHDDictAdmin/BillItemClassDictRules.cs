/*
 * Guards the bill item class query with CheckRequired on the list, then has BillItemClassDictDAO
 * fill that same list by ref and returns the DAO's result unchanged. The list is the only
 * argument, so it is the only check.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillItemClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BillItemClassDictRules : RulesBase<BillItemClassDictDAO, BillItemClassDictValidate>
    {
        public BillItemClassDictRules(BillItemClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 收据费用分类字典
        /// </summary>
        public int GetBillItemClassDictList(ref IHDBillItemClassDictInfoList clsListBillItemClassDictInfo)
        {
            m_clsValidate.CheckRequired(clsListBillItemClassDictInfo, "clsListBillItemClassDictInfo");
            return m_clsDAO.GetBillItemClassDictList(ref clsListBillItemClassDictInfo);
        }
    }
}
