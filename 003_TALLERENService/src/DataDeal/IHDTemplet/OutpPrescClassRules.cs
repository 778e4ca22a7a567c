/*
 * Checks that the caller supplied a list, then hands it to OutpPrescClassDAO and returns the DAO's
 * row count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDTemplet
{
    /// <summary>
    /// OutpPrescClassRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class OutpPrescClassRules : RulesBase<OutpPrescClassDAO, OutpPrescClassValidate>
    {
        public OutpPrescClassRules(OutpPrescClassDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 门诊处方类别
        /// </summary>
        public int GetOutpPrescClass(ref IHDOutpPrescClassList clsListOutpPresClass)
        {
            // The list is checked because the DAO fills it in place rather than creating one.
            m_clsValidate.CheckRequired(clsListOutpPresClass, "clsListOutpPresClass");
            return m_clsDAO.GetOutpPrescClass(ref clsListOutpPresClass);
        }
    }
}
