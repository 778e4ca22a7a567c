/*
 * Requires the query object and the output list, then passes both to IHDWaitBedPatsListDAO.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDADT
{
    /// <summary>
    /// IHDWaitBedPatsListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDWaitBedPatsListRules : RulesBase<IHDWaitBedPatsListDAO, IHDWaitBedPatsListValidate>
    {
        public IHDWaitBedPatsListRules(IHDWaitBedPatsListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 查等床病人
        /// </summary>
        public int SearchWaitBedPatList(IHDWaitBedPatsQry clsWaitBedPatsQry, ref IHDWaitBedPatsList clsListWaitBedPat)
        {
            // The query object is checked because the DAO reads its fields without a null test;
            // its individual filters stay optional.
            m_clsValidate.CheckRequired(clsWaitBedPatsQry, "clsWaitBedPatsQry");
            m_clsValidate.CheckRequired(clsListWaitBedPat, "clsListWaitBedPat");
            return m_clsDAO.SearchWaitBedPatList(clsWaitBedPatsQry, ref clsListWaitBedPat);
        }
    }
}
