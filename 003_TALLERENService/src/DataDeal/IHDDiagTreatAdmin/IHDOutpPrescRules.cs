/*
 * Guards IHDOutpPrescDAO.SearchOutpPrescs. CheckRequired runs on the list of visit queries and on
 * the target list, then the call and its result pass straight through. The DAO clears the target
 * list before filling it, so whatever the list held is lost.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDDiagTreatAdmin
{
    /// <summary>
    /// IHDOutpPrescRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDOutpPrescRules : RulesBase<IHDOutpPrescDAO, IHDOutpPrescValidate>
    {
        public IHDOutpPrescRules(IHDOutpPrescDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 门诊处方查询，查询列表必填
        /// </summary>
        public int SearchOutpPrescs(IHDPrescsQryList clsListPresecQry, ref IHDOutpPrescList clsListOutpPresc)
        {
            m_clsValidate.CheckRequired(clsListPresecQry, "clsListPresecQry");
            m_clsValidate.CheckRequired(clsListOutpPresc, "clsListOutpPresc");
            return m_clsDAO.SearchOutpPrescs(clsListPresecQry, ref clsListOutpPresc);
        }
    }
}
