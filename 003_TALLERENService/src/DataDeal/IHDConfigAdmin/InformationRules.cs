/*
 * Checks the query and the result list with CheckRequired before the DAO reads notices into the
 * list. A null field in the query means no filter on that column, and the DAO's row count comes
 * back unchanged.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// InformationRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class InformationRules : RulesBase<InformationDAO, InformationValidate>
    {
        public InformationRules(InformationDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 信息公告
        /// </summary>
        public int GetInformation(IHDInformationQry clsInformationQry, ref IHDInformationList clsListInformation)
        {
            m_clsValidate.CheckRequired(clsInformationQry, "clsInformationQry");
            m_clsValidate.CheckRequired(clsListInformation, "clsListInformation");
            return m_clsDAO.GetInformation(clsInformationQry, ref clsListInformation);
        }
    }
}
