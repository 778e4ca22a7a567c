/*
 * Checks that the ICD comparison list is supplied, then hands it to IHDListICDDAO to be filled and
 * returns that DAO's count.
 */
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// IHDListICDRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDListICDRules : RulesBase<IHDListICDDAO, IHDListICDValidate>
    {
        public IHDListICDRules(IHDListICDDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 新旧 ICD 编码对照
        /// </summary>
        public int GetICDInfo(ref IHDICDList clsListICD)
        {
            // This check runs before the DAO call, so the list is checked before any query is
            // issued.
            m_clsValidate.CheckRequired(clsListICD, "clsListICD");
            return m_clsDAO.GetICDInfo(ref clsListICD);
        }
    }
}
