/*
 * Runs CheckRequired on the result status list, then lets OperationResultStatusDictDAO fill it and
 * passes the DAO's return value back.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// OperationResultStatusDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OperationResultStatusDictRules : RulesBase<OperationResultStatusDictDAO, OperationResultStatusDictValidate>
    {
        public OperationResultStatusDictRules(OperationResultStatusDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 手术结果状态字典
        /// </summary>
        public int GetOperationResultStatus(ref IHDOperationResultStatusList clsListOperationResultStatus)
        {
            // The DAO fills the list in place, so the caller has to supply an existing list
            // object.
            m_clsValidate.CheckRequired(clsListOperationResultStatus, "clsListOperationResultStatus");
            return m_clsDAO.GetOperationResultStatus(ref clsListOperationResultStatus);
        }
    }
}
