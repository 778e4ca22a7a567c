/*
 * Requires the query and the result list through CheckRequired before the DAO fills the list. A
 * null department in the query lists the specimens of all departments.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SpecimanDictRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SpecimanDictRules : RulesBase<SpecimanDictDAO, SpecimanDictValidate>
    {
        public SpecimanDictRules(SpecimanDictDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 标本
        /// </summary>
        public int GetSpecimanList(IHDSpecimanQry clsSpecimanQry, ref IHDSpecimanList clsListSpeciman)
        {
            m_clsValidate.CheckRequired(clsSpecimanQry, "clsSpecimanQry");
            m_clsValidate.CheckRequired(clsListSpeciman, "clsListSpeciman");
            return m_clsDAO.GetSpecimanList(clsSpecimanQry, ref clsListSpeciman);
        }
    }
}
