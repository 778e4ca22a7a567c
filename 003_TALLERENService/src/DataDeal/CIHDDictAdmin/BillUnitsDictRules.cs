/*
 * Checks the bill units list with CheckRequired and forwards it by ref to BillUnitsDictDAO. The
 * DAO's result goes back to the caller without change.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// BillUnitsDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class BillUnitsDictRules : RulesBase<BillUnitsDictDAO, BillUnitsDictValidate>
    {
        public BillUnitsDictRules(BillUnitsDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 计价单位字典
        /// </summary>
        public int GetBillUnitsList(ref IHBillUnitsList clsListBillUnits)
        {
            m_clsValidate.CheckRequired(clsListBillUnits, "clsListBillUnits");
            return m_clsDAO.GetBillUnitsList(ref clsListBillUnits);
        }
    }
}
