/*
 * Checks that the query object and the result list are present, then hands both to
 * IHDDrugDispenseRecListDAO and passes back the count it returns.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugDispenseRecListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDrugDispenseRecListRules : RulesBase<IHDDrugDispenseRecListDAO, IHDDrugDispenseRecListValidate>
    {
        public IHDDrugDispenseRecListRules(IHDDrugDispenseRecListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Builds its own DAO on the given NHibernate session, so the rules object and the DAO work
        /// on that one session.
        /// </summary>
        public IHDDrugDispenseRecListRules(ISession session) : this(new IHDDrugDispenseRecListDAO(session)) { }

        /// <summary>
        /// 发药记录，条件与列表必填
        /// </summary>
        public int SearchDrugDispenseRec(IHDDrugDispenseQry clsQry, ref IHDDrugDispenseRecList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsDrugDispenseQry");
            m_clsValidate.CheckRequired(clsList, "clslistDrugDispenseRec");
            return m_clsDAO.SearchDrugDispenseRec(clsQry, ref clsList);
        }
    }
}
