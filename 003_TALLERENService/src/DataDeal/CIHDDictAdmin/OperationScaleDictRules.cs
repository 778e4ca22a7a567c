/*
 * Runs CheckRequired on the operation scale list before asking OperationScaleDictDAO to fill it,
 * and returns the DAO's result as is.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationScaleDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationScaleDictRules : RulesBase<OperationScaleDictDAO, OperationScaleDictValidate>
    {
        public OperationScaleDictRules(OperationScaleDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 手术等级字典
        /// </summary>
        public int GetOperationScaleList(ref IHDOperationScaleList clsListOperationScale)
        {
            m_clsValidate.CheckRequired(clsListOperationScale, "clsListOperationScale");
            // The ref is forwarded, so the DAO fills the caller's own list variable.
            return m_clsDAO.GetOperationScaleList(ref clsListOperationScale);
        }
    }
}
