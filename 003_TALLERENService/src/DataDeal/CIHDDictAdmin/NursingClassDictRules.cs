/*
 * Requires the nursing class list before NursingClassDictDAO fills it, and returns the DAO's row
 * count unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// NursingClassDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class NursingClassDictRules : RulesBase<NursingClassDictDAO, NursingClassDictValidate>
    {
        public NursingClassDictRules(NursingClassDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 护理等级字典
        /// </summary>
        public int GetNursingClassList(ref IHDNursingClassList clsListNursingClass)
        {
            // The check runs before the query is issued.
            m_clsValidate.CheckRequired(clsListNursingClass, "clsListNursingClass");
            return m_clsDAO.GetNursingClassList(ref clsListNursingClass);
        }
    }
}
