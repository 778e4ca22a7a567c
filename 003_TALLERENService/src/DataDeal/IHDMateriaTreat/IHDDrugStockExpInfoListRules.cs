/*
 * Requires the query object and the result list, then passes them to IHDDrugStockExpInfoListDAO.
 * The storage and drug code inside the query may stay null to widen the search.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDMateriaTreat
{
    /// <summary>
    /// IHDDrugStockExpInfoListRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class IHDDrugStockExpInfoListRules : RulesBase<IHDDrugStockExpInfoListDAO, IHDDrugStockExpInfoListValidate>
    {
        public IHDDrugStockExpInfoListRules(IHDDrugStockExpInfoListDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// Creates the DAO on the given session, so the rules object and the DAO share it.
        /// </summary>
        public IHDDrugStockExpInfoListRules(ISession session) : this(new IHDDrugStockExpInfoListDAO(session)) { }

        /// <summary>
        /// 有效期库存，条件与列表必填
        /// </summary>
        public int SearchDrugStockExp(DrugStockExpQry clsQry, ref IHDDrugStockExpInfoList clsList)
        {
            m_clsValidate.CheckRequired(clsQry, "clsStockExpQry");
            m_clsValidate.CheckRequired(clsList, "clslistDrugStockExpInfo");
            return m_clsDAO.SearchDrugStockExp(clsQry, ref clsList);
        }
    }
}
