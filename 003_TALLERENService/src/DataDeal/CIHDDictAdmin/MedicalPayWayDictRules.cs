/*
 * Requires the payment method list before MedicalPayWayDictDAO fills it. The DAO's row count is
 * passed back to the caller as is.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// MedicalPayWayDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class MedicalPayWayDictRules : RulesBase<MedicalPayWayDictDAO, MedicalPayWayDictValidate>
    {
        public MedicalPayWayDictRules(MedicalPayWayDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 医疗付款方式字典
        /// </summary>
        public int GetMedicalPayWayDictList(ref IHDMedicalPayWayList clsListMedicalPayWay)
        {
            // The check runs before the query is issued.
            m_clsValidate.CheckRequired(clsListMedicalPayWay, "clsListMedicalPayWay");
            return m_clsDAO.GetMedicalPayWayDictList(ref clsListMedicalPayWay);
        }
    }
}
