/*
 * Checks for a discharge-type list before handing the load to DischargeDispositionDictDAO, and
 * returns the DAO's count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DischargeDispositionDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class DischargeDispositionDictRules : RulesBase<DischargeDispositionDictDAO, DischargeDispositionDictValidate>
    {
        public DischargeDispositionDictRules(DischargeDispositionDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 出院方式字典
        /// </summary>
        public int GetDischargeDispositionDictList(ref IHDDischargeTypeList clsListDischargeType)
        {
            // The query takes no arguments, so the list is the only input and the only thing
            // validated.
            m_clsValidate.CheckRequired(clsListDischargeType, "clsListDischargeType");
            return m_clsDAO.GetDischargeDispositionDictList(ref clsListDischargeType);
        }
    }
}
