/*
 * Guards IHDOutpMRDAO.GetOutpMRs. CheckRequired runs on the query object and the target list, then
 * the call and its result pass straight through. No filter member is required, so a query object
 * with every member null reaches the DAO as it is.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpMRRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDOutpMRRules : RulesBase<IHDOutpMRDAO, IHDOutpMRValidate>
    {
        public IHDOutpMRRules(IHDOutpMRDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 门诊病历查询，查询对象必填
        /// </summary>
        public int GetOutpMRs(IHDOutpMRQry clsOutpMRQry, ref IHDOutpMRList clsListOutpMR)
        {
            m_clsValidate.CheckRequired(clsOutpMRQry, "clsOutpMRQry");
            m_clsValidate.CheckRequired(clsListOutpMR, "clsListOutpMR");
            return m_clsDAO.GetOutpMRs(clsOutpMRQry, ref clsListOutpMR);
        }
    }
}
